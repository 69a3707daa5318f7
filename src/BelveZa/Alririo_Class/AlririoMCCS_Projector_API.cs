/*
 * Declares the managed entry points into the projector control library, grouped as connection,
 * capability queries, getters, setters and per-application mode switching. A caller opens a
 * display with init_MCCS and may then ask the Query calls which display modes, gamma values, 3D
 * functions and ECO settings exist. It reads each setting with a Get call that fills its ref
 * arguments and writes it back with a Set call whose value is numbered as in
 * AlririoProjector_VCPCode_spec. The app sync group keeps a list of executables with a mode each
 * and hooks window events, so the library switches modes by itself.
 */
using System.Runtime.InteropServices;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Static P/Invoke declarations for Projector_MCCS_API.dll. Every entry uses Cdecl, strings
    /// go as UTF-16 (LPWStr) and a managed bool is a 4-byte BOOL, as in Alririo_ScreenSplit. The
    /// calls act on the display chosen by the last init_MCCS.
    /// </summary>
    class AlririoMCCS_Projector_API
    {
        #region Connection
        /// <summary>
        /// Same meaning as AlririoMCCS_API.init_MCCS, for a projector.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool init_MCCS(int monitor_index, [MarshalAs(UnmanagedType.LPWStr)]string DeviceName, bool IsCloneMode, int Clone_index);

        /// <summary>
        /// Takes no display argument because the library itself holds the display chosen by the
        /// last init_MCCS; it is the counterpart of that call.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void FreePhysicalMonitor();
        #endregion

        #region Query
        /// <summary>
        /// Projector_Query_Is_Projector_model answers 2766 (query_return_value_is_AlririoPJT) for
        /// the maker's projectors. The Support queries return bit masks indexed by the values of
        /// AlririoProjector_VCPCode_spec; SupportDisplayMode gives modes 0 to 15 in its first word
        /// and the modes from 16 on in its second.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_Query_Is_Projector_model(ref uint cur, ref uint max);

        /// <summary>
        /// Bit n of ModeMask_0to15 stands for mode value n. For example, mode 3 is supported when
        /// (ModeMask_0to15 &amp; (1u &lt;&lt; 3)) != 0, which holds for a mask of 0x0008. C#
        /// requires both ref variables to be assigned before the call, and a variable the library
        /// does not write keeps that value, so start them at 0 to read an empty mask.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_Query_SupportDisplayMode(ref uint ModeMask_0to15, ref uint ModeMask_16up);

        /// <summary>
        /// The gamma mask comes back in highByte, not in a cur argument. Test it bit by bit against
        /// the gamma values of AlririoProjector_VCPCode_spec before offering a value to
        /// Projector_Set_Gamma.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_Query_SupportGamma(ref uint highByte, ref uint max);

        /// <summary>
        /// Read the same way as the gamma mask: one bit per 3D function value, returned in
        /// highByte.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_Query_Support3D_Function(ref uint highByte, ref uint max);

        /// <summary>
        /// The mask has one bit per ECO value, among them ECO_Off and ECO_Pro, which
        /// AlririoMCCS_DisplayWidget_API.EcoPro_Mode wraps.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_Query_Support_EcoPro(ref uint highByte, ref uint max);
        #endregion

        #region Get
        /// <summary>
        /// The three-value getters fill the smallest, current and largest value, so a slider can be
        /// bounded by min and max. The two-value getters further down give no minimum.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Brightness(ref uint min, ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Contrast(ref uint min, ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Rgain(ref uint min, ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Ggain(ref uint min, ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Bgain(ref uint min, ref uint cur, ref uint max);

        /// <summary>
        /// The 3D format and the 3D function are two separate settings, each with its own getter
        /// and setter.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_3D_format(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_3D_function(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_BlueLightShield(ref uint cur, ref uint max);

        /// <summary>
        /// cur uses the same numbering that Projector_Set_ColorProfile takes.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_ColorProfile(ref uint cur, ref uint max);

        /// <summary>
        /// cur uses the mode numbering of Projector_Set_DisplayMode. Check it against
        /// Projector_Query_SupportDisplayMode before showing a mode as selectable.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_DisplayMode(ref uint cur, ref uint max);

        /// <summary>
        /// cur can be compared with the values of AlririoMCCS_DisplayWidget_API.EcoPro_Mode to tell
        /// ECO off from ECO Pro.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_ECO(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Gamma(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_LumiSense(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_SPK_Volume(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Saturation(ref uint cur, ref uint max);

        /// <summary>
        /// The six hue getters and the six Sat getters below share the cur/max form, and each has a
        /// SET with the same suffix letter.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Hue_R(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Hue_G(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Hue_B(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Hue_C(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Hue_Y(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Hue_M(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Sat_R(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Sat_G(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Sat_B(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Sat_C(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Sat_Y(ref uint cur, ref uint max);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_GET_Sat_M(ref uint cur, ref uint max);
        #endregion

        #region Set
        /// <summary>
        /// Values use the numbering of AlririoProjector_VCPCode_spec.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Brightness(uint value);

        /// <summary>
        /// Nothing on the managed side clamps value, so bound it with the min and max from
        /// Projector_GET_Contrast before calling.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Contrast(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Saturation(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_SPK_Volume(uint value);

        /// <summary>
        /// The three gain setters take the values read by the matching three-value getters, within
        /// the same min and max.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Rgain(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Ggain(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Bgain(uint value);

        /// <summary>
        /// Each hue and Sat setter takes a value within the max reported by the getter with the
        /// same suffix.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Hue_R(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Hue_G(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Hue_B(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Hue_C(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Hue_Y(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Hue_M(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Sat_R(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Sat_G(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Sat_B(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Sat_C(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Sat_Y(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_SET_Sat_M(uint value);

        /// <summary>
        /// Takes the value numbering that Projector_GET_ColorProfile reports.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_Set_ColorProfile(uint value);

        /// <summary>
        /// Takes an int, unlike the uint setters and the monitor library's Monitor_Set_DisplayMode,
        /// so a mode held as uint must be cast. Offer only modes whose bit is set in the Query
        /// masks.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_Set_DisplayMode(int mode);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Projector_Set_3D_Invert();

        /// <summary>
        /// This and the following void setters return nothing. The only way to see whether the
        /// value took effect is to read it back with the matching GET call.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Projector_Set_3D_format(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Projector_Set_3D_function(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Projector_Set_BlueLightShield(uint value);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Projector_Set_LumiSense(uint value);

        /// <summary>
        /// Pass a value of AlririoMCCS_DisplayWidget_API.EcoPro_Mode cast to uint: EcoPro_Eco_Mode
        /// sends ECO_Pro and EcoPro_Brightness sends ECO_Off.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Projector_Set_ECO(uint value);

        /// <summary>
        /// Choose a value whose bit is set in the mask from Projector_Query_SupportGamma.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Projector_Set_Gamma(uint value);
        #endregion

        #region App sync
        /// <summary>
        /// Same list and return values as the app sync calls of AlririoMCCS_API.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void init_AppSync();

        /// <summary>
        /// Display_Mode is the mode used for any window whose executable is not in the list.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_init_windows_evenet_hook(uint Display_Mode);

        /// <summary>
        /// Undoes the hook, so after this call front-window changes no longer switch the mode.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_unhook_windows_event();

        /// <summary>
        /// Worked example of the flag rule: with game.exe already listed with mode 3, calling with
        /// mode 5 and flag 1 returns true and leaves mode 3. Calling again with flag 0 also returns
        /// true and stores mode 5. An executable not yet in the list returns false.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool alririo_set_app_string([MarshalAs(UnmanagedType.LPWStr)]string app_exe, int display_mode, int flag);

        /// <summary>
        /// Takes the executable name and an index together. Pass the same string that was given to
        /// alririo_set_app_string.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_delete_AppfromList([MarshalAs(UnmanagedType.LPWStr)]string app_exe, int index);
        #endregion
    }
}
