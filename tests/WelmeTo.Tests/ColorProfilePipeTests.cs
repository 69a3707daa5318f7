using System.Collections.Generic;
using System.IO.Pipes;
using System.Threading;
using BelveZa.Alririo_Class;
using Xunit;

namespace WelmeTo.Tests
{
    /// <summary>
    /// The auto aim point colour: the helper program writes colour profiles into the pipe, and
    /// the main window hears them through DXGI_Recieve_event, as MainWindow.Constructor.cs and MainWindow.KeyboardHotkey.cs join it.
    /// </summary>
    public class ColorProfilePipeTests
    {
        [Fact]
        public void Profiles_sent_by_the_helper_are_raised_in_order()
        {
            var server = new Alririo_NamePiped_DXGI();
            var received = new List<byte>();
            var got = new SemaphoreSlim(0);
            server.DXGI_Recieve_event += (s, e) =>
            {
                lock (received) { received.Add(((DXGIArgs)e).Color_profile); }
                got.Release();
            };
            server.Init_NamePiped_Server();
            server.Start_NamePiped_Server();
            // Mono's pipe client does not wait for the pipe to be created, as Windows' does.
            Thread.Sleep(500);
            try
            {
                using (var helper = new NamedPipeClientStream(".", Alririo_NamePiped_DXGI.PipeName, PipeDirection.Out))
                {
                    helper.Connect(5000);
                    helper.Write(new byte[] { 2, 0, 1 }, 0, 3);
                    helper.Flush();
                }
                Assert.True(got.Wait(5000) && got.Wait(5000) && got.Wait(5000));
                lock (received) { Assert.Equal(new byte[] { 2, 0, 1 }, received); }
            }
            finally
            {
                server.Close_NamePiped_Server();
            }
        }
    }
}
