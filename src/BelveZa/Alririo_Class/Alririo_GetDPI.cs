using System;
using System.Runtime.InteropServices;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Display scale factors, as DPI / 96 (1.0 at 96 DPI, 1.25 at 120 DPI).
    /// </summary>
    public static class Alririo_GetDPI
    {
        private const float DefaultDPI = 96f;
        private const int LOGPIXELSX = 88;
        private const uint MONITOR_DEFAULTTONEAREST = 0x00000002;
        /// <summary>
        /// MDT_EFFECTIVE_DPI: the DPI the user chose for the monitor in the display settings
        /// </summary>
        private const int MDT_EFFECTIVE_DPI = 0;

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        [DllImport("user32.dll")]
        private static extern IntPtr MonitorFromPoint(POINT pt, uint dwFlags);

        [DllImport("shcore.dll")]
        private static extern int GetDpiForMonitor(IntPtr hmonitor, int dpiType, out uint dpiX, out uint dpiY);

        /// <summary>
        /// Scale factor of the primary screen (the system DPI of the desktop device context).
        /// </summary>
        public static float GetPrimaryScreenDPI()
        {
            IntPtr hdc = GetDC(IntPtr.Zero);
            try
            {
                return GetDeviceCaps(hdc, LOGPIXELSX) / DefaultDPI;
            }
            finally
            {
                ReleaseDC(IntPtr.Zero, hdc);
            }
        }

        /// <summary>
        /// Scale factor of the monitor whose desktop area has the given size (pixels) and top-left
        /// corner; the monitor is found from the centre of that area. Windows before 8.1 have no
        /// per-monitor DPI, so the primary screen's factor is returned there.
        /// </summary>
        public static float GetCurrentScreenDPI(System.Windows.Point resolution, System.Windows.Point coordinate)
        {
            POINT centre = new POINT();
            centre.X = (int)(coordinate.X + resolution.X / 2);
            centre.Y = (int)(coordinate.Y + resolution.Y / 2);

            IntPtr hmonitor = MonitorFromPoint(centre, MONITOR_DEFAULTTONEAREST);
            try
            {
                uint dpiX, dpiY;
                if (GetDpiForMonitor(hmonitor, MDT_EFFECTIVE_DPI, out dpiX, out dpiY) == 0)
                {
                    return dpiX / DefaultDPI;
                }
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
            return GetPrimaryScreenDPI();
        }
    }
}
