using System;
using System.Runtime.InteropServices;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Window style changes for overlay windows.
    /// </summary>
    public static class Alririo_WindowService
    {
        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_TRANSPARENT = 0x00000020;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Adds WS_EX_TRANSPARENT to the window's extended style, so mouse input passes through
        /// the window to whatever lies beneath it. Topmost is left to the caller.
        /// </summary>
        public static void SetWindowExTransparent(IntPtr hwnd)
        {
            int extendedStyle = GetWindowLong(hwnd, GWL_EXSTYLE);
            SetWindowLong(hwnd, GWL_EXSTYLE, extendedStyle | WS_EX_TRANSPARENT);
        }
    }
}
