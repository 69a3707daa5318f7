using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlririoRawInputHook
{
    /// <summary>
    /// One WM_INPUT packet from a gamepad, reduced to the buttons held in it. Button codes are
    /// the HID button usages (page 0x09): on an Xbox-style pad 1 A, 2 B, 3 X, 4 Y, 5 LB, 6 RB,
    /// the order of the joystick hotkey lists.
    /// </summary>
    public class RawInputData
    {
        private const uint RID_INPUT = 0x10000003;
        private const uint RIDI_PREPARSEDDATA = 0x20000005;
        private const uint RIM_TYPEHID = 2;
        /// <summary>
        /// HidP_Input report type
        /// </summary>
        private const int HidP_Input = 0;
        /// <summary>
        /// HID usage page of buttons
        /// </summary>
        private const ushort HID_USAGE_PAGE_BUTTON = 0x09;
        private const int HIDP_STATUS_SUCCESS = 0x00110000;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint GetRawInputData(IntPtr hRawInput, uint uiCommand, IntPtr pData, ref uint pcbSize, uint cbSizeHeader);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint GetRawInputData(IntPtr hRawInput, uint uiCommand, byte[] pData, ref uint pcbSize, uint cbSizeHeader);

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern uint GetRawInputDeviceInfo(IntPtr hDevice, uint uiCommand, IntPtr pData, ref uint pcbSize);

        [DllImport("hid.dll")]
        private static extern uint HidP_MaxUsageListLength(int ReportType, ushort UsagePage, IntPtr PreparsedData);

        [DllImport("hid.dll")]
        private static extern int HidP_GetUsages(int ReportType, ushort UsagePage, ushort LinkCollection, [In, Out] ushort[] UsageList, ref uint UsageLength, IntPtr PreparsedData, byte[] Report, uint ReportLength);

        private readonly ushort[] activeButtons;

        private RawInputData(ushort[] activeButtons)
        {
            this.activeButtons = activeButtons;
        }

        /// <summary>
        /// The buttons held in this packet, in report order. A gamepad packet with no button held
        /// gives { 0 }; a packet that is not a HID report, carries no buttons, or cannot be read
        /// gives an empty array.
        /// </summary>
        public ushort[] GetActiveButton()
        {
            return activeButtons;
        }

        /// <summary>
        /// Reads the packet of a WM_INPUT message; lParam is the message's HRAWINPUT handle.
        /// </summary>
        public static RawInputData FromHandle(IntPtr lParam)
        {
            int headerSize = RawInputHeaderSize(IntPtr.Size);
            uint size = 0;
            GetRawInputData(lParam, RID_INPUT, IntPtr.Zero, ref size, (uint)headerSize);
            if (size == 0)
            {
                return new RawInputData(new ushort[0]);
            }

            byte[] buffer = new byte[size];
            if (GetRawInputData(lParam, RID_INPUT, buffer, ref size, (uint)headerSize) != size)
            {
                return new RawInputData(new ushort[0]);
            }

            IntPtr hDevice;
            byte[][] reports;
            if (!TryParseHid(buffer, IntPtr.Size, out hDevice, out reports))
            {
                return new RawInputData(new ushort[0]);
            }

            List<ushort> usages = new List<ushort>();
            if (!ReadButtonUsages(hDevice, reports, usages))
            {
                return new RawInputData(new ushort[0]);
            }
            return new RawInputData(ToButtonCodes(usages));
        }

        /// <summary>
        /// Size of RAWINPUTHEADER: dwType, dwSize, then the hDevice and wParam pointers.
        /// </summary>
        internal static int RawInputHeaderSize(int pointerSize)
        {
            return 8 + 2 * pointerSize;
        }

        /// <summary>
        /// Splits a RAWINPUT packet of type RIM_TYPEHID into its device handle and its reports
        /// (RAWHID: dwSizeHid, dwCount, then dwCount reports of dwSizeHid bytes). False when the
        /// packet is of another type or shorter than it says.
        /// </summary>
        internal static bool TryParseHid(byte[] buffer, int pointerSize, out IntPtr hDevice, out byte[][] reports)
        {
            hDevice = IntPtr.Zero;
            reports = null;

            int headerSize = RawInputHeaderSize(pointerSize);
            if (buffer == null || buffer.Length < headerSize + 8)
            {
                return false;
            }
            if (BitConverter.ToUInt32(buffer, 0) != RIM_TYPEHID)
            {
                return false;
            }
            hDevice = pointerSize == 8 ? new IntPtr(BitConverter.ToInt64(buffer, 8)) : new IntPtr(BitConverter.ToInt32(buffer, 8));

            uint sizeHid = BitConverter.ToUInt32(buffer, headerSize);
            uint count = BitConverter.ToUInt32(buffer, headerSize + 4);
            int dataOffset = headerSize + 8;
            if ((ulong)dataOffset + (ulong)sizeHid * count > (ulong)buffer.Length)
            {
                return false;
            }

            reports = new byte[count][];
            for (int i = 0; i < count; i++)
            {
                reports[i] = new byte[sizeHid];
                Buffer.BlockCopy(buffer, dataOffset + i * (int)sizeHid, reports[i], 0, (int)sizeHid);
            }
            return true;
        }

        /// <summary>
        /// Button codes of a gamepad packet from the usages held in its reports: each usage once,
        /// and { 0 } when none is held.
        /// </summary>
        internal static ushort[] ToButtonCodes(List<ushort> usages)
        {
            List<ushort> codes = new List<ushort>();
            foreach (ushort usage in usages)
            {
                if (!codes.Contains(usage))
                {
                    codes.Add(usage);
                }
            }
            if (codes.Count == 0)
            {
                codes.Add(0);
            }
            return codes.ToArray();
        }

        /// <summary>
        /// Adds to usages the button usages held in each report, decoded with the device's report
        /// descriptor (its preparsed data). False when the device's data cannot be read or no
        /// report of the packet carries the buttons.
        /// </summary>
        private static bool ReadButtonUsages(IntPtr hDevice, byte[][] reports, List<ushort> usages)
        {
            uint size = 0;
            GetRawInputDeviceInfo(hDevice, RIDI_PREPARSEDDATA, IntPtr.Zero, ref size);
            if (size == 0)
            {
                return false;
            }

            IntPtr preparsedData = Marshal.AllocHGlobal((int)size);
            try
            {
                if (GetRawInputDeviceInfo(hDevice, RIDI_PREPARSEDDATA, preparsedData, ref size) == unchecked((uint)-1))
                {
                    return false;
                }

                uint maxUsages = HidP_MaxUsageListLength(HidP_Input, HID_USAGE_PAGE_BUTTON, preparsedData);
                if (maxUsages == 0)
                {
                    // The device has no buttons.
                    return false;
                }

                // A report that holds no buttons (another report ID) tells nothing about them.
                bool isButtonReport = false;
                foreach (byte[] report in reports)
                {
                    ushort[] usageList = new ushort[maxUsages];
                    uint usageLength = maxUsages;
                    if (HidP_GetUsages(HidP_Input, HID_USAGE_PAGE_BUTTON, 0, usageList, ref usageLength, preparsedData, report, (uint)report.Length) == HIDP_STATUS_SUCCESS)
                    {
                        isButtonReport = true;
                        for (int i = 0; i < usageLength; i++)
                        {
                            usages.Add(usageList[i]);
                        }
                    }
                }
                return isButtonReport;
            }
            finally
            {
                Marshal.FreeHGlobal(preparsedData);
            }
        }
    }
}
