using System.Runtime.InteropServices;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Static P/Invoke declarations for Monitor_MCCS_API.dll. Every entry uses Cdecl, strings go
    /// as UTF-16 (LPWStr) and a managed bool is a 4-byte BOOL, as in Alririo_ScreenSplit. The
    /// calls act on the display chosen by the last init_MCCS.
    /// </summary>
    class AlririoMCCS_API
    {
        #region Connection
        /// <summary>
        /// Opens the physical monitor behind DeviceName (\\.\DISPLAYn). In clone mode several
        /// monitors share one DeviceName, and Clone_index picks which of them is meant.
        /// </summary>
        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool init_MCCS(int monitor_index, [MarshalAs(UnmanagedType.LPWStr)]string DeviceName, bool IsCloneMode, int Clone_index);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void FreePhysicalMonitor();

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Alririo_get_Monitor_index();
        #endregion

        #region Query
        /// <summary>
        /// Monitor_Query_SupportDisplayMode returns a bit mask of the optional modes (bit 0
        /// Darkroom, 1 Reading, 2 HDR, 3 Rec.709, 4 sRGB, 5 AdobeRGB, 6 to 8 Game3 to Game1, 12
        /// DCI-P3; see DisplayMode). Monitor_Query_ModelCategory returns 1 or 2 for a general
        /// monitor and 3 for the second category.
        /// </summary>
        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_Query_SupportDisplayMode(ref uint support_list, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_Query_ModelCategory(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Get_VCP_Support_List();

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Decode_VCP_String(ref bool SupportOD, ref bool SupportFPS, ref bool SupportSPKVOL);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_Get_VCP_code(int vcp_code, ref uint cur, ref uint max);
        #endregion

        #region Get
        /// <summary>
        /// Each Get fills the current value and the largest allowed value; the three-value forms
        /// also fill the smallest. Monitor_Get_SN returns one slice of the serial number and
        /// firmware text per index, packed as hex characters; both zero means no serial data.
        /// </summary>
        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_Brightness(ref uint min, ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_Contrast(ref uint min, ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_Rgain(ref uint min, ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_Ggain(ref uint min, ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_Bgain(ref uint min, ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_BlackBoost(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_BlueLight(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_ColorTemp(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_DisplayMode(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_Gamma(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_KeyLock(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_OD(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_PowerIndicator(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_PowerKey(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_RefreshRate(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_SPK_Volume(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_GET_Saturation(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_Get_USBPortSelect(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_GET_ColorSpace(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Get_ColorSense(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Get_LightSense(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Get_LightingSelection(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Get_ProxiSense(ref uint cur, ref uint max);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_Get_SN(ref uint cur, ref uint max, int index, int wait_time);
        #endregion

        #region Set
        /// <summary>
        /// Values use the numbering of AlririoMonitor_VCPCode_spec (display mode, gamma, colour
        /// temperature, overdrive, blue-light level, power mode 1 on / 5 off).
        /// </summary>
        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_SET_Brightness(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_SET_Rgain(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_SET_Ggain(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_SET_Bgain(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_Set_ColorSpace(uint value);

        /// <summary>
        /// Values above the last mode (17) are commands to the monitor, such as saving a mode.
        /// </summary>
        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_Set_DisplayMode(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_SET_Contrast(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_SET_SPK_Volume(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_SET_Saturation(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Set_BlackBoost(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Set_BlueLight(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Set_ColorSense(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Set_ColorTemp(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Set_Gamma(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Set_LightSense(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Set_LightingSelection(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Set_OD(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Set_ProxiSense(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Set_RefreshRate(uint value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_Set_KeyLock(int value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_Set_PowerIndicator(int value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_Set_PowerKey(int value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_Set_PowerModeControl(int value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Monitor_Set_USBPortSelect(int value);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Monitor_Set_FactoryReset();
        #endregion

        #region App sync
        /// <summary>
        /// The library keeps a list of executables with a display mode each and switches the
        /// monitor to that mode when one of them comes to the front; Display_Mode is used for any
        /// other window. alririo_set_app_string returns true when the executable was already in
        /// the list: with flag 1 (add) it is then left as it was, with flag 0 its mode is replaced.
        /// </summary>
        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void init_AppSync();

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_init_windows_evenet_hook(uint Display_Mode);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_unhook_windows_event();

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool alririo_set_app_string([MarshalAs(UnmanagedType.LPWStr)]string app_exe, int display_mode, int flag);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_delete_AppfromList([MarshalAs(UnmanagedType.LPWStr)]string app_exe, int index);
        #endregion

        #region Screen position
        /// <summary>
        /// FullPathDeviceID is the monitor interface path from Alririo_ReadEDID
        /// (Get_Monitor_FullPath_DeviceID_List).
        /// </summary>
        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Alririo_Get_Screen_Position([MarshalAs(UnmanagedType.LPWStr)]string FullPathDeviceID, ref int x, ref int y);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Alririo_Set_Screen_Position([MarshalAs(UnmanagedType.LPWStr)]string FullPathDeviceID, int x, int y);

        [DllImport("Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Alririo_Set_Screen_Rotation([MarshalAs(UnmanagedType.LPWStr)]string FullPathDeviceID);
        #endregion
    }
}
