// Stand-in for the auto aim-point colour helper (the outside program the main window starts as
// CAAP\CAAP.exe when the aim point's colour is auto). It connects to the pipe
// \\.\pipe\Alririo_DXGI_ColorProfile and, every 200 ms, averages a 64 x 64 pixel square around the
// centre of the primary screen and writes one byte, the profile that stands out most there:
// 0 (white) on a dark scene, 2 (green) on a red one, 1 (red) on anything else (green, bright).
// A byte is written only when the profile changes. It has no window and ends when the pipe
// closes or the program that serves it ends.
//
// Build: dotnet build stubs/CAAP/CAAP.csproj, then place the output folder as CAAP beside
// WelmeTo.exe (the program starts CAAP\CAAP.exe from its current directory).
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;

namespace CAAP
{
    public static class Program
    {
        private const int Size = 64;

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GetNamedPipeServerProcessId(SafePipeHandle pipe, out int serverProcessId);

        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        public static void Main()
        {
            // Screen sizes and the copy then both count real pixels on a scaled display.
            SetProcessDPIAware();

            using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", "Alririo_DXGI_ColorProfile", PipeDirection.Out))
            using (Bitmap square = new Bitmap(Size, Size))
            using (Graphics graphics = Graphics.FromImage(square))
            {
                try
                {
                    pipe.Connect(10000);
                }
                catch (TimeoutException)
                {
                    return;
                }

                // Only a write tells that the pipe closed, so the server's process is watched too.
                int serverId;
                Process server = GetNamedPipeServerProcessId(pipe.SafePipeHandle, out serverId) ? Process.GetProcessById(serverId) : null;

                int sent = -1;
                while (server == null || !server.HasExited)
                {
                    // Taken again each time: a game may change the screen's resolution.
                    Rectangle screen = Screen.PrimaryScreen.Bounds;
                    Point corner = new Point(screen.X + (screen.Width - Size) / 2, screen.Y + (screen.Height - Size) / 2);
                    try
                    {
                        graphics.CopyFromScreen(corner, Point.Empty, square.Size);
                    }
                    catch (Win32Exception)
                    {
                        // No screen to read (e.g. the desktop is locked); try again later.
                        Thread.Sleep(200);
                        continue;
                    }

                    long r = 0, g = 0, b = 0;
                    for (int y = 0; y < Size; y++)
                    {
                        for (int x = 0; x < Size; x++)
                        {
                            Color pixel = square.GetPixel(x, y);
                            r += pixel.R;
                            g += pixel.G;
                            b += pixel.B;
                        }
                    }
                    r /= Size * Size;
                    g /= Size * Size;
                    b /= Size * Size;

                    int profile;
                    if (0.299 * r + 0.587 * g + 0.114 * b < 64)
                    {
                        profile = 0;
                    }
                    else if (r - g > 48)
                    {
                        profile = 2;
                    }
                    else
                    {
                        profile = 1;
                    }

                    if (profile != sent)
                    {
                        try
                        {
                            pipe.WriteByte((byte)profile);
                            pipe.Flush();
                        }
                        catch (IOException)
                        {
                            return;
                        }
                        sent = profile;
                    }
                    Thread.Sleep(200);
                }
            }
        }
    }
}
