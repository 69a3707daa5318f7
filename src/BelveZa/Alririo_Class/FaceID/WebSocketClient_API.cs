using System;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Alririo_Class
{
    /// <summary>
    /// The WebSocket connection to the local face service (the FaceID page uses
    /// ws://127.0.0.1:3001). Requests are the JSON texts of AVCP_DataFormat; every answer the
    /// service sends is shown in the FaceID page's status line.
    /// </summary>
    public static class WebSocketClient_API
    {
        private static ClientWebSocket AVCP_WebSocket;
        private static WelmeTo.MainWindow GUI_Handle;

        /// <summary>
        /// Set by the FaceID page while proximity or the camera is switched on; cleared when the
        /// camera is switched off.
        /// </summary>
        public static bool Is1stBoot { get; set; }

        /// <summary>
        /// True while the connection to the face service is open.
        /// </summary>
        public static bool IsAVCPConnect
        {
            get { return AVCP_WebSocket != null && AVCP_WebSocket.State == WebSocketState.Open; }
        }

        /// <summary>
        /// The window whose FaceID page shows the service's answers.
        /// </summary>
        public static void Set_GUI_Handle(WelmeTo.MainWindow Form)
        {
            GUI_Handle = Form;
        }

        /// <summary>
        /// Connects to the service. A connection still open is closed first. When the service
        /// can't be reached, IsAVCPConnect stays false and the status line says so.
        /// </summary>
        public static async Task InitWebSocket(string url)
        {
            await CloseWebSocket();

            ClientWebSocket socket = new ClientWebSocket();
            AVCP_WebSocket = socket;
            try
            {
                await socket.ConnectAsync(new Uri(url), CancellationToken.None);
                Report("Face service connected");
            }
            catch (WebSocketException ex)
            {
                Report("Face service not reachable: " + ex.Message);
            }
        }

        /// <summary>
        /// Receives the service's messages until the connection closes, and shows each one.
        /// Returns at once when not connected.
        /// </summary>
        public static async Task StartReceiving()
        {
            ClientWebSocket socket = AVCP_WebSocket;
            if (socket == null || socket.State != WebSocketState.Open)
            {
                return;
            }
            byte[] buffer = new byte[8192];
            try
            {
                while (socket.State == WebSocketState.Open)
                {
                    using (MemoryStream message = new MemoryStream())
                    {
                        WebSocketReceiveResult result;
                        do
                        {
                            result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                            message.Write(buffer, 0, result.Count);
                        }
                        while (!result.EndOfMessage);

                        if (result.MessageType == WebSocketMessageType.Close)
                        {
                            if (socket.State == WebSocketState.CloseReceived)
                            {
                                await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                            }
                            break;
                        }
                        Report(AVCP_DataFormat.ReadReply(Encoding.UTF8.GetString(message.ToArray())));
                    }
                }
                Report("Face service disconnected");
            }
            catch (WebSocketException ex)
            {
                Report("Face service connection lost: " + ex.Message);
            }
            socket.Dispose();
        }

        /// <summary>
        /// Sends one request (a JSON text from AVCP_DataFormat).
        /// </summary>
        public static async Task SendData(string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            await AVCP_WebSocket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None);
        }

        /// <summary>
        /// Asks the service to close the connection; StartReceiving returns once it has.
        /// </summary>
        public static async Task CloseWebSocket()
        {
            ClientWebSocket socket = AVCP_WebSocket;
            if (socket != null && socket.State == WebSocketState.Open)
            {
                await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
            }
        }

        /// <summary>
        /// Writes the text to the console and, when a window is set, to its FaceID page.
        /// </summary>
        private static void Report(string text)
        {
            Console.WriteLine("FaceID: " + text);
            if (GUI_Handle != null)
            {
                Show_Status(GUI_Handle, text);
            }
        }

        /// <summary>
        /// Puts the text in the status line of the FaceID page, if that page is the one shown.
        /// Kept apart from the callers so that nothing of WPF loads while no window is set.
        /// </summary>
        internal static void Show_Status(WelmeTo.MainWindow Form, string text)
        {
            Form.Dispatcher.BeginInvoke((Action)(() =>
            {
                BelveZa.Page.FaceID page = Form.frame_main_page.Content as BelveZa.Page.FaceID;
                if (page != null)
                {
                    page.Label_Status.Content = text;
                }
            }));
        }
    }
}
