/*
 * Declares managed entry points into the native ScreenSplit_API.dll, so the rest of the program
 * can call its exported functions as static methods of this class. The class holds no fields, so
 * any state these calls share lives inside the native library. Every declaration uses the cdecl
 * calling convention, and the two string parameters are passed as pointers to UTF-16 text. The
 * runtime binds each method to the library when that method is first called, not when the class is
 * first referenced.
 */
using System.Runtime.InteropServices;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// All members are static externs, so callers reach them through the class name.
    /// </summary>
    class Alririo_ScreenSplit
    {
        #region Screen Split definition
        /// <summary>
        /// If the DLL or this export cannot be found when the method is called, the runtime throws
        /// DllNotFoundException or EntryPointNotFoundException instead of returning false. The bool
        /// result uses the default Win32 BOOL marshalling, a four-byte value where any nonzero
        /// means true.
        /// </summary>
        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool init_ScreenSplit(int monitor_index, [MarshalAs(UnmanagedType.LPWStr)]string DeviceName);

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void FreePhysicalMonitor();

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool alririo_init_screensplit_setting(int Current_Monitor, uint Current_DisplayMode);

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool alririo_hotkey_KB_detection();

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool alririo_hotkey_Mouse_detection();

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_unhook_windows_event();

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_unhook_ScreenSplit_event();

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_unhook_Mouse_event();

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_unhook_KB_event();

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int alririo_ScreenSplit_detect_if_clone_mode(int Current_Monitor);

        /// <summary>
        /// The string is marshalled only for the length of the call, and a null string reaches
        /// native code as a null pointer.
        /// </summary>
        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_screensplit_set_app_location([MarshalAs(UnmanagedType.LPWStr)]string select_app, int region);

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_set_applocation_by_pid(int pid, int monitor_index, int region);

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_set_screensplit(int Current_Monitor, uint Current_DisplayMode);

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_set_screensplit_forCustomize(int Current_Monitor, uint Customize_ref_template);

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int alririo_get_screensplit_template(int Current_Monitor);

        /// <summary>
        /// Each working-area edge needs its own native call, so reading all four edges of one
        /// monitor crosses the interop boundary four times.
        /// </summary>
        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int alririo_get_WorkingArea_Left(int Current_Monitor);

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int alririo_get_WorkingArea_Right(int Current_Monitor);

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int alririo_get_WorkingArea_Top(int Current_Monitor);

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int alririo_get_WorkingArea_Bottom(int Current_Monitor);

        /// <summary>
        /// The bool argument is sent as a four-byte BOOL, with true as 1 and false as 0.
        /// </summary>
        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_detect_if_Win10(bool detect_win10);

        /// <summary>
        /// All seven arguments are passed by value as 32-bit integers, and the int result is
        /// returned unchanged, with no checking on the managed side.
        /// </summary>
        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int alririo_set_CustomizeTemplate(int Current_Monitor, int Curr_Partition, int Num_Template, int Loc_X, int Loc_Y, int Size_W, int Size_H);

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_set_Customize_shift_1(int Current_Monitor, int template_num, int shift_value_1);

        [DllImport("ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void alririo_set_Customize_shift_2(int Current_Monitor, int template_num, int shift_value_2);

        #endregion

    }
}
