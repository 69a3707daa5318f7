// Stand-in for the local proximity service (the outside program the FaceID page reaches at
// 127.0.0.1:39999), which reads a distance sensor that can't be had here. It speaks what the
// program's TelnetClient sends: after the line "m" it sends the distance in centimetres, one
// line every 200 ms, until the connection closes. The distance is the one given at start
// (--distance, 60 if not given); a number typed on its console changes it.
//
// Run: dotnet run --project stubs/ProximityService [-- --port 39999 --distance 60]
// It listens on 127.0.0.1 only.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ProximityService
{
    public static class Program
    {
        private static int Distance = 60;

        public static async Task Main(string[] args)
        {
            int port = 39999;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
                else if (args[i] == "--distance")
                {
                    Distance = int.Parse(args[i + 1]);
                }
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Proximity service on 127.0.0.1:" + port + ", distance " + Distance + " cm (type a number to change it)");

            _ = Task.Run(ReadConsole);

            while (true)
            {
                TcpClient client = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Serve(client));
            }
        }

        /// <summary>
        /// Each number typed on the console becomes the distance.
        /// </summary>
        private static void ReadConsole()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                int distance;
                if (int.TryParse(line.Trim(), out distance) && distance >= 0)
                {
                    Interlocked.Exchange(ref Distance, distance);
                    Console.WriteLine("Distance now " + distance + " cm");
                }
            }
        }

        private static async Task Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                    Console.WriteLine("Client connected");

                    string command;
                    while ((command = await reader.ReadLineAsync()) != null)
                    {
                        if (command.Trim() == "m")
                        {
                            // Measures until the client goes away.
                            while (true)
                            {
                                await writer.WriteLineAsync(Volatile.Read(ref Distance).ToString());
                                await Task.Delay(200);
                            }
                        }
                        await writer.WriteLineAsync("unknown command: " + command.Trim());
                    }
                    Console.WriteLine("Client disconnected");
                }
                catch (IOException)
                {
                    Console.WriteLine("Client disconnected");
                }
            }
        }
    }
}
