using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// The game scope: a click-through, topmost window at the centre of a monitor that shows the
    /// centre of that monitor magnified (Windows Magnification API). The scope is 1/size of the
    /// monitor's width and height and magnifies by ratio. The window is the Form passed in;
    /// closing that Form ends the scope.
    /// </summary>
    public class Magnifier
    {
        /// <summary>
        /// Refresh interval of the magnified image (about 60 frames a second).
        /// </summary>
        private const int RefreshInterval_ms = 16;

        private const string WC_MAGNIFIER = "Magnifier";
        private const int GWL_EXSTYLE = -20;
        private const int WS_CHILD = 0x40000000;
        private const int WS_VISIBLE = 0x10000000;
        private const int WS_EX_LAYERED = 0x00080000;
        private const int WS_EX_TRANSPARENT = 0x00000020;
        private const int WS_EX_TOOLWINDOW = 0x00000080;

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// 3x3 magnification matrix, row by row.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MAGTRANSFORM
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public float[] v;
        }

        /// <summary>
        /// 5x5 colour matrix, row by row; row i is the input channel (R, G, B, A, offset) and
        /// column j the output channel.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MAGCOLOREFFECT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public float[] transform;
        }

        [DllImport("Magnification.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool MagInitialize();

        [DllImport("Magnification.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool MagUninitialize();

        [DllImport("Magnification.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool MagSetWindowSource(IntPtr hwnd, RECT rect);

        [DllImport("Magnification.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool MagSetWindowTransform(IntPtr hwnd, ref MAGTRANSFORM pTransform);

        [DllImport("Magnification.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool MagSetWindowFilterList(IntPtr hwnd, FilterMode dwFilterMode, int count, IntPtr[] pHWND);

        [DllImport("Magnification.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool MagSetColorEffect(IntPtr hwnd, ref MAGCOLOREFFECT pEffect);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr CreateWindowEx(int dwExStyle, string lpClassName, string lpWindowName, int dwStyle, int x, int y, int nWidth, int nHeight, IntPtr hWndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lpParam);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SetLayeredWindowAttributes(IntPtr hwnd, uint crKey, byte bAlpha, LayeredWindowAttributeFlags dwFlags);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool InvalidateRect(IntPtr hWnd, IntPtr lpRect, [MarshalAs(UnmanagedType.Bool)] bool bErase);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetModuleHandle(string lpModuleName);

        private readonly Form hostForm;
        private readonly Timer refreshTimer = new Timer();
        private IntPtr hwndMag = IntPtr.Zero;
        private RECT sourceRect;
        private bool initialized = false;

        /// <summary>
        /// Opens the scope at once on the monitor given by resolution (pixels) and coordinate
        /// (its top-left corner on the desktop).
        /// </summary>
        public Magnifier(Form form, System.Windows.Point resolution, System.Windows.Point coordinate, float ratio, int size)
        {
            hostForm = form;

            int width = (int)(resolution.X / size);
            int height = (int)(resolution.Y / size);
            int centreX = (int)(coordinate.X + resolution.X / 2);
            int centreY = (int)(coordinate.Y + resolution.Y / 2);

            // The area shown is the monitor's centre, 1/ratio of the scope's size.
            int sourceWidth = (int)(width / ratio);
            int sourceHeight = (int)(height / ratio);
            sourceRect.left = centreX - sourceWidth / 2;
            sourceRect.top = centreY - sourceHeight / 2;
            sourceRect.right = sourceRect.left + sourceWidth;
            sourceRect.bottom = sourceRect.top + sourceHeight;

            initialized = MagInitialize();

            hostForm.FormBorderStyle = FormBorderStyle.None;
            hostForm.ShowInTaskbar = false;
            hostForm.TopMost = true;
            hostForm.StartPosition = FormStartPosition.Manual;
            hostForm.Bounds = new System.Drawing.Rectangle(centreX - width / 2, centreY - height / 2, width, height);
            hostForm.FormClosed += HostForm_FormClosed;

            // The host of a magnifier control must be layered; transparent lets clicks through
            // to the game and tool window keeps it out of Alt+Tab.
            IntPtr hwndHost = hostForm.Handle;
            SetWindowLong(hwndHost, GWL_EXSTYLE, GetWindowLong(hwndHost, GWL_EXSTYLE) | WS_EX_LAYERED | WS_EX_TRANSPARENT | WS_EX_TOOLWINDOW);
            SetLayeredWindowAttributes(hwndHost, 0, 255, LayeredWindowAttributeFlags.LWA_ALPHA);

            hwndMag = CreateWindowEx(0, WC_MAGNIFIER, "MagnifierWindow",
                WS_CHILD | WS_VISIBLE | (int)MagnifierStyle.MS_SHOWMAGNIFIEDCURSOR,
                0, 0, width, height, hwndHost, IntPtr.Zero, GetModuleHandle(null), IntPtr.Zero);

            if (hwndMag != IntPtr.Zero)
            {
                MAGTRANSFORM transform = new MAGTRANSFORM();
                transform.v = new float[] { ratio, 0f, 0f,
                                            0f, ratio, 0f,
                                            0f, 0f, 1f };
                MagSetWindowTransform(hwndMag, ref transform);

                // The scope itself lies over the magnified area, so it is left out of the image.
                MagSetWindowFilterList(hwndMag, FilterMode.MW_FILTERMODE_EXCLUDE, 1, new IntPtr[] { hwndHost });
                MagSetWindowSource(hwndMag, sourceRect);
            }

            refreshTimer.Interval = RefreshInterval_ms;
            refreshTimer.Tick += RefreshTimer_Tick;
            refreshTimer.Start();

            hostForm.Show();
        }

        /// <summary>
        /// Turns the night-vision colour effect on (a bright green image of the scene's
        /// luminance) or off (true colours).
        /// </summary>
        public void SetNightVisionMode(bool isNightVision)
        {
            if (hwndMag == IntPtr.Zero)
            {
                return;
            }

            MAGCOLOREFFECT effect = new MAGCOLOREFFECT();
            effect.transform = isNightVision ? NightVisionMatrix() : IdentityMatrix();
            MagSetColorEffect(hwndMag, ref effect);
        }

        /// <summary>
        /// Luminance (0.3 R + 0.6 G + 0.1 B) drives all three outputs, green strongly and red
        /// and blue faintly, and every pixel gets a little green, so dark scenes show.
        /// </summary>
        internal static float[] NightVisionMatrix()
        {
            const float green = 1.6f;
            const float other = 0.2f;
            const float greenOffset = 0.1f;
            return new float[]
            {
                0.3f * other, 0.3f * green, 0.3f * other, 0f, 0f,
                0.6f * other, 0.6f * green, 0.6f * other, 0f, 0f,
                0.1f * other, 0.1f * green, 0.1f * other, 0f, 0f,
                0f,           0f,           0f,           1f, 0f,
                0f,           greenOffset,  0f,           0f, 1f
            };
        }

        internal static float[] IdentityMatrix()
        {
            return new float[]
            {
                1f, 0f, 0f, 0f, 0f,
                0f, 1f, 0f, 0f, 0f,
                0f, 0f, 1f, 0f, 0f,
                0f, 0f, 0f, 1f, 0f,
                0f, 0f, 0f, 0f, 1f
            };
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            if (hwndMag != IntPtr.Zero)
            {
                // Setting the source again makes the control capture the screen anew.
                MagSetWindowSource(hwndMag, sourceRect);
                InvalidateRect(hwndMag, IntPtr.Zero, true);
            }
        }

        private void HostForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            refreshTimer.Stop();
            refreshTimer.Dispose();
            hwndMag = IntPtr.Zero;
            if (initialized)
            {
                MagUninitialize();
                initialized = false;
            }
        }
    }
}
