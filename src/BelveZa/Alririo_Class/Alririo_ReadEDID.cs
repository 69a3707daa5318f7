using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Lists the connected monitors with what their EDID says, and writes the EDID override used
    /// for overclock. The lists are shared by every instance and filled by
    /// AlririoListConnectMonitor; entry i of each list belongs to the same monitor.
    /// </summary>
    class Alririo_ReadEDID
    {
        #region Windows API
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct DISPLAY_DEVICE
        {
            public int cb;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string DeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceString;
            public int StateFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string DeviceKey;
        }

        /// <summary>
        /// DEVMODE laid out for displays (the printer fields of the union are not used).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct DEVMODE
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmDeviceName;
            public short dmSpecVersion;
            public short dmDriverVersion;
            public short dmSize;
            public short dmDriverExtra;
            public int dmFields;
            public int dmPositionX;
            public int dmPositionY;
            public int dmDisplayOrientation;
            public int dmDisplayFixedOutput;
            public short dmColor;
            public short dmDuplex;
            public short dmYResolution;
            public short dmTTOption;
            public short dmCollate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmFormName;
            public short dmLogPixels;
            public int dmBitsPerPel;
            public int dmPelsWidth;
            public int dmPelsHeight;
            public int dmDisplayFlags;
            public int dmDisplayFrequency;
            public int dmICMMethod;
            public int dmICMIntent;
            public int dmMediaType;
            public int dmDitherType;
            public int dmReserved1;
            public int dmReserved2;
            public int dmPanningWidth;
            public int dmPanningHeight;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern bool EnumDisplayDevices(string lpDevice, uint iDevNum, ref DISPLAY_DEVICE lpDisplayDevice, uint dwFlags);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern bool EnumDisplaySettings(string lpszDeviceName, int iModeNum, ref DEVMODE lpDevMode);

        private const int ENUM_CURRENT_SETTINGS = -1;
        private const int DISPLAY_DEVICE_ATTACHED_TO_DESKTOP = 0x1;
        private const int DISPLAY_DEVICE_ACTIVE = 0x1;
        private const uint EDD_GET_DEVICE_INTERFACE_NAME = 0x1;
        #endregion

        /// <summary>
        /// Registry folder of the monitors; below it each monitor has DeviceID\DriverID\Device
        /// Parameters holding EDID (written by Windows) and EDID_OVERRIDE (read by Windows at boot).
        /// </summary>
        private const string DISPLAY_registry_location = @"SYSTEM\CurrentControlSet\Enum\DISPLAY";

        private static List<string> Monitor_ModelName_List = new List<string>();
        private static List<string> Monitor_DriverID_List = new List<string>();
        private static List<string> Monitor_DeviceName_List = new List<string>();
        private static List<string> Monitor_DeviceID_List = new List<string>();
        private static List<string> Monitor_FullPath_DeviceID_List = new List<string>();
        private static List<string> Monitor_SN_num_List = new List<string>();
        private static List<string> Monitor_Timing_List = new List<string>();
        private static List<System.Windows.Point> Monitor_Resolution_List = new List<System.Windows.Point>();
        private static List<System.Windows.Point> Monitor_Coordinate_List = new List<System.Windows.Point>();
        private static List<bool> Monitor_IsClone_List = new List<bool>();
        private static List<int> Monitor_CloneIndex_List = new List<int>();
        private static List<int> Monitor_RefreshRate_List = new List<int>();

        /// <summary>
        /// The EDID read by AlririoReadEDIDfromFile; AlririoSetEDID_OVERRIDE writes it.
        /// </summary>
        private static byte[] Overclock_EDID = null;

        /// <summary>
        /// Refresh rates in Hz set by AlririoReadEDIDfromFile: the monitor's rate as it runs now,
        /// and the rate of the first timing of the overclock EDID.
        /// </summary>
        public static int Current_Refresh_Rate = 0;
        public static int Overclock_Refresh_Rate = 0;

        public List<string> Get_Monitor_ModelName_List() { return Monitor_ModelName_List; }
        public List<string> Get_Monitor_DriverID_List() { return Monitor_DriverID_List; }
        public List<string> Get_Monitor_DeviceName_List() { return Monitor_DeviceName_List; }
        public List<string> Get_Monitor_DeviceID_List() { return Monitor_DeviceID_List; }
        public List<string> Get_Monitor_FullPath_DeviceID_List() { return Monitor_FullPath_DeviceID_List; }
        public List<string> Get_Monitor_SN_num_List() { return Monitor_SN_num_List; }
        public List<string> Get_Monitor_Timing_List() { return Monitor_Timing_List; }
        public List<System.Windows.Point> Get_Monitor_Resolution_List() { return Monitor_Resolution_List; }
        public List<System.Windows.Point> Get_Monitor_Coordinate_List() { return Monitor_Coordinate_List; }
        public List<bool> Get_Monitor_IsClone_List() { return Monitor_IsClone_List; }
        public List<int> Get_Monitor_CloneIndex_List() { return Monitor_CloneIndex_List; }

        /// <summary>
        /// Rebuilds every list from the monitors now on the desktop. A monitor's full path is its
        /// interface name, \\?\DISPLAY#DeviceID#DriverID#{guid}; DeviceID (such as ACR0ABC) and
        /// DriverID name its registry key. Monitors that share one output (clone mode) share a
        /// DeviceName and are told apart by their clone index.
        /// </summary>
        public static void AlririoListConnectMonitor()
        {
            Monitor_ModelName_List.Clear();
            Monitor_DriverID_List.Clear();
            Monitor_DeviceName_List.Clear();
            Monitor_DeviceID_List.Clear();
            Monitor_FullPath_DeviceID_List.Clear();
            Monitor_SN_num_List.Clear();
            Monitor_Timing_List.Clear();
            Monitor_Resolution_List.Clear();
            Monitor_Coordinate_List.Clear();
            Monitor_IsClone_List.Clear();
            Monitor_CloneIndex_List.Clear();
            Monitor_RefreshRate_List.Clear();

            DISPLAY_DEVICE adapter = new DISPLAY_DEVICE();
            adapter.cb = Marshal.SizeOf(adapter);
            for (uint i = 0; EnumDisplayDevices(null, i, ref adapter, 0); i++)
            {
                if ((adapter.StateFlags & DISPLAY_DEVICE_ATTACHED_TO_DESKTOP) != 0)
                {
                    DEVMODE mode = new DEVMODE();
                    mode.dmSize = (short)Marshal.SizeOf(mode);
                    EnumDisplaySettings(adapter.DeviceName, ENUM_CURRENT_SETTINGS, ref mode);

                    List<DISPLAY_DEVICE> monitors = new List<DISPLAY_DEVICE>();
                    DISPLAY_DEVICE monitor = new DISPLAY_DEVICE();
                    monitor.cb = Marshal.SizeOf(monitor);
                    for (uint j = 0; EnumDisplayDevices(adapter.DeviceName, j, ref monitor, EDD_GET_DEVICE_INTERFACE_NAME); j++)
                    {
                        if ((monitor.StateFlags & DISPLAY_DEVICE_ACTIVE) != 0)
                        {
                            monitors.Add(monitor);
                        }
                        monitor.cb = Marshal.SizeOf(monitor);
                    }

                    for (int k = 0; k < monitors.Count; k++)
                    {
                        string[] path = monitors[k].DeviceID.Split('#');
                        string device_id = path.Length > 2 ? path[1] : "";
                        string driver_id = path.Length > 2 ? path[2] : "";
                        byte[] edid = Read_EDID_from_Registry(device_id, driver_id, "EDID");
                        string model = Get_EDID_Descriptor_Text(edid, 0xFC);

                        Monitor_ModelName_List.Add(string.IsNullOrEmpty(model) ? monitors[k].DeviceString : model);
                        Monitor_SN_num_List.Add(Get_EDID_SerialNumber(edid));
                        Monitor_DeviceID_List.Add(device_id);
                        Monitor_DriverID_List.Add(driver_id);
                        Monitor_FullPath_DeviceID_List.Add(monitors[k].DeviceID);
                        Monitor_DeviceName_List.Add(adapter.DeviceName);
                        Monitor_Timing_List.Add(mode.dmPelsWidth + " x " + mode.dmPelsHeight + " @ " + mode.dmDisplayFrequency + "Hz");
                        Monitor_Resolution_List.Add(new System.Windows.Point(mode.dmPelsWidth, mode.dmPelsHeight));
                        Monitor_Coordinate_List.Add(new System.Windows.Point(mode.dmPositionX, mode.dmPositionY));
                        Monitor_IsClone_List.Add(monitors.Count > 1);
                        Monitor_CloneIndex_List.Add(k);
                        Monitor_RefreshRate_List.Add(mode.dmDisplayFrequency);
                    }
                }
                adapter.cb = Marshal.SizeOf(adapter);
            }
        }

        /// <summary>
        /// Loads the overclock EDID of the model from EDID\&lt;model&gt;.bin beside the program and
        /// sets both refresh rates. Returns false, and keeps no EDID, when the file is missing or
        /// is not an EDID; overclock is then not offered for the model.
        /// </summary>
        public static bool AlririoReadEDIDfromFile(string model)
        {
            Overclock_EDID = null;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EDID", model + ".bin");
            if (model == null || !File.Exists(file))
            {
                return false;
            }
            byte[] edid = File.ReadAllBytes(file);
            if (!IsValid_EDID(edid))
            {
                return false;
            }
            Overclock_EDID = edid;
            Overclock_Refresh_Rate = Get_EDID_Preferred_RefreshRate(edid);

            int index = Monitor_ModelName_List.IndexOf(model);
            Current_Refresh_Rate = (index >= 0) ? Monitor_RefreshRate_List[index] : 0;
            return true;
        }

        /// <summary>
        /// Writes the EDID loaded by AlririoReadEDIDfromFile as the monitor's EDID_OVERRIDE, one
        /// 128-byte block per value named "0", "1", and so on. Windows reads it at the next boot.
        /// Needs administrator rights.
        /// </summary>
        public static void AlririoSetEDID_OVERRIDE(string DeviceID, string DriverID)
        {
            if (Overclock_EDID == null)
            {
                return;
            }
            using (RegistryKey rkey = Registry.LocalMachine.CreateSubKey(DISPLAY_registry_location + "\\" + DeviceID + "\\" + DriverID + "\\Device Parameters\\EDID_OVERRIDE"))
            {
                for (int block = 0; block < Overclock_EDID.Length / 128; block++)
                {
                    byte[] data = new byte[128];
                    Array.Copy(Overclock_EDID, block * 128, data, 0, 128);
                    rkey.SetValue(block.ToString(), data, RegistryValueKind.Binary);
                }
            }
        }

        /// <summary>
        /// Removes the monitor's EDID_OVERRIDE, so the monitor's own EDID counts again after the
        /// next boot. Needs administrator rights.
        /// </summary>
        public static void AlririoDeleteEDID_OVERRIDE(string DeviceID, string DriverID)
        {
            using (RegistryKey rkey = Registry.LocalMachine.OpenSubKey(DISPLAY_registry_location + "\\" + DeviceID + "\\" + DriverID + "\\Device Parameters", true))
            {
                if (rkey != null)
                {
                    rkey.DeleteSubKeyTree("EDID_OVERRIDE", false);
                }
            }
        }

        #region EDID parsing
        private static byte[] Read_EDID_from_Registry(string DeviceID, string DriverID, string value_name)
        {
            try
            {
                using (RegistryKey rkey = Registry.LocalMachine.OpenSubKey(DISPLAY_registry_location + "\\" + DeviceID + "\\" + DriverID + "\\Device Parameters"))
                {
                    return (rkey != null) ? rkey.GetValue(value_name) as byte[] : null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A base EDID block starts with 00 FF FF FF FF FF FF 00 and each block is 128 bytes.
        /// </summary>
        private static bool IsValid_EDID(byte[] edid)
        {
            if (edid == null || edid.Length < 128 || edid.Length % 128 != 0)
            {
                return false;
            }
            byte[] header = { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00 };
            for (int i = 0; i < header.Length; i++)
            {
                if (edid[i] != header[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Text of the first display descriptor with the given tag (0xFC model name, 0xFF serial
        /// number) among the four 18-byte descriptors at offset 54; null when there is none.
        /// </summary>
        private static string Get_EDID_Descriptor_Text(byte[] edid, byte tag)
        {
            if (!IsValid_EDID(edid))
            {
                return null;
            }
            for (int offset = 54; offset <= 108; offset += 18)
            {
                if (edid[offset] == 0 && edid[offset + 1] == 0 && edid[offset + 3] == tag)
                {
                    return Encoding.ASCII.GetString(edid, offset + 5, 13).Split('\n')[0].Trim();
                }
            }
            return null;
        }

        /// <summary>
        /// The serial number text, or else the 32-bit serial number at bytes 12 to 15 as eight hex
        /// digits; "00000000" when the EDID can't be read.
        /// </summary>
        private static string Get_EDID_SerialNumber(byte[] edid)
        {
            string text = Get_EDID_Descriptor_Text(edid, 0xFF);
            if (!string.IsNullOrEmpty(text))
            {
                return text;
            }
            return IsValid_EDID(edid) ? BitConverter.ToUInt32(edid, 12).ToString("X8") : "00000000";
        }

        /// <summary>
        /// Refresh rate of the first detailed timing (the preferred one): the pixel clock divided
        /// by the total pixels of a frame, rounded to whole Hz.
        /// </summary>
        private static int Get_EDID_Preferred_RefreshRate(byte[] edid)
        {
            int pixel_clock = (edid[54] | (edid[55] << 8)) * 10000;
            int h_total = (edid[56] | ((edid[58] & 0xF0) << 4)) + (edid[57] | ((edid[58] & 0x0F) << 8));
            int v_total = (edid[59] | ((edid[61] & 0xF0) << 4)) + (edid[60] | ((edid[61] & 0x0F) << 8));
            if (h_total == 0 || v_total == 0)
            {
                return 0;
            }
            return (int)Math.Round((double)pixel_clock / ((double)h_total * v_total));
        }
        #endregion
    }
}
