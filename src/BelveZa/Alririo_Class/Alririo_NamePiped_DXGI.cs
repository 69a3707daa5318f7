using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Named-pipe server for the auto aim-point colour helper. The helper connects to the pipe
    /// \\.\pipe\Alririo_DXGI_ColorProfile and writes one byte per colour profile it detects; each
    /// byte raises DXGI_Recieve_event with DXGIArgs on a worker thread. When the helper
    /// disconnects, the server waits for the next connection until Close_NamePiped_Server.
    /// </summary>
    public class Alririo_NamePiped_DXGI
    {
        /// <summary>
        /// Pipe name the helper program connects to.
        /// </summary>
        public const string PipeName = "Alririo_DXGI_ColorProfile";

        /// <summary>
        /// Raised with DXGIArgs for every profile byte received.
        /// </summary>
        public event EventHandler DXGI_Recieve_event;

        private CancellationTokenSource cancelServer;
        private Task serverTask;

        /// <summary>
        /// Prepares the server; it starts listening with Start_NamePiped_Server.
        /// </summary>
        public void Init_NamePiped_Server()
        {
            cancelServer = new CancellationTokenSource();
        }

        /// <summary>
        /// Starts listening in the background; does nothing while the server already runs.
        /// </summary>
        public void Start_NamePiped_Server()
        {
            if (serverTask != null && !serverTask.IsCompleted)
            {
                return;
            }
            CancellationToken token = cancelServer.Token;
            serverTask = Task.Run(() => Server_Loop(token));
        }

        /// <summary>
        /// Stops listening and closes the pipe; a connected helper is disconnected.
        /// </summary>
        public void Close_NamePiped_Server()
        {
            cancelServer.Cancel();
        }

        private async Task Server_Loop(CancellationToken token)
        {
            byte[] buffer = new byte[64];
            while (!token.IsCancellationRequested)
            {
                using (NamedPipeServerStream server = new NamedPipeServerStream(PipeName, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
                {
                    try
                    {
                        await server.WaitForConnectionAsync(token).ConfigureAwait(false);

                        int read;
                        while ((read = await server.ReadAsync(buffer, 0, buffer.Length, token).ConfigureAwait(false)) > 0)
                        {
                            for (int i = 0; i < read; i++)
                            {
                                DXGI_Recieve_event?.Invoke(this, new DXGIArgs(buffer[i]));
                            }
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        return;
                    }
                    catch (IOException)
                    {
                        // The helper went away mid-read; wait for it again.
                    }
                }
            }
        }
    }
}
