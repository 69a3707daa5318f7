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
        /// Detection is retried up to this many times. With MCCS_DETECT_DELAYTIME between tries,
        /// giving up can take about 10 x 100 ms = 1 s.
        /// </summary>
        private const int MCCS_DETECT_COUNT = 10;
        private const int MCCS_DETECT_DELAYTIME = 100; // delay 100 ms
        /// <summary>
        /// Public so other pages can size their mode lists against the same limit.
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
        /// Static, so every MainWindow instance shares the same dictionary. Assigning it from one
        /// instance replaces it for all.
        /// </summary>
        public static ResourceDictionary ResourceDic;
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
        /// The array is declared with an explicit length of Max_Support_Display_mode. The
        /// initializer must therefore list exactly 13 codes. Adding a mode means raising the
        /// constant as well.
        /// </summary>
        private int[] Alririo_DisplayMode_supprt_list = new int[Max_Support_Display_mode] { 0x07, 0x0A, 0x0D, 0x06, 0x08, 0x0B, 0x0F, 0x11, 0x0E, 0x05, 0x10, 0x10, 0x09 };

        // PJT
        private const int Max_PJT_Support_Display_mode = 16;
        /// <summary>
        /// Parallel to the high-byte list below. Entry i here pairs with entry i there. For
        /// example, index 0 pairs low 0x10 with high 0x12. Reordering or inserting into one list
        /// without the other mismatches every later pair.
        /// </summary>
        private int[] Alririo_PJT_DisplayMode_supprt_list_LowByte = new int[Max_PJT_Support_Display_mode] { 0x10, 0x18, 0x11, 0x20, 0x21, 0x50, 0x58, 0x60, 0x08, 0x28, 0x29, 0x30, 0x38, 0x68, 0x40, 0x59 };
        /// <summary>
        /// Both lists are sized by Max_PJT_Support_Display_mode. Because the array is declared with
        /// an explicit length, the compiler rejects an initializer whose count differs. Both lists
        /// must therefore hold exactly 16 values.
        /// </summary>
        private int[] Alririo_PJT_DisplayMode_supprt_list_HighByte = new int[Max_PJT_Support_Display_mode] { 0x12, 0x12, 0x12, 0x12, 0x12, 0x12, 0x12, 0x12, 0x13, 0x13, 0x13, 0x13, 0x13, 0x13, 0x13, 0x14 };


        public bool new_UserMode;

        private int g_AimpointPositionH;
        private int g_AimpointPositionV;
        private bool IsAutoAimPoint;
        private int g_SniperSize;
        private int g_SniperScale;
        private bool g_IsNightVision;

        /// <summary>
        /// Each hotkey has its own index, 0 to 3. These indexes must stay distinct and contiguous
        /// if they are used to address per-hotkey slots.
        /// </summary>
        const int HOTKEY_AIMPOINT_INDEX = 0;
        const int HOTKEY_SNIPER_INDEX = 1;
        const int HOTKEY_NIGHTVISION_INDEX = 2;
        const int HOTKEY_SPLITSCREEN_INDEX = 3;

        // PJT
        private bool _PJT_GameBrightIsPressed = false;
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
        /// Clamp rectangle for border dragging. All four edges start at 0 until they are set.
        /// </summary>
        private int border_limit_left = 0;
        private int border_limit_right = 0;
        private int border_limit_top = 0;
        private int border_limit_bottom = 0;
        /// <summary>
        /// Set once a drag actually moves a border. This separates a drag from a plain click.
        /// </summary>
        private bool has_been_moved = false;
        private bool border_is_moving = false;
        public int Calibration_Mode_Test =0; //test Calibration mode
        

        //Magnifier
        private BelveZa.Alririo_Class.Magnifier GameSniper = null;
        private System.Windows.Forms.Form Form_Sniper = null;

        //AimPoint
        private BelveZa.Page.AimPoint_Icon_Window win_AimPoint = null;

        /// <summary>
        /// The starting auto color profile, used before anything else has been chosen.
        /// </summary>
        private byte CurrAutoColorProfile = BelveZa.Device_Manager.PANEL_APP_USER2;

        #endregion

        #region Public Data
        public bool IsShowHotKeyHint = true;
        public bool IsShowNotSupport_message = true;
        #endregion 

        #region sensor setting
        public int CCT;
        public int LUX;
        public int Distance;
        /// <summary>
        /// Default sensor settings applied before any value is read back from the device.
        /// </summary>
        private uint Lighting_Value = 40;
        private uint ColorSense_Value = 3;
        private uint LightSense_Value = 3;
        private uint ProxiSense_Value = 3;
        /// <summary>
        /// Upper bound for the sense settings. The defaults of 3 above sit inside 0 to 9.
        /// </summary>
        private uint Max_Value = 9;
        #endregion sensor setting        

        #region named elements
        /// <summary>
        /// Each field below is filled from the XAML element of the same name. Renaming one side
        /// without the other leaves the field null.
        /// </summary>
        internal MainWindow BelveZa;
        internal Grid MainPage_Grid;
        internal TabControl tabControl_MainPage;
        internal TabItem Game_view;
        internal Grid Grid_GameView;
        internal Grid VisualModes_Grid;
        internal Button button_mode5;
        internal Button button_mode6;
        internal Button button_mode8;
        internal Button button_mode7;
        internal Grid Grid_HDR_button;
        internal Button button_mode12_HDR;
        internal Label label_mode12HDR;
        internal DockPanel DockPanel_AdvancedSetting;
        internal Button button_AdvanceSetting;
        internal Button button_Overclock;
        internal Label label_mode4;
        internal Label label_mode5;
        internal Label label_mode6;
        internal Label label_mode7;
        internal Label label_mode8;
        internal Grid User_Mode_grid;
        internal Button button_mode4;
        internal Grid User_expender;
        internal Button button_Export_User;
        internal Button button_Import_User;
        internal Border expender_border;
        internal Button button_enable_user_expander;
        internal Grid Grid_sRGB_button;
        internal Button button_mode10_sRGB;
        internal Label label_mode10_sRGB;
        internal Grid Grid_reading_button;
        internal Button button_mode13_reading;
        internal Label label_mode13_reading;
        internal Grid Grid_RGB1_Adobe_button;
        internal Button button_mode9_AdobeRGB;
        internal Label label_mode9_AdobeRGB;
        internal Grid Grid_RGB2_sRGB_button;
        internal Label label_mode10_sRGB2;
        internal Button button_mode10_sRGB2;
        internal Grid Grid_RGB3_REC709_button;
        internal Button button_mode11_Rec709;
        internal Label label_mode11_Rec709;
        internal Grid Grid_Darkroom_button;
        internal Button button_mode14_darkroom;
        internal Label label_mode14_darkroom;
        internal Grid Game3_mode_grid;
        internal Button button_mode3;
        internal Button button_enable_game3_expander;
        internal Grid Game3_expender;
        internal Button button_Export_Game3;
        internal Button button_Import_Game3;
        internal Border expender_border_Copy;
        internal Label label_mode3;
        internal Grid Game2_mode_grid;
        internal Button button_mode2;
        internal Button button_enable_game2_expander;
        internal Grid Game2_expender;
        internal Button button_Export_Game2;
        internal Button button_Import_Game2;
        internal Border expender_border_Copy1;
        internal Label label_mode2;
        internal Grid Game1_mode_grid;
        internal Button button_mode1;
        internal Button button_enable_game1_expander;
        internal Grid Game1_expender;
        internal Button button_Export_Game1;
        internal Button button_Import_Game1;
        internal Border expender_border_Copy2;
        internal Label label_mode1;
        internal Grid Grid_EmptyMode1;
        internal Label label_EmptyMode1;
        internal Button button_EmptyMode1;
        internal Grid Grid_EmptyMode2;
        internal Label label_EmptyMode2;
        internal Button button_EmptyMode2;
        internal Grid Grid_EmptyMode3;
        internal Label label_EmptyMode3;
        internal Button button_EmptyMode3;
        internal Grid Grid_PJT_Bright;
        internal Button button_mode1_PJT_bright;
        internal Label label_mode1_PJT_bright;
        internal Grid Grid_PJT_Presentation;
        internal Button button_mode1_PJT_presentation;
        internal Label label_mode1_PJT_presentation;
        internal Grid Grid_PJT_Standard;
        internal Button button_mode1_PJT_standard;
        internal Label label_mode1_PJT_standard;
        public Grid Grid_PJT_Rec709;
        internal Button button_mode1_PJT_Rec709;
        internal Label label_mode1_PJT_Rec709;
        internal Grid Grid_PJT_Movie;
        internal Button button_mode1_PJT_movie;
        internal Label label_mode1_PJT_movie;
        internal Grid Grid_PJT_DarkCinema;
        internal Button button_mode1_PJT_DarkCinema;
        internal Label label_mode1_PJT_DarkCinema;
        internal Grid Grid_PJT_GameDark;
        internal Button button_mode1_PJT_GameDark;
        internal Label label_mode1_PJT_GameDark;
        internal Grid Grid_PJT_GameBright;
        internal Button button_mode1_PJT_GameBright;
        internal Label label_mode1_PJT_GameBright;
        internal Grid Grid_PJT_Game;
        internal Button button_mode1_PJT_game;
        internal Label label_mode1_PJT_game;
        internal Grid Grid_PJT_Sports;
        internal Button button_mode1_PJT_sports;
        internal Label label_mode1_PJT_sports;
        internal Grid Grid_PJT_Football;
        internal Button button_mode1_PJT_football;
        internal Label label_mode1_PJT_football;
        internal Grid Grid_PJT_User3;
        internal Button button_mode1_PJT_user3;
        internal Label label_mode1_PJT_user3;
        internal Grid PJT_User3_expender;
        internal Button PJT_button_Export_User3;
        internal Button PJT_button_Import_User3;
        internal Button button_enable_PJT_user3_expander;
        internal Button button_PJT_user3_ColorProfile_expander;
        internal Grid Grid_PJT_User2;
        internal Button button_mode1_PJT_user2;
        internal Label label_mode1_PJT_user2;
        internal Grid PJT_User2_expender;
        internal Button PJT_button_Export_User2;
        internal Button PJT_button_Import_User2;
        internal Button button_enable_PJT_user2_expander;
        internal Button button_PJT_user2_ColorProfile_expander;
        internal Grid Grid_PJT_User1;
        internal Button button_mode1_PJT_user1;
        internal Label label_mode1_PJT_user1;
        internal Grid PJT_User1_expender;
        internal Button PJT_button_Export_User1;
        internal Button PJT_button_Import_User1;
        internal Button button_enable_PJT_user1_expander;
        internal Button button_PJT_user1_ColorProfile_expander;
        internal Grid Grid_PJT_User_ColorProfile_expender;
        internal Button PJT_button_ColorProfile_Presentation;
        internal Border border_Presentation;
        internal Button PJT_button_ColorProfile_Standard;
        internal Border border_Standard;
        internal Button PJT_button_ColorProfile_REC709;
        internal Border border_REC709;
        internal Button PJT_button_ColorProfile_Movie;
        internal Border border_Movie;
        internal Button PJT_button_ColorProfile_DarkCinema;
        internal Border border_DarkCinema;
        internal Button PJT_button_ColorProfile_Game;
        internal Border border_Game;
        internal Button PJT_button_ColorProfile_GameDark;
        internal Border border_GameDark;
        internal Button PJT_button_ColorProfile_Sports;
        internal Border border_Sports;
        internal Button PJT_button_ColorProfile_Football;
        internal Border border_Football;
        internal Button PJT_button_ColorProfile_GameBright;
        internal Border border_GameBright;
        internal Button PJT_button_ColorProfile_Bright;
        internal Border border_Bright;
        internal Button PJT_button_ColorProfile_Silent;
        internal Border border_Silent;
        internal Button PJT_button_ColorProfile_sRGB;
        internal Border border_sRGB;
        internal Button PJT_button_ColorProfile_GameAuto;
        internal Border border_GameAuto;
        internal Button PJT_button_ColorProfile_DarkFPS;
        internal Border border_DarkFPS;
        internal Button PJT_button_ColorProfile_BrightFPS;
        internal Border border_BrightFPS;
        internal Button PJT_button_ColorProfile_User1;
        internal Border border_User1;
        internal Button PJT_button_ColorProfile_User2;
        internal Border border_User2;
        internal Button PJT_button_ColorProfile_User3;
        internal Border border_User3;
        internal Grid Grid_PJT_User;
        internal Button button_mode1_PJT_user;
        internal Label label_mode1_PJT_user;
        internal Grid Grid_PJT_Silent;
        internal Button button_mode1_PJT_silent;
        internal Label label_mode1_PJT_silent;
        internal Grid Grid_PJT_sRGB;
        internal Button button_mode1_PJT_sRGB;
        internal Label label_mode1_PJT_sRGB;
        internal Grid Grid_PJT_EcoPro;
        internal Button button_mode1_PJT_EcoPro;
        internal Label label_mode1_PJT_EcoPro;
        internal Grid Grid_PJT_GameAuto;
        internal Button button_mode1_PJT_GameAuto;
        internal Label label_mode1_PJT_GameAuto;
        internal Grid Grid_PJT_DarkFPS;
        internal Button button_mode1_PJT_DarkFPS;
        internal Label label_mode1_PJT_DarkFPS;
        internal Grid Grid_PJT_BrightFPS;
        internal Button button_mode1_PJT_BrightFPS;
        internal Label label_mode1_PJT_BrightFPS;
        internal Image image_waiting_gif_Alririo;
        internal Grid Grid_Calibration;
        internal Button button_mode_calibration1;
        internal Label label_mode_calibration1;
        internal Button button_mode_calibration2;
        internal Label label_mode_calibration2;
        internal Button button_AdvanceSetting_Lite;
        internal TabItem Gameview_sync;
        internal Grid AppSync_Grid;
        internal DataGrid AppList_DataGrid;
        internal ToggleButton Toggle_AppSync;
        internal Label label_AppSync_OnOff;
        internal Button button_AddApp;
        internal TabItem Screen_Split;
        internal Grid ScreenSplit_Grid;
        internal ToggleButton Toggle_ScreenSplit;
        internal Label label_ScreenSplit_OnOff;
        internal Grid ScreenSplit_Control_Grid;
        internal Button button_ScreenSplit_0;
        internal Button button_ScreenSplit_1;
        internal Button button_ScreenSplit_2;
        internal Button button_ScreenSplit_3;
        internal Button button_ScreenSplit_4;
        internal Button button_ScreenSplit_5;
        internal Button button_ScreenSplit_6;
        internal Button button_ScreenSplit_7;
        internal Button button_ScreenSplit_8;
        internal Button button_ScreenSplit_9;
        internal Button button_ScreenSplit_10;
        internal Button button_ScreenSplit_11;
        internal Button button_ScreenSplit_12;
        internal Button button_ScreenSplit_13;
        internal Button button_ScreenSplit_Customize;
        internal Button button_ShowPreview;
        internal ComboBox comboBox_ScreenPartitionSetting;
        internal TabItem GamePlus;
        internal Grid GamePlus_Grid;
        internal ToggleButton Toggle_AimPoint;
        internal Label label_AimPoint_OnOff;
        internal Grid Grid_AimPoint;
        internal Label label_AimPointStyle;
        internal RadioButton radioButton_AimPoint1;
        internal RadioButton radioButton_AimPoint2;
        internal RadioButton radioButton_AimPoint3;
        internal RadioButton radioButton_AimPoint4;
        internal RadioButton radioButton_AimPoint5;
        internal RadioButton radioButton_AimPoint6;
        internal Label label_AimPointColor;
        internal RadioButton Color_Button1;
        internal RadioButton Color_Button2;
        internal RadioButton Color_Button3;
        internal RadioButton Color_Button4;
        internal Label label_AimPointPositionH;
        internal Label label_AimPointPositionH_Value;
        internal Slider slider_AimPointPositionH;
        internal Label label_AimPointPositionV;
        internal Label label_AimPointPositionV_Value;
        internal Slider slider_AimPointPositionV;
        internal ToggleButton Toggle_Sniper;
        internal Label label_Sniper_OnOff;
        internal Grid Grid_SniperMode;
        internal Label label_ScopeSize;
        internal ComboBox ScopeSize_combobox;
        internal Label label_ScopeScale;
        internal ComboBox ScopeScale_combobox;
        internal Label label_NightVision;
        internal ToggleButton Toggle_NightVision;
        internal Button button_GamingAdvance;
        internal TabItem Hotkey;
        internal Grid HotKey_Grid;
        internal ToggleButton Toggle_Keyboard_Hotkey;
        internal Label label_Keyboard_hotkey;
        internal Button button_Hint_Keyboard_hotkey;
        internal ScrollViewer ScollView_Setting;
        internal Grid HotKey_AimPoint_Grid;
        internal Label label_AimPoint;
        internal ComboBox AimPoint_combobox;
        internal TextBox textbox_AimPoint_hotkey;
        internal Label label_kb_AimPoint_warning;
        internal Grid HotKey_Sniper_Grid;
        internal Label label_Sniper;
        internal ComboBox Sniper_combobox;
        internal TextBox textbox_Sniper_hotkey;
        internal Label label_kb_Sniper_warning;
        internal Grid HotKey_NightVision_Grid;
        internal Label label_Night_Vision;
        internal ComboBox NightVision_combobox;
        internal TextBox textbox_NightVision_hotkey;
        internal Label label_kb_NightVision_warning;
        internal Grid HotKey_SplitScreen_Grid;
        internal Label label_SplitScreen;
        internal ComboBox SplitScreen_combobox;
        internal TextBox textbox_SplitScreen_hotkey;
        internal Label label_kb_SplitScreen_warning;
        internal ToggleButton Toggle_Joystick_Hotkey;
        internal Label label_Joystick_hotkey;
        internal Button button_Hint_Joystick_hotkey;
        internal ScrollViewer ScollView_Joystick_Setting;
        internal Grid HotKey_Joystick_AimPoint_Grid;
        internal Label label_Joystick_AimPoint;
        internal ComboBox Joystick_AimPoint_combobox;
        internal Label label_js_AimPoint_warning;
        internal Grid HotKey_Joystick_Sniper_Grid;
        internal Label label_Joystick_Sniper;
        internal ComboBox Joystick_Sniper_combobox1;
        internal Label label_js_Sniper_warning;
        internal Grid HotKey_Joystick_NightVision_Grid;
        internal Label label_Joystick_Night_Vision;
        internal ComboBox Joystick_NightVision_combobox1;
        internal Label label_js_NightVision_warning;
        internal ComboBox comboBox_list_model;
        internal Button button_close_app;
        internal Button button_SystemSetting;
        internal Button button_USBDisplay;
        internal Button button_FaceID;
        internal Button button_min_app;
        internal Grid Grid_MonitorSelect;
        internal Button button_Select_Left;
        internal Button button_Select_Right;
        internal Button button_monior1;
        internal Button button_monior2;
        internal Button button_monior3;
        internal Button button_monior4;
        internal Label label_mon1;
        internal Label label_mon2;
        internal Label label_mon3;
        internal Label label_mon4;
        internal Button Button_Calibration_Test;
        internal Frame frame_main_page;
        internal Frame frame_overclock_page;
        internal Label label_warning_message;
        internal Grid MainPage_mask_grid;
        internal Grid Import_status_grid;
        internal Label label_import_info;
        internal TextBlock TextBlock_import_info;
        internal Button button_ok;
        internal Button button_close_page;
        internal TextBox textBox1_pjt_test;
        internal Grid Grid_PJT_EcoPro_OnOff;
        internal Label label_EcoPro;
        internal ToggleButton Toggle_EcoPro;
        internal ToggleButton Toggle_Rotation;
        internal Label label_Rotation;
        internal Button Portrait;
        internal Button Landscape;
        internal Button WindowsRotate;
        internal Grid Grid_Confrim_Administator;
        internal Label label_System;
        internal TextBox TextBox_Confirm_info;
        internal Button button_Confirm_Cancel;
        internal Button button_Confirm_OK;
        internal Image image_waiting_gif_Administrator;
        internal Button Button_Position_Set;
        internal Button Button_Position_Get;
        internal ToggleButton Toggle_Sensor;
        internal Button Button_ReadSensor;
        internal ToggleButton Toggle_Test;
        internal Grid Grid_Test;
        internal Button Button_Lighting_Set;
        internal Button Button_Lighting_Get;
        internal ComboBox comboBox_Lighting_Selection;
        internal Button Button_ColorSense_Set;
        internal Button Button_ColorSense_Get;
        internal ComboBox comboBox_ColorSense_Selection;
        internal Button Button_LightSense_Set;
        internal Button Button_LightSense_Get;
        internal ComboBox comboBox_LightSense_Selection;
        internal Button Button_ProxiSense_Set;
        internal Button Button_ProxiSense_Get;
        internal ComboBox comboBox_ProxiSense_Selection;
        #endregion
    }
}
