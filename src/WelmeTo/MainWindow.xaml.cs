/*
 * Holds the state of the main window: monitor-control (MCCS) detection settings and read values,
 * the connected device's category, tables of monitor and projector display-mode codes, game-assist
 * state (aim point, sniper magnifier, night vision), the split-screen preview's drag state, sensor
 * readings, and details of the selected display. The public static fields keep one copy for the
 * whole program rather than one per window, so any code that can see MainWindow can read or change
 * them.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace WelmeTo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        #region private member variable section
        private BelveZa.Page.WindowSetting win_setting;
        private BelveZa.Page.WaitingMCCS window_wating_message;
        private UInt32 newman_vcp_code_DisplayMode;
        private UInt32 newman_vcp_code_category;
        /// <summary>
        /// Together with the delay below, ten detection tries spaced 100 ms apart add up to 10 ×
        /// 100 = 1000 ms.
        /// </summary>
        private const int MCCS_DETECT_COUNT = 10;
        private const int MCCS_DETECT_DELAYTIME = 100; // delay 100 ms
        /// <summary>
        /// Public, unlike the other limits, and separate from Max_Support_Display_mode (13), which
        /// sizes the monitor code table.
        /// </summary>
        public const int Monitor_MAX_Support_Num_Display_Mode = 8;
        private UInt32 MCCS_Max;
        private UInt32 MCCS_Cur;
        private bool MCCS_status;
        private int app_index;
        private bool if_MMCS_workable;
        private bool if_enable_SystemInfo;
        private bool IsShowNotSupport_Message;
        private bool IsConnect_AlririoMonitor;
        private bool IsGameAssistantFirstSelect;
        private bool IsSupportAlririoVCP;
        private int monitor_index;
        private int selected_monitor_index;
        private int Connect_Monitor_Catgory;
        /// <summary>
        /// These ten expander flags all start false, the C# default for bool.
        /// </summary>
        private bool user_expender_enable;
        private bool game1_expender_enable;
        private bool game2_expender_enable;
        private bool game3_expender_enable;
        private bool PJT_user1_expender_enable;
        private bool PJT_user2_expender_enable;
        private bool PJT_user3_expender_enable; 
        private bool PJT_user1_ColorProfile_expender_enable;
        private bool PJT_user2_ColorProfile_expender_enable;
        private bool PJT_user3_ColorProfile_expender_enable;
        /// <summary>
        /// Static, so every MainWindow instance shares one dictionary.
        /// </summary>
        public static ResourceDictionary ResourceDic;
        /// <summary>
        /// With no access modifier, C# makes this field, and the ones below without a modifier,
        /// private.
        /// </summary>
        uint current_display_mode_VCPCode;
        private UInt16 Previos_GamepadKeycode;
        uint current_select_PartitionType;
        IntPtr handle;
        private int ShowPreview_Position_X;
        private int ShowPreview_Position_Y;
        private int ShowPreview_Position_Width;
        private int ShowPreview_Position_Height;
        private bool ScreenSplit_hotkey;
        private int Is_Customize_value_1;
        private int Is_Customize_value_2;
        private int Customize_select_template;

        // 0 -> Non-alririo; 1 -> Alririo MNT; 2 -> Alririo PJT
        private int Device_Category;
        /// <summary>
        /// These values must stay equal to the mapping written above Device_Category: 0
        /// non-Alririo, 1 monitor, 2 projector.
        /// </summary>
        private const int Device_non_Alririo = 0; // 0 
        private const int Device_Alririo_MNT = 1; // 1
        private const int Device_Alririo_PJT = 2; // 2

        // MNT
        private const int Max_Support_Display_mode = 13;
        /// <summary>
        /// Because the array size is given, C# requires exactly 13 initial values, so adding a mode
        /// means changing the constant and the list together.
        /// </summary>
        private int[] Alririo_DisplayMode_supprt_list = new int[Max_Support_Display_mode] { 0x07, 0x0A, 0x0D, 0x06, 0x08, 0x0B, 0x0F, 0x11, 0x0E, 0x05, 0x10, 0x10, 0x09 };

        // PJT
        private const int Max_PJT_Support_Display_mode = 16;
        /// <summary>
        /// Parallel to the high-byte table below: both are sized by the same constant, so one index
        /// picks one entry from each. For example, index 8 gives 0x08 here and 0x13 there.
        /// </summary>
        private int[] Alririo_PJT_DisplayMode_supprt_list_LowByte = new int[Max_PJT_Support_Display_mode] { 0x10, 0x18, 0x11, 0x20, 0x21, 0x50, 0x58, 0x60, 0x08, 0x28, 0x29, 0x30, 0x38, 0x68, 0x40, 0x59 };
        /// <summary>
        /// Edit this table together with the low-byte table so the entries stay aligned by index.
        /// </summary>
        private int[] Alririo_PJT_DisplayMode_supprt_list_HighByte = new int[Max_PJT_Support_Display_mode] { 0x12, 0x12, 0x12, 0x12, 0x12, 0x12, 0x12, 0x12, 0x13, 0x13, 0x13, 0x13, 0x13, 0x13, 0x13, 0x14 };


        public bool new_UserMode;

        /// <summary>
        /// Unlike the static g_AimpointStyle and g_AimpointColor, these g_ fields belong to each
        /// window instance.
        /// </summary>
        private int g_AimpointPositionH;
        private int g_AimpointPositionV;
        private bool IsAutoAimPoint;
        private int g_SniperSize;
        private int g_SniperScale;
        private bool g_IsNightVision;

        /// <summary>
        /// Four consecutive indices, 0 to 3, one each for aim point, sniper, night vision and split
        /// screen; keep them distinct.
        /// </summary>
        const int HOTKEY_AIMPOINT_INDEX = 0;
        const int HOTKEY_SNIPER_INDEX = 1;
        const int HOTKEY_NIGHTVISION_INDEX = 2;
        const int HOTKEY_SPLITSCREEN_INDEX = 3;

        // PJT
        private bool _PJT_GameBrightIsPressed = false;
        /// <summary>
        /// Each flag, like the GameBright one above, starts false, with one flag per projector
        /// mode.
        /// </summary>
        private bool _PJT_GameIsPressed = false;
        private bool _PJT_SportsIsPressed = false;
        private bool _PJT_FootballIsPressed = false;
        private bool _PJT_User1IsPressed = false;
        private bool _PJT_User2IsPressed = false;
        private bool _PJT_User3IsPressed = false;
        private bool _PJT_UserIsPressed = false;
        private bool _PJT_SilentIsPressed = false;
        private bool _PJT_sRGBIsPressed = false;
        private bool _PJT_EcoProIsPressed = false;
        private bool _PJT_GameAutoIsPressed = false;
        private bool _PJT_DarkFPSIsPressed = false;
        private bool _PJT_BrightFPSIsPressed = false;

        //for screen split
        private System.Windows.Forms.Control act_control = null;
        /// <summary>
        /// The split preview tracks two WinForms controls; each field ending in _2 belongs to the
        /// second control.
        /// </summary>
        private System.Windows.Forms.Control act_control_2 = null;
        private System.Drawing.Point mousedown_Location;
        private System.Drawing.Point mousedown_Location_2;
        private System.Drawing.Point orig_location_1;
        private System.Drawing.Point orig_location_2;
        private System.Drawing.Point curr_location_1;
        private System.Drawing.Point curr_location_2;
        private System.Drawing.Point control_Location;
        private System.Drawing.Point control_Location_2;
        /// <summary>
        /// All four drag limits start at 0.
        /// </summary>
        private int border_limit_left = 0;
        private int border_limit_right = 0;
        private int border_limit_top = 0;
        private int border_limit_bottom = 0;
        /// <summary>
        /// Both start false, so no move is in progress when the window opens.
        /// </summary>
        private bool has_been_moved = false;
        private bool border_is_moving = false;
        public int Calibration_Mode_Test =0; //test Calibration mode
        

        //Magnifier
        private BelveZa.Alririo_Class.Magnifier GameSniper = null;
        /// <summary>
        /// Null until a sniper form is assigned, as is the magnifier above.
        /// </summary>
        private System.Windows.Forms.Form Form_Sniper = null;

        //AimPoint
        private BelveZa.Page.AimPoint_Icon_Window win_AimPoint = null;

        /// <summary>
        /// Starts at the PANEL_APP_USER2 profile value.
        /// </summary>
        private byte CurrAutoColorProfile = BelveZa.Device_Manager.PANEL_APP_USER2;

        #endregion

        #region Public Data
        /// <summary>
        /// Both hint flags start true.
        /// </summary>
        public bool IsShowHotKeyHint = true;
        /// <summary>
        /// C# is case-sensitive, so this public field is separate from the private
        /// IsShowNotSupport_Message declared earlier.
        /// </summary>
        public bool IsShowNotSupport_message = true;
        #endregion 

        #region sensor setting
        /// <summary>
        /// Public readings that start at 0.
        /// </summary>
        public int CCT;
        public int LUX;
        public int Distance;
        /// <summary>
        /// These levels are uint, so they cannot hold negative values; lighting starts at 40, and
        /// each sense level starts at 3.
        /// </summary>
        private uint Lighting_Value = 40;
        private uint ColorSense_Value = 3;
        private uint LightSense_Value = 3;
        private uint ProxiSense_Value = 3;
        private uint Max_Value = 9;
        #endregion sensor setting        

        #region current display
        /// <summary>
        /// The aim point style (1 to 6) and colour (1 to 4) that AimPoint_Icon_Window draws.
        /// </summary>
        public static int g_AimpointStyle = 1;
        public static int g_AimpointColor = 1;
        /// <summary>
        /// The selected display as Alririo_ReadEDID lists it; set by the monitor selection.
        /// </summary>
        public static string Curr_DriverID;
        /// <summary>
        /// Static, so all windows share one copy of the selected device's ID, serial, timing,
        /// resolution and coordinate.
        /// </summary>
        public static string curr_Device_ID;
        public static string Curr_SN;
        public static string Curr_Timing;
        public static System.Windows.Point Curr_Resolution;
        public static System.Windows.Point Curr_Coordinate;
        /// <summary>
        /// Per instance, unlike the static display details above.
        /// </summary>
        private string Curr_FullPath_Device_ID;
        private string Curr_DeviceName;
        private float Curr_DPI;
        private bool curr_Device_IsCloneMode;
        private int curr_Device_Clone_index;
        /// <summary>
        /// These static flags start false and are shared by the whole program.
        /// </summary>
        public static bool IsExitAdvancedSetting_byOK = false;
        public static bool Is_BV6_Model = false;
        public static bool Is_USB_Display_60FPS = false;
        /// <summary>
        /// Thickness of the split preview's frame and dividers.
        /// </summary>
        private int ShowPreview_Border_PixelSize = 6;
        #endregion
    }
}
