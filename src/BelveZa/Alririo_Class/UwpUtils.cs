using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Finds the executable behind a top-level window. A UWP app's window belongs to the frame
    /// host process (ApplicationFrameHost.exe); the app's own process owns a child window of it,
    /// and that process's path is returned instead.
    /// </summary>
    internal static class UwpUtils
    {
        private const string FrameHostProcessName = "ApplicationFrameHost";
        private const uint PROCESS_QUERY_LIMITED_INFORMATION = 0x1000;

        private delegate bool EnumChildWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool EnumChildWindows(IntPtr hWndParent, EnumChildWindowsProc lpEnumFunc, IntPtr lParam);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr OpenProcess(uint dwDesiredAccess, [MarshalAs(UnmanagedType.Bool)] bool bInheritHandle, uint dwProcessId);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool QueryFullProcessImageName(IntPtr hProcess, uint dwFlags, StringBuilder lpExeName, ref uint lpdwSize);

        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// Full path of the executable that owns hwnd, or null when it cannot be read (the process
        /// has exited, or is protected). win10 is set to true when the window is a UWP frame, i.e.
        /// the path is that of the hosted app.
        /// </summary>
        public static string GetProcessFilePath(IntPtr hwnd, ref bool win10)
        {
            WINDOWINFO info = new WINDOWINFO();
            GetWindowThreadProcessId(hwnd, out info.ownerpid);
            info.childpid = info.ownerpid;

            string ownerName = null;
            try
            {
                using (Process owner = Process.GetProcessById((int)info.ownerpid))
                {
                    ownerName = owner.ProcessName;
                }
            }
            catch (ArgumentException)
            {
                return null;
            }

            if (string.Compare(ownerName, FrameHostProcessName, true) == 0)
            {
                // The child window owned by another process is the hosted app's core window.
                IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WINDOWINFO)));
                try
                {
                    Marshal.StructureToPtr(info, pInfo, false);
                    EnumChildWindows(hwnd, EnumChildWindowsCallback, pInfo);
                    info = (WINDOWINFO)Marshal.PtrToStructure(pInfo, typeof(WINDOWINFO));
                }
                finally
                {
                    Marshal.FreeHGlobal(pInfo);
                }
                if (info.childpid != info.ownerpid)
                {
                    win10 = true;
                }
            }

            return GetProcessImagePath(info.childpid);
        }

        /// <summary>
        /// Records in the WINDOWINFO at lParam the process of a child window that is not owned by
        /// the frame host itself.
        /// </summary>
        private static bool EnumChildWindowsCallback(IntPtr hWnd, IntPtr lParam)
        {
            WINDOWINFO info = (WINDOWINFO)Marshal.PtrToStructure(lParam, typeof(WINDOWINFO));
            uint pid;
            GetWindowThreadProcessId(hWnd, out pid);
            if (pid != info.ownerpid)
            {
                info.childpid = pid;
                Marshal.StructureToPtr(info, lParam, false);
            }
            return true;
        }

        /// <summary>
        /// Path of a process's executable; limited query rights are enough, so this also works
        /// for most elevated processes.
        /// </summary>
        private static string GetProcessImagePath(uint pid)
        {
            IntPtr hProcess = OpenProcess(PROCESS_QUERY_LIMITED_INFORMATION, false, pid);
            if (hProcess == IntPtr.Zero)
            {
                return null;
            }
            try
            {
                StringBuilder buffer = new StringBuilder(1024);
                uint size = (uint)buffer.Capacity;
                if (QueryFullProcessImageName(hProcess, 0, buffer, ref size))
                {
                    return buffer.ToString();
                }
                return null;
            }
            finally
            {
                CloseHandle(hProcess);
            }
        }
    }
}
