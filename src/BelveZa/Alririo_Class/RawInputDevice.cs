using System;
using System.Runtime.InteropServices;

namespace AlririoRawInputHook
{
    /// <summary>
    /// Registers a window for WM_INPUT messages from a class of HID devices.
    /// </summary>
    public static class RawInputDevice
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct RAWINPUTDEVICE
        {
            public ushort usUsagePage;
            public ushort usUsage;
            public RawInputDeviceFlags dwFlags;
            public IntPtr hwndTarget;
        }

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool RegisterRawInputDevices(RAWINPUTDEVICE[] pRawInputDevices, uint uiNumDevices, uint cbSize);

        /// <summary>
        /// Sends the raw input of every device of usageAndPage to hwndTarget as WM_INPUT.
        /// </summary>
        public static void RegisterDevice(HidUsageAndPage usageAndPage, RawInputDeviceFlags flags, IntPtr hwndTarget)
        {
            Register(usageAndPage, flags, hwndTarget);
        }

        /// <summary>
        /// Stops the WM_INPUT messages of usageAndPage for this process.
        /// </summary>
        public static void UnregisterDevice(HidUsageAndPage usageAndPage)
        {
            Register(usageAndPage, RawInputDeviceFlags.Remove, IntPtr.Zero);
        }

        private static void Register(HidUsageAndPage usageAndPage, RawInputDeviceFlags flags, IntPtr hwndTarget)
        {
            RAWINPUTDEVICE[] devices = new RAWINPUTDEVICE[1];
            devices[0].usUsagePage = usageAndPage.UsagePage;
            devices[0].usUsage = usageAndPage.Usage;
            devices[0].dwFlags = flags;
            devices[0].hwndTarget = hwndTarget;

            RegisterRawInputDevices(devices, 1, (uint)Marshal.SizeOf(typeof(RAWINPUTDEVICE)));
        }
    }
}
