/*
 * Sets up the main window and handles messages from the native split-screen library. The fields
 * hold state shared across the window's partial class: monitor geometry, hotkey selections,
 * color-profile layout tables and display-mode lists. The constructor binds the window to itself,
 * loads a background for the current DPI and the localized strings, and reads settings from the
 * registry. It then registers a managed callback with the split-screen library, which delivers
 * short strings to Handler_ScreenSplit; that handler sizes and places a WinForms remind form over
 * the chosen region of a monitor. The MCCS and projector callback pairs use the same
 * register-then-start order, but this constructor does not call them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.Windows.Interop;

using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Microsoft.Win32;

using System.Windows.Forms;
using System.Speech.Synthesis;


using System.Drawing;


using System.Web.Script.Serialization;
using System.Web;

using SLAB_HID_DEVICE;
using System.Configuration;
using BelveZa.Alririo_Class;

namespace WelmeTo
{
    public partial class MainWindow : Window, INotifyPropertyChanged
    {

        #region --- Variables ---

        #region --- Variables (Common) ---
        /// <summary>
        /// Helper objects are created as field initializers, so they exist before the constructor
        /// body and InitializeComponent run.
        /// </summary>
        private Alririo_ReadEDID read_EDID_class = new Alririo_ReadEDID();
        private AlririoReadWriteRegistry RW_registry_class = new AlririoReadWriteRegistry();
        private AlririoQueryAllOpenedApp Query_AllOpend_App = new AlririoQueryAllOpenedApp();
        /// <summary>
        /// Tray icon used by SetNotificationInfo to show balloon tips.
        /// </summary>
        private NotifyIcon AlririoNotifyIcon = new NotifyIcon();
        /// <summary>
        /// Start-up flags that begin true for a new window; this file does not read or clear them.
        /// </summary>
        private bool if1stInit = true;
        private bool if1stFocus = true;
        /// <summary>
        /// Starts at 4; the monitor detection in the constructor may change it.
        /// </summary>
        private int num_connected_monitor = 4;
        /// <summary>
        /// Initialized with an empty delegate, so raising PropertyChanged never needs a null check,
        /// even with no subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        /// <summary>
        /// Static lists are shared by every MainWindow instance, and each one is reassigned when a
        /// window is constructed.
        /// </summary>
        public static List<string> ModeLists { get; set; }
        public static List<string> DisplayModeString_Lists { get; set; }
        public static List<string> KeyboardHotkeyLists { get; set; }
        public static List<string> JoystickHotkeyLists { get; set; }
        /// <summary>
        /// Public so XAML bindings can reach it through DataContext, which the constructor sets to
        /// the window itself.
        /// </summary>
        public ObservableCollection<AlririoDisplayMode_List> AlririoAppList_Preset { get; set; }
        private ObservableCollection<AlririoDisplayMode_List> AlririoAppList_Recover = new ObservableCollection<AlririoDisplayMode_List>();
        private Alririo_NamePiped_DXGI namePiped_DXGI = new Alririo_NamePiped_DXGI();
        private Alririo_LowLevel_KB_Hook Alririo_KB_Hotkey = new Alririo_LowLevel_KB_Hook();
        /// <summary>
        /// WinForms forms that sit alongside the WPF window; form1_RemindRegion is the overlay that
        /// Handler_ScreenSplit resizes and moves over a split region.
        /// </summary>
        private Form form1_RemindRegion = new Form();
        private Form form_ShowPreview = new Form();
        /// <summary>
        /// Per-monitor geometry, indexed by the monitor digit in a split-screen message;
        /// Handler_ScreenSplit reads origin (Screen_X, Screen_Y) and size (Screen_Width,
        /// Screen_Height) from the same index. Each array has room for 20 monitors.
        /// </summary>
        private int[] Screen_X = new int[20];
        private int[] Screen_Y = new int[20];
        private int[] Screen_Width = new int[20];
        private int[] Screen_Height = new int[20];
        /// <summary>
        /// Sized to match the per-monitor arrays; Handler_ScreenSplit uses its Length as the bound
        /// of the monitor search loop.
        /// </summary>
        private uint[] ScreenSplit_Partition = new uint[20];
        private System.Windows.Rect[] Screen_Loc = new System.Windows.Rect[20];
        /// <summary>
        /// WinForms labels for on-screen hints; each bool_hint_* array below runs parallel to the
        /// label array of the same length (4 and 25).
        /// </summary>
        private System.Windows.Forms.Label[] hint_text = new System.Windows.Forms.Label[4];
        private System.Windows.Forms.Label[] hint_border = new System.Windows.Forms.Label[25];
        private System.Windows.Forms.Label hint_message = new System.Windows.Forms.Label();
        private bool[] bool_hint_text = new bool[4] { false, false, false, false };
        private bool[] bool_hint_border = new bool[25] { false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false };
        /// <summary>
        /// True while the remind form has been shown by Handler_ScreenSplit; it stops Visible from
        /// being set again on every region message and is cleared when region "0" arrives.
        /// </summary>
        private bool ScreenSplit_remind_is_show = false;
        /// <summary>
        /// Shift offsets for the current message, copied from the per-monitor
        /// Customize_shift_value_* arrays when that monitor uses a customized template, and reset
        /// to 0 otherwise. Each message overwrites them.
        /// </summary>
        private int Remind_shift_value_1 = 0;
        private int Remind_shift_value_2 = 0;
        private int[] Customize_shift_value_1 = new int[20];
        private int[] Customize_shift_value_2 = new int[20];
        /// <summary>
        /// Per-monitor switch for whether the Customize_shift_value_* offsets apply; all entries
        /// start false, so shifts are 0 until set elsewhere.
        /// </summary>
        private bool[] Is_Customize_Template = new bool[20];      
        /// <summary>
        /// Eight button positions in two rows of four: index k and k+4 share almost the same left
        /// value, with top 39 for the first row and 164 for the second.
        /// </summary>
        private double[] location_displaybutton_left = new double[8] { 194.0, 344.0, 497.0, 650.0, 194.0, 345.0, 497.0, 650.0 };
        private double[] location_displaybutton_top = new double[8] { 39.0, 39.0, 39.0, 39.0, 164.0, 164.0, 164.0, 164.0 };
        /// <summary>
        /// Slot positions in the profile layout used for the sRGB and REC.709 entries.
        /// </summary>
        private int sRGB_UI_positon_index = 2, REC709_UI_positon_index = 3;

        public Alririo_MCU_Sensor Sensor_MUC_API = new Alririo_MCU_Sensor();

        /// <summary>
        /// Eleven-entry layout tables, one entry per color-profile row.
        /// </summary>
        private int[] loc_ColorProfile_L = new int[11];
        private int[] loc_ColorProfile_Top = new int[11];
        private int[] loc_ColorProfile_R = new int[11];
        private int[] loc_ColorProfile_Bottom = new int[11];
        private int[] loc_ColorProfile_border_L = new int[11];
        private int[] loc_ColorProfile_border_Top = new int[11];
        private int[] loc_ColorProfile_border_R = new int[11];
        private int[] loc_ColorProfile_border_Bottom = new int[11];
        /// <summary>
        /// For the three User sets, index k gives Bottom = 289 - 27k and border Top = 29 + 27k, so
        /// the rows are 27 pixels apart and each pair sums to 318. For example, k = 0 gives 289 and
        /// 29, and k = 10 gives 19 and 299. The left edges are all 29.
        /// </summary>
        private int[] loc_User1_ColorProfile_L = new int[] { 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29 };
        private int[] loc_User1_ColorProfile_Top = new int[11];
        private int[] loc_User1_ColorProfile_R = new int[11];
        private int[] loc_User1_ColorProfile_Bottom = new int[] { 289, 262, 235, 208, 181, 154, 127, 100, 73, 46, 19 };
        private int[] loc_User1_ColorProfile_border_L = new int[] { 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29 };
        private int[] loc_User1_ColorProfile_border_Top = new int[] { 29, 56, 83, 110, 137, 164, 191, 218, 245, 272, 299 };
        private int[] loc_User1_ColorProfile_border_R = new int[11];
        private int[] loc_User1_ColorProfile_border_Bottom = new int[11];
        /// <summary>
        /// Same values as the User1 tables; the three sets start out identical.
        /// </summary>
        private int[] loc_User2_ColorProfile_L = new int[] { 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29 };
        private int[] loc_User2_ColorProfile_Top = new int[11];
        private int[] loc_User2_ColorProfile_R = new int[11];
        private int[] loc_User2_ColorProfile_Bottom = new int[] { 289, 262, 235, 208, 181, 154, 127, 100, 73, 46, 19 };
        private int[] loc_User2_ColorProfile_border_L = new int[] { 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29 };
        private int[] loc_User2_ColorProfile_border_Top = new int[] { 29, 56, 83, 110, 137, 164, 191, 218, 245, 272, 299 };
        private int[] loc_User2_ColorProfile_border_R = new int[11];
        private int[] loc_User2_ColorProfile_border_Bottom = new int[11];
        private int[] loc_User3_ColorProfile_L = new int[] { 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29 };
        private int[] loc_User3_ColorProfile_Top = new int[11];
        private int[] loc_User3_ColorProfile_R = new int[11];
        private int[] loc_User3_ColorProfile_Bottom = new int[] { 289, 262, 235, 208, 181, 154, 127, 100, 73, 46, 19 };
        private int[] loc_User3_ColorProfile_border_L = new int[] { 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29 };
        private int[] loc_User3_ColorProfile_border_Top = new int[] { 29, 56, 83, 110, 137, 164, 191, 218, 245, 272, 299 };
        private int[] loc_User3_ColorProfile_border_R = new int[11];
        private int[] loc_User3_ColorProfile_border_Bottom = new int[11];

        /// <summary>
        /// One flag per device slot (10); all start false.
        /// </summary>
        private bool[] bool_is_PJT_Device = new bool[10] { false, false, false, false, false, false, false, false, false, false };
        /// <summary>
        /// Starts at 1; holds the last aimpoint color index chosen.
        /// </summary>
        private int previousAimpointColor = 1;

        /// <summary>
        /// Hotkey settings stored as strings: a two-element list for split screen, four rows of two
        /// strings, four two-character codes and three joystick codes. All start at "0"/"00" or
        /// empty.
        /// </summary>
        private List<string> g_hotkey_kb_SplitScreen = new List<string> { "0", "" };
        private string[,] g_hotkey_kb_List = new string[4, 2] { { "0", "" }, { "0", "" }, { "0", "" }, { "0", "" } };
        private string[] g_hotkey_kb_array = new string[] { "00", "00", "00", "00" };
        private string[] g_hotkey_js_array = new string[] { "0", "0", "0" };
       

        /// <summary>
        /// English defaults for hotkey validation messages; SetWarningMessage_Language replaces
        /// each one if the window resources hold a localized text.
        /// </summary>
        private string repeatedHotkeySetting = "* Repeated hotkey setting.";
        private string selectionCantBeNone = "* Selection can't be none.";
        private string textboCantBeEmpty = "* Key can't be empty.";
        /// <summary>
        /// Per-monitor template indexes (20 entries, matching the screen arrays).
        /// </summary>
        private int[] Customize_Ref_template_index = new int[20];
        private int[] pre_ref_template = new int[20];
        /// <summary>
        /// -1 until a real status is read.
        /// </summary>
        private int Cur_Eco_Status = -1;
        /// <summary>
        /// Start values: size 5 and ratio 1.0.
        /// </summary>
        private int CurrSniperSize = 5;
        private float CurrSniperRatio = 1.0f;
        /// <summary>
        /// Evaluated as a field initializer, so the primary-screen DPI is read once, when the
        /// window object is created, before the constructor body runs.
        /// </summary>
        private float PrimaryScreen_DPI = Alririo_GetDPI.GetPrimaryScreenDPI();
        #endregion

        #region --- Variables (MCCS) ---
        /// <summary>
        /// The same delegate type is used for the MCCS, projector and split-screen callbacks:
        /// native code calls it with a string and receives an int.
        /// </summary>
        private delegate int Callback(string AppName);  //delegate is reference type included property
        /// <summary>
        /// Holding the delegate in a field keeps it reachable, so the garbage collector does not
        /// reclaim it while native code still holds the function pointer.
        /// </summary>
        private Callback mInstance = null;

        /// <summary>
        /// Registers the managed callback with the monitor MCCS library; SetAppNameCallback then
        /// starts it, so registration must come first.
        /// </summary>
        [DllImport(@"Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void SetCallback(Callback fn);

        [DllImport(@"Monitor_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void SetAppNameCallback();

        #endregion

        #region --- Variables (Projector) ---
        /// <summary>
        /// Kept in a field for the same reason as mInstance: native code keeps the pointer after
        /// PJT_SetCallback returns.
        /// </summary>
        private Callback PJT_mInstance = null;

        /// <summary>
        /// Projector counterpart of SetCallback/SetAppNameCallback, exported by a separate native
        /// library.
        /// </summary>
        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PJT_SetCallback(Callback fn);

        [DllImport("Projector_MCCS_API.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void PJT_SetAppNameCallback();
        #endregion

        #region --- Variables (ScreenSplit) ---

        /// <summary>
        /// Holds the split-screen delegate for as long as the window lives, because
        /// ScreenSplit_API.dll calls it at any later time.
        /// </summary>
        private Callback ScreenSplit_mInstance = null;

        /// <summary>
        /// Registration must precede ScreenSplit_SetAppNameCallback; the constructor calls them in
        /// that order.
        /// </summary>
        [DllImport(@"ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ScreenSplit_SetCallback(Callback fn);

        [DllImport(@"ScreenSplit_API.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ScreenSplit_SetAppNameCallback();
        #endregion

        #region --- Variables (Setting Page) ---
        /// <summary>
        /// Static, so other code can read it without a window reference;
        /// Get_AppSetting_FromRegistry fills it from the "AutoUSBDisplay" setting.
        /// </summary>
        public static bool Is_Enable_Auto_USB_Display = false;
        #endregion

        #endregion

        #region --- Constructor ---
        /// <summary>
        /// The order matters: DataContext is set before InitializeComponent so XAML bindings
        /// resolve against the window from the start. The localized-string methods read
        /// this.Resources, so they run after InitializeComponent and SetAppLanguage. Each hotkey
        /// list is created right before its *_Language method overwrites its entries by index.
        /// </summary>
        public MainWindow()
        {
            this.DataContext = this;
            InitializeComponent();
            Set_App_DPI();
            Init_SplitScreen();
            SetAppLanguage();

            // ModeLists has 15 entries; DisplayModeString_Lists begins with the same 15 and then
            // adds more names, some of them repeated. Any code that looks up a name here gets its
            // first position, not a later duplicate.
            ModeLists = new List<string> { "Action", "Racing", "Sports", "User", "Standard", "ECO", "Graphics", "Movie", "Default", "AdobeRGB", "sRGB", "REC.709", "HDR", "Reading", "Darkroom" };
            DisplayModeString_Lists = new List<string> { "Action", "Racing", "Sports", "User", "Standard", "ECO", "Graphics", "Movie", "Default", "AdobeRGB", "sRGB", "REC.709", "HDR", "Reading", "Darkroom",
                                                         "Bright", "Presentation", "Standard", "Rec.709", "Movie", "Dark Cinema", "Game Dark", "Game Bright", "Game", "Sports", "Football",
                                                         "User1", "User2", "User3", "User", "Silent", "sRGB", "EcoPro", "Game Auto", "Dark FPS", "Dark Bright", "DCI-P3", "CAD/CAM",
                                                         "Calibration 1", "Calibratoin 2" };
            SetWarningMessage_Language();

            // Must be assigned before SetKeyboardHotkeyLists_Language, which writes into indexes
            // 0-3 of this list.
            KeyboardHotkeyLists = new List<string> { "None", "Ctrl", "Shift", "Alt" };
            SetKeyboardHotkeyLists_Language();

            JoystickHotkeyLists = new List<string> { "None", "A", "B", "X", "Y", "LB", "RB" };
            SetJoystickHotkeyLists_Language();

            SetDisplayMode_Language();

            // Close handlers are attached before hardware detection and callback setup, so they
            // are in place once those services have started.
            Closing += OnClosing;
            Closed += MainWindow_Closed;

            Detect_Current_Monitor_Info();
            init_AppSync();
            // Reads AlwaysOnTop and AutoUSBDisplay and clears the first-launch flag; Topmost takes
            // effect when the window is shown.
            Get_AppSetting_FromRegistry();
            Alririo_Notification_config();

            // Registers the split-screen delegate, then tells the library to start calling it;
            // from then on split-screen messages reach Handler_ScreenSplit.
            AlririoSetCallback_ScreenSplit();
            AlririoStartCallback_ScreenSplit();

            Background_Version_Detect();

            // The pipe server is started first, and DXGI_Event_Callback is then subscribed to its
            // receive event.
            namePiped_DXGI.Init_NamePiped_Server();
            namePiped_DXGI.DXGI_Recieve_event += DXGI_Event_Callback;
        }
        #endregion

        #region --- Method ---

        #region --- Method (App Setting) ---
        /// <summary>
        /// Picks one of four background images by rounding the DPI up to the next step. For
        /// example, 120 gives "125dpi", 150 gives "150dpi", and 175 or 240 gives "200dpi"; anything
        /// up to 100 gives "100dpi".
        /// </summary>
        private void Set_App_DPI()
        {
            double current_dpi = GetDpi();
            string dpi_suffix;
            if (current_dpi <= 100.0)
                dpi_suffix = "100dpi";
            else if (current_dpi <= 125.0)
                dpi_suffix = "125dpi";
            else if (current_dpi <= 150.0)
                dpi_suffix = "150dpi";
            else
                dpi_suffix = "200dpi";

            // Pack URI into the application's own resources; the image named by the suffix must
            // exist under UI/Background or the BitmapImage fails to load.
            this.Background = new ImageBrush(new BitmapImage(new Uri("pack://application:,,,/UI/Background/img_display_widget_bg_" + dpi_suffix + ".png")));
        }

        /// <summary>
        /// Reads settings from the registry through the static AlririoReadWriteRegistry helpers.
        /// The first-launch flag is checked and, if set, cleared, so a later start no longer sees
        /// it. The locals start false, so false is the value in force unless the helper writes
        /// another one through the ref parameter.
        /// </summary>
        private void Get_AppSetting_FromRegistry()
        {
            if (AlririoReadWriteRegistry.AlririoAppSetting_Is1stLaunch_Get_From_Registry())
            {
                AlririoReadWriteRegistry.AlririoAppSetting_Is1stLaunch_Set_to_Registry(false);
            }

            bool is_always_on_top = false;
            AlririoReadWriteRegistry.AlririoAppSetting_Get_from_Registry("AlwaysOnTop", ref is_always_on_top);
            Topmost = is_always_on_top;

            // Writes straight into the static field through ref, so every reader of
            // Is_Enable_Auto_USB_Display sees the registry value after construction.
            AlririoReadWriteRegistry.AlririoAppSetting_Get_from_Registry("AutoUSBDisplay", ref Is_Enable_Auto_USB_Display);
        }

        /// <summary>
        /// Shows a tray balloon with the Info icon; NotifyIcon.ShowBalloonTip takes the timeout in
        /// milliseconds.
        /// </summary>
        public void SetNotificationInfo(int timeout, string appTitle, string information)
        {
            AlririoNotifyIcon.ShowBalloonTip(timeout, appTitle, information, ToolTipIcon.Info);
        }

        /// <summary>
        /// Each message keeps its English default unless the window resources hold a value under
        /// the matching key. A lookup that returns null leaves the field unchanged, so a missing
        /// translation never blanks the text.
        /// </summary>
        private void SetWarningMessage_Language()
        {
            if (this.Resources["Hotkey_CannotEmpty"] != null)
                textboCantBeEmpty = this.Resources["Hotkey_CannotEmpty"].ToString();
            if (this.Resources["Hotkey_RepeatedHotkeySetting"] != null)
                repeatedHotkeySetting = this.Resources["Hotkey_RepeatedHotkeySetting"].ToString();
            if (this.Resources["Hotkey_Selection_CannotNone"] != null)
                selectionCantBeNone = this.Resources["Hotkey_Selection_CannotNone"].ToString();
        }

        /// <summary>
        /// resource_keys[i] maps to KeyboardHotkeyLists[i], so the two orders (None, Ctrl, Shift,
        /// Alt) must stay aligned; a missing key leaves that entry as its English default.
        /// </summary>
        private void SetKeyboardHotkeyLists_Language()
        {
            string[] resource_keys = new string[] { "Keyboard_None", "Keyboard_Ctrl", "Keyboard_Shift", "Keyboard_Alt" };
            for (int i = 0; i < resource_keys.Length; i++)
            {
                if (this.Resources[resource_keys[i]] != null)
                    KeyboardHotkeyLists[i] = this.Resources[resource_keys[i]].ToString();
            }
        }
        #endregion

        #region --- MCCS Method ---
        /// <summary>
        /// Creates the MCCS delegate, stores it in mInstance so it stays alive, and hands it to the
        /// native library; AlririoStartCallback must be called afterwards to begin callbacks.
        /// </summary>
        public void AlririoSetCallback()
        {
            mInstance = new Callback(Handler);
            SetCallback(mInstance);
        }

        public void AlririoStartCallback()
        {
            SetAppNameCallback();
        }

        /// <summary>
        /// Shared by the MCCS and projector registrations; it ignores the application name and
        /// always returns 0 to the native caller.
        /// </summary>
        private int Handler(String AppName)
        {
            return 0;
        }
        #endregion

        #region --- Method (Notify Window OS and Resolution) ---
        /// <summary>
        /// Returns true only when the reported major version is exactly 10; any other major number
        /// gives false.
        /// </summary>
        public bool Detect_CurrentOS() //detect if OS version is Windows 10 or it's not.
        {
            System.Version osVersion = System.Environment.OSVersion.Version;
            if (osVersion.Major == 10) //windows NT 10
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Reads ProductName from HKLM and does a case-sensitive substring test. For example,
        /// "Windows 10 Pro" contains "Windows 10", so IsWindows10 returns true.
        /// </summary>
        public bool IsCurrentOSContains(string name)//return true 系统是xx版本
        {
            string regPath = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
            // OpenSubKey returns null if the key cannot be opened, and GetValue returns null if
            // ProductName is absent. In either case the call chain throws rather than returning
            // false.
            string productName = (string)Registry.LocalMachine.OpenSubKey(regPath).GetValue("ProductName");
            return productName.Contains(name);
        }
        public bool IsWindows8Dot1()//return true 系统是win8.1版本
        {
            return IsCurrentOSContains("Windows 8.1");
        }
        public bool IsWindows10()//return true 系统是win10版本
        {
            return IsCurrentOSContains("Windows 10");
        }


        #endregion

        #region --- Method Projector ---
        /// <summary>
        /// Same pattern as AlririoSetCallback, for the projector library: store the delegate in
        /// PJT_mInstance, register it, then call Alririo_PJT_StartCallback.
        /// </summary>
        public void Alririo_PJT_SetCallback()
        {
            PJT_mInstance = new Callback(Handler);
            PJT_SetCallback(PJT_mInstance);
        }

        public void Alririo_PJT_StartCallback()
        {
            PJT_SetAppNameCallback();
        }
        #endregion

        #region --- Method ScreenSplit ---
        /// <summary>
        /// Registers Handler_ScreenSplit as the native split-screen callback; ScreenSplit_mInstance
        /// keeps the delegate alive.
        /// </summary>
        public void AlririoSetCallback_ScreenSplit()
        {
            ScreenSplit_mInstance = new Callback(Handler_ScreenSplit);
            ScreenSplit_SetCallback(ScreenSplit_mInstance);
        }

        public void AlririoStartCallback_ScreenSplit()
        {
            ScreenSplit_SetAppNameCallback();
        }

        /// <summary>
        /// Decodes a message from the split-screen library: "ESC" closes the preview window;
        /// otherwise a 3- or 4-character code gives monitor digit, template number (one or two
        /// digits) and region digit. Region "0" hides the remind form. Any other region sizes and
        /// positions the form over that part of the chosen monitor. Always returns 0 to the native
        /// caller.
        /// </summary>
        private int Handler_ScreenSplit(String ScreenSplit_parameter)
        {
            string Monitor_Index = null;  //下标0123
            string Template_num = null;   //模板编号
            string ScreenSplit_Index = null;  //区域1，区域二, 区域三 等  0:ESC
            // A null message does nothing and still returns 0.
            if (ScreenSplit_parameter != null)
            {

                if (ScreenSplit_parameter.Equals("ESC"))
                {


                    Close_Preview_Window();

                }
                else if (ScreenSplit_parameter.Equals("HKEY"))
                {



                }
                else
                {
                    // The first and last characters are the monitor and region, and everything
                    // between is the template. For example, "021" gives monitor 0, template 2,
                    // region 1; "1132" gives monitor 1, template 13, region 2.
                    if (ScreenSplit_parameter.Length == 3)
                    {
                        Monitor_Index = ScreenSplit_parameter[0].ToString();
                        Template_num = ScreenSplit_parameter[1].ToString();
                        ScreenSplit_Index = ScreenSplit_parameter[2].ToString();
                    }
                    else if (ScreenSplit_parameter.Length == 4)
                    {
                        Monitor_Index = ScreenSplit_parameter[0].ToString();
                        Template_num = ScreenSplit_parameter[1].ToString() + ScreenSplit_parameter[2].ToString();
                        ScreenSplit_Index = ScreenSplit_parameter[3].ToString();
                    }

                    // For message lengths other than 3 or 4, all three parts stay null. Null
                    // differs from "0", so the form is made visible, but no monitor index matches
                    // in the loop below and its size and position stay as they were.
                    if (ScreenSplit_Index != "0")
                    {
                        if (!ScreenSplit_remind_is_show)
                        {
                            form1_RemindRegion.Visible = true;
                            ScreenSplit_remind_is_show = true;
                        }

                        // Looks for the array index whose decimal string equals the monitor digit.
                        // Because Monitor_Index is a single character, only indexes 0-9 can match.
                        for (int i = 0; i <= ScreenSplit_Partition.Length; i++)
                        {
                            if (i.ToString() == Monitor_Index)
                            {
                                int x_Resolution = Screen_Width[i], y_Resolution = Screen_Height[i], x = Screen_X[i], y = Screen_Y[i];

                                // Shift values come from the monitor's customized template when
                                // its flag is set; otherwise both are 0 and the template splits at
                                // its fixed fractions.
                                if (Is_Customize_Template[i] == true)
                                {
                                    Remind_shift_value_1 = Customize_shift_value_1[i];
                                    Remind_shift_value_2 = Customize_shift_value_2[i];
                                }
                                else
                                {
                                    Remind_shift_value_1 = 0;
                                    Remind_shift_value_2 = 0;
                                }

                                // Template 1 is two side-by-side halves split at width/2 + shift1.
                                // For example, width 1920 with shift1 = 100 gives region 1 with
                                // width 1060 at x, and region 2 with width 860 at x + 860 + 200 =
                                // x + 1060, so the two meet with no gap.
                                if (Template_num == "1")
                                {
                                    if (ScreenSplit_Index == "1")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 + Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y);
                                    }
                                    else if (ScreenSplit_Index == "2")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 - Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + form1_RemindRegion.Width + 2 * Remind_shift_value_1, y); //no gap in 2 screen   
                                    }

                                }
                                else if (Template_num == "2")
                                {
                                    if (ScreenSplit_Index == "1")
                                    {
                                        form1_RemindRegion.Width = x_Resolution;
                                        form1_RemindRegion.Height = y_Resolution / 2 + Remind_shift_value_1;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y);

                                    }
                                    else if (ScreenSplit_Index == "2")
                                    {
                                        form1_RemindRegion.Width = x_Resolution;
                                        form1_RemindRegion.Height = y_Resolution / 2 - Remind_shift_value_1;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y + form1_RemindRegion.Height + 2 * Remind_shift_value_1); //no gap in 2 screen                                    
                                    }
                                }
                                else if (Template_num == "3")
                                {
                                    if (ScreenSplit_Index == "1")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 3 + Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y);
                                    }
                                    else if (ScreenSplit_Index == "2")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 3 - Remind_shift_value_1 + Remind_shift_value_2;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution / 3 + Remind_shift_value_1, y);
                                    }
                                    else if (ScreenSplit_Index == "3")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 3 - Remind_shift_value_2;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution * 2 / 3 + Remind_shift_value_2, y);
                                    }

                                }
                                else if (Template_num == "4")
                                {
                                    if (ScreenSplit_Index == "1")
                                    {
                                        form1_RemindRegion.Width = x_Resolution;
                                        form1_RemindRegion.Height = y_Resolution / 2 + Remind_shift_value_1;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y);

                                    }
                                    else if (ScreenSplit_Index == "2")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 + Remind_shift_value_2;
                                        form1_RemindRegion.Height = y_Resolution / 2 - Remind_shift_value_1;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y + (y_Resolution / 2) + Remind_shift_value_1);
                                    }
                                    else if (ScreenSplit_Index == "3")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 - Remind_shift_value_2;
                                        form1_RemindRegion.Height = y_Resolution / 2 - Remind_shift_value_1;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution / 2 + Remind_shift_value_2, y + y_Resolution / 2 + Remind_shift_value_1);
                                    }
                                }
                                else if (Template_num == "5")
                                {
                                    if (ScreenSplit_Index == "1")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 + Remind_shift_value_2;
                                        form1_RemindRegion.Height = y_Resolution / 2 + Remind_shift_value_1;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y);
                                    }
                                    else if (ScreenSplit_Index == "2")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 - Remind_shift_value_2;
                                        form1_RemindRegion.Height = y_Resolution / 2 + Remind_shift_value_1;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution / 2 + Remind_shift_value_2, y);
                                    }
                                    else if (ScreenSplit_Index == "3")
                                    {
                                        form1_RemindRegion.Width = x_Resolution;
                                        form1_RemindRegion.Height = y_Resolution / 2 - Remind_shift_value_1;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y + y_Resolution / 2 + Remind_shift_value_1);
                                    }
                                }
                                else if (Template_num == "6")
                                {
                                    if (ScreenSplit_Index == "1")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 + Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y);
                                    }
                                    else if (ScreenSplit_Index == "2")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 - Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution / 2 + Remind_shift_value_2;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution / 2 + Remind_shift_value_1, y);
                                    }
                                    else if (ScreenSplit_Index == "3")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 - Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution / 2 - Remind_shift_value_2;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution / 2 + Remind_shift_value_1, y + y_Resolution / 2 + Remind_shift_value_2);
                                    }
                                }
                                else if (Template_num == "7")
                                {
                                    if (ScreenSplit_Index == "1")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 + Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution / 2 + Remind_shift_value_2;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y);
                                    }
                                    else if (ScreenSplit_Index == "2")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 + Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution / 2 - Remind_shift_value_2;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y + y_Resolution / 2 + Remind_shift_value_2);
                                    }
                                    else if (ScreenSplit_Index == "3")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 - Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution / 2 + Remind_shift_value_1, y);
                                    }

                                }
                                else if (Template_num == "8")
                                {
                                    if (ScreenSplit_Index == "1")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 + Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution / 2 + Remind_shift_value_2;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y);
                                    }
                                    else if (ScreenSplit_Index == "2")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 + Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution / 2 - Remind_shift_value_2;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y + y_Resolution / 2 + Remind_shift_value_2);
                                    }
                                    else if (ScreenSplit_Index == "3")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 - Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution / 2 + Remind_shift_value_2;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution / 2 + Remind_shift_value_1, y);
                                    }
                                    else if (ScreenSplit_Index == "4")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 2 - Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution / 2 - Remind_shift_value_2;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution / 2 + Remind_shift_value_1, y + y_Resolution / 2 + Remind_shift_value_2);
                                    }
                                }
                                else if (Template_num == "9")
                                {
                                    if (ScreenSplit_Index == "1")
                                    {
                                        form1_RemindRegion.Width = x_Resolution * 2 / 3 + Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y);
                                    }
                                    else if (ScreenSplit_Index == "2")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 3 - Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution * 2 / 3 + Remind_shift_value_1, y);
                                    }
                                }
                                else if (Template_num == "10")
                                {
                                    if (ScreenSplit_Index == "1")
                                    {
                                        form1_RemindRegion.Width = x_Resolution / 3 + Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y);
                                    }
                                    else if (ScreenSplit_Index == "2")
                                    {
                                        form1_RemindRegion.Width = x_Resolution * 2 / 3 - Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution / 3 + Remind_shift_value_1, y);
                                    }
                                }
                                else if (Template_num == "11")
                                {
                                    if (ScreenSplit_Index == "1")
                                    {
                                        form1_RemindRegion.Width = x_Resolution * 16 / 21;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y);
                                    }
                                    else
                                    {
                                        form1_RemindRegion.Width = x_Resolution * 5 / 21;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution * 16 / 21, y);
                                    }
                                }
                                else if (Template_num == "12")
                                {
                                    if (ScreenSplit_Index == "1")
                                    {
                                        form1_RemindRegion.Width = x_Resolution * 16 / 21;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y);
                                    }
                                    else
                                    {
                                        form1_RemindRegion.Width = x_Resolution * 5 / 21;
                                        form1_RemindRegion.Height = y_Resolution / 2;
                                        ScreenSplit_Remind_Form_initial();
                                        // The location changes only for regions "2" and "3"; any
                                        // other region keeps the new size at the form's previous
                                        // location.
                                        if (ScreenSplit_Index == "2")
                                        {
                                            form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution * 16 / 21, y);
                                        }
                                        else if (ScreenSplit_Index == "3")
                                        {
                                            form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution * 16 / 21, y + form1_RemindRegion.Height);
                                        }
                                    }
                                }
                                else if (Template_num == "13")
                                {
                                    if (ScreenSplit_Index == "1")
                                    {
                                        form1_RemindRegion.Width = x_Resolution * 16 / 21 + Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x, y);
                                    }
                                    else if (ScreenSplit_Index == "2")
                                    {
                                        form1_RemindRegion.Width = x_Resolution * 5 / 21 - Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution * 5 / 16 + Remind_shift_value_2;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution * 16 / 21 + Remind_shift_value_1, y);

                                    }
                                    else if (ScreenSplit_Index == "3")
                                    {
                                        form1_RemindRegion.Width = x_Resolution * 5 / 21 - Remind_shift_value_1;
                                        form1_RemindRegion.Height = y_Resolution * 11 / 16 - Remind_shift_value_2;
                                        ScreenSplit_Remind_Form_initial();
                                        form1_RemindRegion.Location = new System.Drawing.Point(x + x_Resolution * 16 / 21 + Remind_shift_value_1, y + y_Resolution * 5 / 16 + Remind_shift_value_2);
                                    }
                                }

                            }
                        }

                    }
                    else
                    {
                        // Region "0" hides the form only if it is currently visible, but the shown
                        // flag is cleared in either case, so the next region message makes the
                        // form visible again.
                        if (form1_RemindRegion.Visible)
                        {
                            Close_RemindWindow();
                        }
                        ScreenSplit_remind_is_show = false;

                    }
                }



            }

            return 0;
        }

        /// <summary>
        /// The callback may arrive on a thread other than the one that owns the WinForms form.
        /// InvokeRequired detects this, and Invoke then runs the hide on the form's own thread and
        /// waits for it to finish. On the owning thread the property is set directly.
        /// </summary>
        private void Close_RemindWindow()
        {
            if (form1_RemindRegion.InvokeRequired)
            {
                Action safeWrite = delegate { form1_RemindRegion.Visible = false; };
                form1_RemindRegion.Invoke(safeWrite);
            }
            else
                form1_RemindRegion.Visible = false;
        }
        #endregion

        #endregion
    }
}
