using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Alririo_Class
{
    /// <summary>
    /// The text connection to the local proximity service (the FaceID page uses
    /// 127.0.0.1:39999). A command is one line; after the command "m" the service sends one line
    /// per measurement, the distance in centimetres, until the connection closes. Each
    /// measurement is shown in the FaceID page's status line.
    /// </summary>
    public static class TelnetClient
    {
        private static TcpClient Telnet_Client;
        private static WelmeTo.MainWindow GUI_Handle;

        /// <summary>
        /// Connects to the service. A connection still open is closed first. When the service
        /// can't be reached the client stays unconnected and later sends do nothing.
        /// </summary>
        public static async Task Telnet_Connect(string host, int port)
        {
            Telnet_Close();

            TcpClient client = new TcpClient();
            Telnet_Client = client;
            try
            {
                await client.ConnectAsync(host, port);
            }
            catch (SocketException ex)
            {
                Report("Proximity service not reachable: " + ex.Message);
            }
        }

        /// <summary>
        /// The window whose FaceID page shows the measurements.
        /// </summary>
        public static void Set_GUI_Handle(WelmeTo.MainWindow Form)
        {
            GUI_Handle = Form;
        }

        /// <summary>
        /// Sends a command whose answer goes on, and shows each line of that answer until the
        /// connection closes.
        /// </summary>
        public static void Telnet_SendData_Continuous(string command)
        {
            TcpClient client = Telnet_Client;
            if (client == null || !client.Connected)
            {
                return;
            }

            NetworkStream stream = client.GetStream();
            byte[] bytes = Encoding.ASCII.GetBytes(command + "\r\n");
            stream.Write(bytes, 0, bytes.Length);

            Task.Run(() =>
            {
                try
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        int distance;
                        if (int.TryParse(line.Trim(), out distance))
                        {
                            Report("Distance: " + distance + " cm");
                        }
                    }
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
                Report("Proximity stopped");
            });
        }

        /// <summary>
        /// Closes the connection, which also ends the reading of measurements.
        /// </summary>
        public static void Telnet_Close()
        {
            if (Telnet_Client != null)
            {
                Telnet_Client.Close();
                Telnet_Client = null;
            }
        }

        private static void Report(string text)
        {
            Console.WriteLine("Proximity: " + text);
            if (GUI_Handle != null)
            {
                WebSocketClient_API.Show_Status(GUI_Handle, text);
            }
        }
    }
}
