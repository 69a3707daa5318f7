// Stand-in for the local face service (the outside program the FaceID page reaches at
// ws://127.0.0.1:3001). It speaks what the program's WebSocketClient_API sends: JSON texts with
// "Command" AddFaceID (with "Name" and three base64 JPEG "Images") or DeleteFaceID (with
// "Name"), and answers each with "Command", "Name", "Result" ("OK" or "Error") and, on error,
// "Message". It stores the faces as files (one folder per name); it recognises nobody.
//
// Run: dotnet run --project stubs/FaceService [-- --port 3001 --data <folder>]
// It listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace FaceService
{
    public static class Program
    {
        private const string WebSocketGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";

        public static async Task Main(string[] args)
        {
            int port = 3001;
            string dataFolder = Path.Combine(Directory.GetCurrentDirectory(), "faces");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
                else if (args[i] == "--data")
                {
                    dataFolder = Path.GetFullPath(args[i + 1]);
                }
            }
            Directory.CreateDirectory(dataFolder);

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Face service on ws://127.0.0.1:" + port + ", faces in " + dataFolder);

            while (true)
            {
                TcpClient client = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Serve(client, dataFolder));
            }
        }

        private static async Task Serve(TcpClient client, string dataFolder)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    if (!await Handshake(stream))
                    {
                        return;
                    }
                    Console.WriteLine("Client connected");
                    using (WebSocket socket = WebSocket.CreateFromStream(stream, new WebSocketCreationOptions { IsServer = true }))
                    {
                        await Receive(socket, dataFolder);
                    }
                    Console.WriteLine("Client disconnected");
                }
                catch (Exception ex) when (ex is IOException || ex is WebSocketException)
                {
                    Console.WriteLine("Client lost: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads the HTTP upgrade request and answers it (RFC 6455, section 4.2).
        /// </summary>
        private static async Task<bool> Handshake(NetworkStream stream)
        {
            List<byte> request = new List<byte>();
            byte[] one = new byte[1];
            while (request.Count < 4 || request[request.Count - 4] != '\r' || request[request.Count - 3] != '\n' || request[request.Count - 2] != '\r' || request[request.Count - 1] != '\n')
            {
                if (await stream.ReadAsync(one, 0, 1) == 0 || request.Count > 16384)
                {
                    return false;
                }
                request.Add(one[0]);
            }

            string key = null;
            foreach (string line in Encoding.ASCII.GetString(request.ToArray()).Split("\r\n"))
            {
                int colon = line.IndexOf(':');
                if (colon > 0 && line.Substring(0, colon).Trim().Equals("Sec-WebSocket-Key", StringComparison.OrdinalIgnoreCase))
                {
                    key = line.Substring(colon + 1).Trim();
                }
            }

            byte[] answer;
            if (key == null)
            {
                answer = Encoding.ASCII.GetBytes("HTTP/1.1 400 Bad Request\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                await stream.WriteAsync(answer, 0, answer.Length);
                return false;
            }
            string accept = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + WebSocketGuid)));
            answer = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
            await stream.WriteAsync(answer, 0, answer.Length);
            return true;
        }

        private static async Task Receive(WebSocket socket, string dataFolder)
        {
            byte[] buffer = new byte[65536];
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
                        await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        return;
                    }

                    string reply = FaceStore.Handle(Encoding.UTF8.GetString(message.ToArray()), dataFolder);
                    Console.WriteLine("-> " + reply);
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    await socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None);
                }
            }
        }
    }

    /// <summary>
    /// The faces, one folder per name holding the training pictures 1.jpg, 2.jpg, 3.jpg.
    /// </summary>
    public static class FaceStore
    {
        public static string Handle(string request, string dataFolder)
        {
            string command = "";
            string name = "";
            try
            {
                using (JsonDocument document = JsonDocument.Parse(request))
                {
                    JsonElement root = document.RootElement;
                    JsonElement value;
                    if (root.ValueKind != JsonValueKind.Object || !root.TryGetProperty("Command", out value) || value.ValueKind != JsonValueKind.String)
                    {
                        return Reply(command, name, "No Command in the request");
                    }
                    command = value.GetString();
                    if (root.TryGetProperty("Name", out value) && value.ValueKind == JsonValueKind.String)
                    {
                        name = value.GetString();
                    }
                    if (name.Trim() == "" || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.Trim('.') == "")
                    {
                        return Reply(command, name, "The name can't be used");
                    }
                    string folder = Path.Combine(dataFolder, name);

                    if (command == "AddFaceID")
                    {
                        if (!root.TryGetProperty("Images", out value) || value.ValueKind != JsonValueKind.Array || value.GetArrayLength() != 3)
                        {
                            return Reply(command, name, "Three images are needed");
                        }
                        List<byte[]> images = new List<byte[]>();
                        foreach (JsonElement image in value.EnumerateArray())
                        {
                            byte[] bytes = image.ValueKind == JsonValueKind.String ? Convert.FromBase64String(image.GetString()) : null;
                            if (bytes == null || bytes.Length < 3 || bytes[0] != 0xFF || bytes[1] != 0xD8)
                            {
                                return Reply(command, name, "An image is not a JPEG picture");
                            }
                            images.Add(bytes);
                        }
                        Directory.CreateDirectory(folder);
                        for (int i = 0; i < images.Count; i++)
                        {
                            File.WriteAllBytes(Path.Combine(folder, (i + 1) + ".jpg"), images[i]);
                        }
                        return Reply(command, name, null);
                    }
                    if (command == "DeleteFaceID")
                    {
                        if (!Directory.Exists(folder))
                        {
                            return Reply(command, name, "No face of that name");
                        }
                        Directory.Delete(folder, true);
                        return Reply(command, name, null);
                    }
                    return Reply(command, name, "Unknown command");
                }
            }
            catch (JsonException)
            {
                return Reply(command, name, "The request is not JSON");
            }
            catch (FormatException)
            {
                return Reply(command, name, "An image is not base64");
            }
        }

        private static string Reply(string command, string name, string error)
        {
            Dictionary<string, string> reply = new Dictionary<string, string>();
            reply["Command"] = command;
            reply["Name"] = name;
            reply["Result"] = error == null ? "OK" : "Error";
            if (error != null)
            {
                reply["Message"] = error;
            }
            return JsonSerializer.Serialize(reply);
        }
    }
}
