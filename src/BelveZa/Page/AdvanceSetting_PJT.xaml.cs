/*
 * Reads a projector's picture, audio, eco and 3D settings through the AlririoMCCS_Projector_API
 * calls, shows them in sliders, radio buttons and combo boxes, and writes each change straight
 * back to the device. The constructor reads the display mode on the UI thread, then starts a
 * BackgroundWorker that fills the shared static QueryUIProfile with one paced query per setting.
 * When the worker finishes, SetUI_Status copies that profile into the controls under IsQueryMode,
 * records each shown value in a restore_ field, and unlocks OK and Cancel. Control handlers send
 * values only while IsQueryMode is false, and LumiSense, Bluelight Shield, ECO and 3D choices grey
 * out or re-enable groups of colour controls. Cancel, Back and Factory Reset put the restore_
 * values back into the controls so that their handlers resend them, while separate static methods
 * export the device's current values to an XML profile and import such a profile with fixed pauses
 * between writes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BelveZa.Alririo_Class;
using WelmeTo;
using System.Xml;
using System.Windows.Navigation;
using System.ComponentModel;
using System.Windows.Threading;
using System.Threading;

namespace BelveZa.Page
{
    /// <summary>
    /// AdvanceSetting_PJT.xaml 的互動邏輯
    /// </summary>
    public partial class AdvanceSetting_PJT : System.Windows.Controls.Page
    {
        public static Boolean PJT_3D_function_is_enable = false;

        /// <summary>
        /// Milliseconds that the OK, Cancel, Back and Factory Reset handlers block the UI thread
        /// after their own work, before they navigate away or return.
        /// </summary>
        public static int DelayTime_of_SetMode = 250;
        /// <summary>
        /// Pause in milliseconds before each write in Import_Projector_Profile. There are 26 such
        /// pauses, so an import always waits 26 × 300 = 7800 ms, even when the file holds only a
        /// few items.
        /// </summary>
        public static int DelayTime_of_SetEachItem = 300;
        /// <summary>
        /// Pause in milliseconds before each read of the background query. A full query makes 27
        /// paced reads, 7 in the worker itself and 20 in queryMCCS_forUI_adv_part, so it sleeps 27
        /// × 200 = 5400 ms in total.
        /// </summary>
        public static int DelayTime_of_GetEachItem = 200;
        public static int DelayTime_of_RGBGain = 100;
        /// <summary>
        /// Static field initializers run in text order, so this copies 200 from
        /// DelayTime_of_GetEachItem once, when the type is first used. A later change to
        /// DelayTime_of_GetEachItem does not reach the export pacing.
        /// </summary>
        public static int DelayTime_of_GetEachItem_forExport = (AdvanceSetting_PJT.DelayTime_of_GetEachItem);
        /// <summary>
        /// Display names for the seven 3D formats. The combo box index is the format code sent to
        /// the device (0..6), so entries may be renamed but must keep their positions. The
        /// constructor creates a fresh list, and SetUI_Status overwrites entries in place with
        /// localized resource text.
        /// </summary>
        public static List<string> PJT_3Dformat_Lists { get; set; }

        /// <summary>
        /// The page works with the first window of the application. The as-cast yields null if that
        /// window is not a MainWindow, and the later reads of new_UserMode and frame_main_page
        /// would then throw.
        /// </summary>
        private MainWindow Form = Application.Current.Windows[0] as MainWindow;
        /// <summary>
        /// Out values shared by every query on this page, from the background worker as well as
        /// from UI-thread handlers. Each API call overwrites them, so a value has to be read right
        /// after its own call.
        /// </summary>
        private UInt32 MCCS_Min_Val, MCCS_Max_Val, MCCS_Cur_Val;
        /// <summary>
        /// Holds the result of the latest API call. Nearly every call overwrites it, and each
        /// reader looks at it only straight after the call that set it.
        /// </summary>
        private Boolean MCCS_Supported = false;
        /// <summary>
        /// True while SetUI_Status pushes device values into the controls. The slider, radio and
        /// gamma handlers test it so that filling the controls does not send the same values back
        /// to the projector.
        /// </summary>
        private Boolean IsQueryMode = false;

        /// <summary>
        /// Display mode read by the constructor; it chooses the label text in
        /// SetTargerDisplayMode_Language. Because the field is static, every instance of the page
        /// shares it.
        /// </summary>
        private static int restore_DisplayMode = -1; //For Pop Window Restore 
        /// <summary>
        /// Values read by QueryMCCS_for_ExportXML for the export. A -1 marks an item whose query
        /// failed, and Export_Projector_Profile leaves that element out of the file. The hue fields
        /// hold the raw device value until the export subtracts 100 from them.
        /// </summary>
        private static int Current_Brightness = -1; //For Export profile 
        private static int Current_Contrast = -1;
        private static int Current_Rgain = -1;
        private static int Current_Ggain = -1;
        private static int Current_Bgain = -1;
        private static int Current_R_Sat = -1;
        private static int Current_G_Sat = -1;
        private static int Current_B_Sat = -1;
        private static int Current_C_Sat = -1;
        private static int Current_Y_Sat = -1;
        private static int Current_M_Sat = -1;
        private static int Current_SPKVol = -1;
        private static int Current_R_Hue = -1;
        private static int Current_G_Hue = -1;
        private static int Current_B_Hue = -1;
        private static int Current_C_Hue = -1;
        private static int Current_Y_Hue = -1;
        private static int Current_M_Hue = -1;
        private static int Current_Saturation = -1;
        private static int Current_LumiSense = -1;
        private static int Current_BluelightShield = -1;
        private static int Current_Gamma = -1;
        private static int Current_ECO = -1;
        /// <summary>
        /// Written as PJT3DFUNCTION and PJT3DFORMAT; the format is read and written even when the
        /// function is 0.
        /// </summary>
        private static int Current_3D_function = -1;
        private static int Current_3D_format = -1;
        /// <summary>
        /// Colour profile code, read only for the export. SetUI_Status does not show it; Import
        /// sends the file's COLORPROFILE before any other item.
        /// </summary>
        private static int Current_ColorProfile = -1;
        /// <summary>
        /// Profile parsed from the last imported file. Import_Projector_Profile replaces it with a
        /// fresh instance each time, so flags from an earlier file do not carry over.
        /// </summary>
        private static AlririoProfile ImportProfile = new AlririoProfile();
        /// <summary>
        /// Device snapshot filled by the background worker and read by SetUI_Status, the
        /// colour-lock handlers and Reback_monitor_setting. It is static, so its IsSupport flags
        /// survive from one opening of the page to the next until a query sets them again.
        /// </summary>
        private static AlririoProfile QueryUIProfile = new AlririoProfile();

        /// <summary>
        /// One setting, with its value as the device or file gives it, whether it was read or found
        /// (IsSupport), and, for the model name only, its text in Item.
        /// </summary>
        public class AlririoProfileInfo
        {
            /// <summary>
            /// Text of the setting; only ModelName fills it, from the MODELNAME element of an
            /// imported file.
            /// </summary>
            public String Item;
            public UInt32 value;
            /// <summary>
            /// For the device snapshot, true when the last read succeeded; for an import, true when
            /// the file held the element. Every section of SetUI_Status, Reback and the import
            /// writes tests it before using value.
            /// </summary>
            public Boolean IsSupport;
        }


        /// <summary>
        /// Set of every setting the page knows. Each field gets its own instance, so the flags are
        /// independent; a new instance starts with every value 0 and every IsSupport false.
        /// </summary>
        public class AlririoProfile
        {
            public AlririoProfileInfo ModelName = new AlririoProfileInfo();
            public AlririoProfileInfo Brightness = new AlririoProfileInfo();

            public AlririoProfileInfo Contrast = new AlririoProfileInfo();
            public AlririoProfileInfo Rgain = new AlririoProfileInfo(), Ggain = new AlririoProfileInfo(), Bgain = new AlririoProfileInfo();
            public AlririoProfileInfo R_sat = new AlririoProfileInfo(), G_sat = new AlririoProfileInfo(), B_sat = new AlririoProfileInfo(), C_sat = new AlririoProfileInfo(), Y_sat = new AlririoProfileInfo(), M_sat = new AlririoProfileInfo();
            public AlririoProfileInfo SPK_Vol = new AlririoProfileInfo();
            /// <summary>
            /// Hue values here are in device form, offset by +100: the sliders show value - 100,
            /// and the import adds 100 to the file's signed number.
            /// </summary>
            public AlririoProfileInfo R_hue = new AlririoProfileInfo(), G_hue = new AlririoProfileInfo(), B_hue = new AlririoProfileInfo(), C_hue = new AlririoProfileInfo(), Y_hue = new AlririoProfileInfo(), M_hue = new AlririoProfileInfo();
            public AlririoProfileInfo Saturation = new AlririoProfileInfo();
            /// <summary>
            /// Filled first by the constructor and then again by queryMCCS_forUI_adv_part. The
            /// LumiSense, Bluelight Shield and 3D handlers compare it with 6, 7 and 8 to decide
            /// whether the colour controls may be unlocked.
            /// </summary>
            public AlririoProfileInfo DisplayMode = new AlririoProfileInfo();
            public AlririoProfileInfo LumiSense = new AlririoProfileInfo();
            public AlririoProfileInfo BlueLightShield = new AlririoProfileInfo();
            public AlririoProfileInfo Gamma = new AlririoProfileInfo();
            public AlririoProfileInfo ECO = new AlririoProfileInfo();

            public AlririoProfileInfo PJT_3D_function = new AlririoProfileInfo();
            public AlririoProfileInfo PJT_3D_format = new AlririoProfileInfo();
            public AlririoProfileInfo ColorProfile = new AlririoProfileInfo();
        }

        /// <summary>
        /// Size of the gamma support bitmap and of Gamma_Total_List. The import also passes this
        /// constant, 10, as the number base to Convert, where it means decimal parsing.
        /// </summary>
        private const int Max_Support_Gamma_num = 10;
        /// <summary>
        /// Entry i is 1 when bit i of the device's gamma support mask is set.
        /// Alririo_Query_PJT_SupportGamma fills it; if that query fails on a new page, all entries
        /// stay 0.
        /// </summary>
        private int[] Alririo_Gamma_supprt_list = new int[Max_Support_Gamma_num]; //20160221 for new EDID
        /// <summary>
        /// The position in this array is the gamma code the device uses:
        /// combobox_Gamma_SelectionChanged maps each text to its index ("1.3" to 0 through "2.4" to
        /// 9), and SetUI_Status selects Gamma_Total_List[code]. Keep this order and spelling,
        /// because the combo box holds these exact strings and the handler compares them as text.
        /// </summary>
        private string[] Gamma_Total_List = new string[] { "1.3", "1.8", "2.0", "2.2", "2.2 S-Curve", "2.2 B.E.1", "2.2 B.E.2", "2.2 W.E.", "2.2 C.E.", "2.4" };
        /// <summary>
        /// Runs background_QuerryMCCSforUI_working off the UI thread; its completion event brings
        /// control back to the UI thread, where SetUI_Status fills the controls.
        /// </summary>
        private BackgroundWorker background_QuerryMCCSforUI = new BackgroundWorker();

        private const int Max_Support_3D_function_num = 3;
        /// <summary>
        /// Entry i is 1 when bit i of the 3D support mask is set. Entry 0 enables the DLP3D120
        /// button, entry 1 the VESA button and entry 2 the DLPLink button.
        /// </summary>
        private int[] Alririo_3D_function_supprt_list = new int[Max_Support_3D_function_num]; //20160221 for new EDID
        /// <summary>
        /// Copied by default_3Dfunction_setting; the index of each name is its 3D format code.
        /// </summary>
        private string[] PJT_3Dformat_Total_List = new string[] { "Auto", "Frame Packing", "Side by Side Half", "Side by Side Full", "Top and Bottom", "Frame Sequencial", "Field Sequencial" };

        /// <summary>
        /// Number of bits decoded from the display mode support mask in
        /// Alririo_Query_PJT_Support_EcoPro_Mode.
        /// </summary>
        private const int Max_PJT_Support_Display_mode = 16;
        /// <summary>
        /// Null until Alririo_Query_PJT_Support_EcoPro_Mode runs; that method allocates a new array
        /// on every call.
        /// </summary>
        private int[] Alririo_PJT_DisplayMode_supprt_list_HighByte;

        /// <summary>
        /// Values shown when the query finished, which Reback_monitor_setting puts back. A -1 means
        /// the item was not supported at that time; the hue fields already hold the slider form,
        /// device value - 100.
        /// </summary>
        private int restore_Brightness = -1;
        private int restore_Contrast = -1;
        private int restore_Rgain = -1;
        private int restore_Ggain = -1;
        private int restore_Bgain = -1;
        private int restore_R_Sat = -1;
        private int restore_G_Sat = -1;
        private int restore_B_Sat = -1;
        private int restore_C_Sat = -1;
        private int restore_Y_Sat = -1;
        private int restore_M_Sat = -1;
        private int restore_SPKVol = -1;
        private int restore_R_Hue = -1;
        private int restore_G_Hue = -1;
        private int restore_B_Hue = -1;
        private int restore_C_Hue = -1;
        private int restore_Y_Hue = -1;
        private int restore_M_Hue = -1;
        private int restore_Saturation = -1;
        private int restore_LumiSense = -1;
        private int restore_BluelightShield = -1;
        private int restore_Gamma = -1;
        private int restore_ECO = -1;
        /// <summary>
        /// Restored separately: the 3D mode buttons from restore_3D_function, and the format combo
        /// box from restore_3D_format, which SetUI_Status fills only when 3D is on.
        /// </summary>
        private int restore_3D_function = -1;
        private int restore_3D_format = -1;

        /// <summary>
        /// Chooses how many colour items disable_color_function and the _UI methods lock. Type 1
        /// covers brightness, contrast, gamma and saturation, plus the ECO flag in the profile;
        /// type 2 adds the RGB gains and the six hues and six saturations.
        /// </summary>
        private const int color_function_type1 = 1;
        private const int color_function_type2 = 2;

        public AdvanceSetting_PJT()
        {
            // Builds the controls from XAML. The slider handlers guard against labels that are
            // still null because Value changes can arrive during this call.
            InitializeComponent();
            // This has to come before any Resources[...] lookup below;
            // SetTargerDisplayMode_Language and SetUI_Status read their localized text through
            // these merged dictionaries.
            Resources.MergedDictionaries.Add(MainWindow.ResourceDic);
            // The waiting image and mask stay up, and OK and Cancel stay greyed, until
            // background_QuerryMCCSforUI_WorkerCompleted has filled the controls and the restore_
            // values.
            image_waiting_gif_Alririo.IsEnabled = true;
            image_waiting_gif_Alririo.Visibility = System.Windows.Visibility.Visible;
            UI_mask.Visibility = System.Windows.Visibility.Visible;
            button_OK.IsEnabled = false;
            button_Cancel.IsEnabled = false;
            button_OK.Opacity = 0.3;
            button_Cancel.Opacity = 0.3;

            // DoWork runs on a thread-pool thread; RunWorkerCompleted is raised back on the UI
            // thread because the worker is started from it.
            background_QuerryMCCSforUI.DoWork += new DoWorkEventHandler(background_QuerryMCCSforUI_working);
            background_QuerryMCCSforUI.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_QuerryMCCSforUI_WorkerCompleted);
            // Without this setting, CancelAsync in button_BackToGameView_Click would throw an
            // InvalidOperationException.
            background_QuerryMCCSforUI.WorkerSupportsCancellation = true;

            // A synchronous read on the UI thread: the page stays blocked for the call plus
            // MainWindow.QueryDisplayMode_DelayTime before the worker even starts.
            QueryUIProfile.DisplayMode.IsSupport = AlririoMCCS_Projector_API.Projector_GET_DisplayMode(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            Thread.Sleep(MainWindow.QueryDisplayMode_DelayTime);
            // The value is copied even when the read reports failure, so the mode is then whatever
            // the API left in MCCS_Cur_Val, which is 0 on a new page if nothing was written.
            QueryUIProfile.DisplayMode.value = MCCS_Cur_Val;

            // Kept in the static field so that the label below shows the mode read at opening; the
            // worker's later reread does not change it.
            restore_DisplayMode = (int)QueryUIProfile.DisplayMode.value;

            // default_gamma_setting also queries the gamma support mask, so the combo box items
            // exist before SetUI_Status selects one of them by its text.
            List<string> new_Gamma_list = default_gamma_setting();
            combobox_Gamma.ItemsSource = new_Gamma_list;
            // A new list for each page. SetUI_Status replaces its entries with resource text when
            // 3D is supported, and combobox_3Dformat is bound to it there.
            PJT_3Dformat_Lists = new List<string> { "Auto", "Frame Packing", "Side by side Half", "Side by side Full", "Top and Bottom", "Frame Sequential", "Field Senquential" };
            SetTargerDisplayMode_Language();
            // RunWorkerAsync throws while the worker is busy. A newly created worker is never
            // busy, so here the query always starts.
            if (!background_QuerryMCCSforUI.IsBusy)
            {
                background_QuerryMCCSforUI.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Puts the localized name of restore_DisplayMode into label_ApplyDisplayMode. Codes 0..16
        /// and 18..20 each have a resource key, and any other code clears the label. When the key
        /// for a known code is missing from the resources, the label keeps its previous content
        /// instead of being cleared.
        /// </summary>
        private void SetTargerDisplayMode_Language()
        {
            // Each branch checks the key for null before calling ToString, so a missing resource
            // leaves the label as it was instead of throwing.
            if (restore_DisplayMode == 0)
            {
                if (Resources["Target_PJT_DisplayMode_Standard"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_Standard"].ToString();
                }
            }
            else if (restore_DisplayMode == 1)
            {
                if (Resources["Target_PJT_DisplayMode_REC709"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_REC709"].ToString();
                }
            }
            else if (restore_DisplayMode == 2)
            {
                if (Resources["Target_PJT_DisplayMode_Movie"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_Movie"].ToString();
                }
            }
            else if (restore_DisplayMode == 3)
            {
                if (Resources["Target_PJT_DisplayMode_GameDark"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_GameDark"].ToString();
                }
            }
            else if (restore_DisplayMode == 4)
            {
                if (Resources["Target_PJT_DisplayMode_GameBright"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_GameBright"].ToString();
                }
            }
            else if (restore_DisplayMode == 5)
            {
                if (Resources["Target_PJT_DisplayMode_Football"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_Football"].ToString();
                }
            }
            else if (restore_DisplayMode == 6)
            {
                if (Resources["Target_PJT_DisplayMode_User1"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_User1"].ToString();
                }
            }
            else if (restore_DisplayMode == 7)
            {
                if (Resources["Target_PJT_DisplayMode_User2"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_User2"].ToString();
                }
            }
            else if (restore_DisplayMode == 8)
            {
                if (Resources["Target_PJT_DisplayMode_User3"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_User3"].ToString();
                }
            }
            else if (restore_DisplayMode == 9)
            {
                if (Resources["Target_PJT_DisplayMode_DarkCinema"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_DarkCinema"].ToString();
                }
            }
            else if (restore_DisplayMode == 10)
            {
                if (Resources["Target_PJT_DisplayMode_Game"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_Game"].ToString();
                }
            }
            else if (restore_DisplayMode == 11)
            {
                if (Resources["Target_PJT_DisplayMode_Sports"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_Sports"].ToString();
                }
            }
            else if (restore_DisplayMode == 12)
            {
                if (Resources["Target_PJT_DisplayMode_Silent"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_Silent"].ToString();
                }
            }
            else if (restore_DisplayMode == 13)
            {
                if (Resources["Target_PJT_DisplayMode_User"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_User"].ToString();
                }
            }
            else if (restore_DisplayMode == 14)
            {

                if (Resources["Target_PJT_DisplayMode_Bright"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_Bright"].ToString();
                }
            }
            else if (restore_DisplayMode == 15)
            {
                if (Resources["Target_PJT_DisplayMode_Presentation"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_Presentation"].ToString();
                }
            }
            else if (restore_DisplayMode == 16)
            {
                if (Resources["Target_PJT_DisplayMode_sRGB"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_sRGB"].ToString();
                }
            }
            else if (restore_DisplayMode == 18)
            {
                if (Resources["Target_PJT_DisplayMode_GameAuto"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_GameAuto"].ToString();
                }
            }
            else if (restore_DisplayMode == 19)
            {
                if (Resources["Target_PJT_DisplayMode_DarkFPS"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_DarkFPS"].ToString();
                }
            }
            else if (restore_DisplayMode == 20)
            {
                if (Resources["Target_PJT_DisplayMode_BrightFPS"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["Target_PJT_DisplayMode_BrightFPS"].ToString();
                }
            }
            else
            {
                // Reached for 17, for -1 and for any code above 20.
                label_ApplyDisplayMode.Content = null;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it only fills QueryUIProfile and must not touch
        /// controls. Each item is read after a DelayTime_of_GetEachItem pause. When a read fails,
        /// the item keeps its old value, but its IsSupport flag is always overwritten with the
        /// result of the read.
        /// </summary>
        private void background_QuerryMCCSforUI_working(object sender, DoWorkEventArgs e)
        {

            // Cancellation is checked only here, before the first read. A CancelAsync made during
            // the reads lets the whole sequence run to its end.
            if (background_QuerryMCCSforUI.CancellationPending == true)
            {
                // Setting e.Cancel makes RunWorkerCompleted report Cancelled; the completed
                // handler does not look at that flag.
                e.Cancel = true;
                return;
            }


            DateTime mStart_time = System.DateTime.Now;

            // LumiSense and Bluelight Shield are read first; SetUI_Status later uses them to lock
            // the colour controls.
            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//LumiSense
            QueryUIProfile.LumiSense.IsSupport = AlririoMCCS_Projector_API.Projector_GET_LumiSense(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            if (QueryUIProfile.LumiSense.IsSupport == true)
            {
                QueryUIProfile.LumiSense.value = MCCS_Cur_Val;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//BlueLight_Shield
            QueryUIProfile.BlueLightShield.IsSupport = AlririoMCCS_Projector_API.Projector_GET_BlueLightShield(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            if (QueryUIProfile.BlueLightShield.IsSupport == true)
            {
                QueryUIProfile.BlueLightShield.value = MCCS_Cur_Val;
            }


            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);
            // Volume needs no user mode, so it is read in every display mode, unlike the colour
            // items further down.
            QueryUIProfile.SPK_Vol.IsSupport = AlririoMCCS_Projector_API.Projector_GET_SPK_Volume(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.SPK_Vol.IsSupport == true)
            {
                QueryUIProfile.SPK_Vol.value = MCCS_Cur_Val;
            }


            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);
            QueryUIProfile.ECO.IsSupport = AlririoMCCS_Projector_API.Projector_GET_ECO(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            if (QueryUIProfile.ECO.IsSupport == true)
            {
                QueryUIProfile.ECO.value = MCCS_Cur_Val;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);
            // The 3D function and format are read even when 3D is off; SetUI_Status uses the
            // format only when the function is not 0.
            QueryUIProfile.PJT_3D_function.IsSupport = AlririoMCCS_Projector_API.Projector_GET_3D_function(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.PJT_3D_function.IsSupport == true)
            {
                QueryUIProfile.PJT_3D_function.value = MCCS_Cur_Val;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);
            QueryUIProfile.PJT_3D_format.IsSupport = AlririoMCCS_Projector_API.Projector_GET_3D_format(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            if (QueryUIProfile.PJT_3D_format.IsSupport == true)
            {
                QueryUIProfile.PJT_3D_format.value = MCCS_Cur_Val;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);
            // The display mode is read again here to choose the path below. The result goes to
            // MCCS_Supported, which is not checked: the branch reads MCCS_Cur_Val either way.
            MCCS_Supported = AlririoMCCS_Projector_API.Projector_GET_DisplayMode(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            // With new_UserMode set, the colour items are read only in modes 6, 7 and 8, and in
            // every other mode their flags are cleared so that SetUI_Status greys them. Without
            // new_UserMode, every item is read in any mode.
            if (Form.new_UserMode)
            {
                if (MCCS_Cur_Val == 6 || MCCS_Cur_Val == 7 || MCCS_Cur_Val == 8)//User 1, User2, user 3
                {
                    // In a user mode, the twenty picture items are read, which adds 4000 ms of
                    // pauses.
                    queryMCCS_forUI_adv_part();

                }
                else
                {
                    // Gamma, DisplayMode and ECO are not in this list. Gamma keeps whatever flag
                    // the static profile already held, for example from an earlier opening of the
                    // page.
                    QueryUIProfile.Brightness.IsSupport = false;
                    QueryUIProfile.Contrast.IsSupport = false;
                    QueryUIProfile.Saturation.IsSupport = false;
                    QueryUIProfile.Rgain.IsSupport = false;
                    QueryUIProfile.Ggain.IsSupport = false;
                    QueryUIProfile.Bgain.IsSupport = false;
                    QueryUIProfile.R_hue.IsSupport = false;
                    QueryUIProfile.G_hue.IsSupport = false;
                    QueryUIProfile.B_hue.IsSupport = false;
                    QueryUIProfile.C_hue.IsSupport = false;
                    QueryUIProfile.Y_hue.IsSupport = false;
                    QueryUIProfile.M_hue.IsSupport = false;
                    QueryUIProfile.R_sat.IsSupport = false;
                    QueryUIProfile.G_sat.IsSupport = false;
                    QueryUIProfile.B_sat.IsSupport = false;
                    QueryUIProfile.C_sat.IsSupport = false;
                    QueryUIProfile.Y_sat.IsSupport = false;
                    QueryUIProfile.M_sat.IsSupport = false;
                }

            }
            else
            {
                queryMCCS_forUI_adv_part();
            }

            String time_diff = (System.DateTime.Now - mStart_time).TotalMilliseconds.ToString();
        }

        /// <summary>
        /// Reads twenty picture items in a fixed order, each after a 200 ms pause (4000 ms in
        /// total), and stores the current value and support flag of each in QueryUIProfile.
        /// </summary>
        private void queryMCCS_forUI_adv_part()
        {
            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//Brightness
            // Brightness, contrast and the three gains come from calls that also return a minimum
            // and a maximum. Only the current value is kept; MCCS_Min_Val and MCCS_Max_Val are
            // overwritten by the next call.
            QueryUIProfile.Brightness.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Brightness(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);
            if (QueryUIProfile.Brightness.IsSupport == true)
            {
                QueryUIProfile.Brightness.value = MCCS_Cur_Val;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//contrast
            QueryUIProfile.Contrast.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Contrast(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);
            if (QueryUIProfile.Contrast.IsSupport == true)
            {
                QueryUIProfile.Contrast.value = MCCS_Cur_Val;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//saturation
            QueryUIProfile.Saturation.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Saturation(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            if (QueryUIProfile.Saturation.IsSupport == true)
            {
                QueryUIProfile.Saturation.value = MCCS_Cur_Val;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//displaymode
            // DisplayMode is read again here and replaces the value the constructor stored.
            // restore_DisplayMode and the label still show the constructor's reading.
            QueryUIProfile.DisplayMode.IsSupport = AlririoMCCS_Projector_API.Projector_GET_DisplayMode(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            if (QueryUIProfile.DisplayMode.IsSupport == true)
            {
                QueryUIProfile.DisplayMode.value = MCCS_Cur_Val;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//gamma
            // The gamma value is the code 0..9 that SetUI_Status uses as an index into
            // Gamma_Total_List.
            QueryUIProfile.Gamma.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Gamma(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            if (QueryUIProfile.Gamma.IsSupport == true)
            {
                QueryUIProfile.Gamma.value = MCCS_Cur_Val;
            }


            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//R gain
            QueryUIProfile.Rgain.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Rgain(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.Rgain.IsSupport == true)
            {
                QueryUIProfile.Rgain.value = MCCS_Cur_Val;
            }


            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//G gain
            QueryUIProfile.Ggain.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Ggain(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.Ggain.IsSupport == true)
            {
                QueryUIProfile.Ggain.value = MCCS_Cur_Val;
            }


            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//B gain
            QueryUIProfile.Bgain.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Bgain(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.Bgain.IsSupport == true)
            {
                QueryUIProfile.Bgain.value = MCCS_Cur_Val;
            }


            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//R Saturation
            // The six saturations are stored as the device gives them; the sliders use them with
            // no offset.
            QueryUIProfile.R_sat.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Sat_R(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.R_sat.IsSupport == true)
            {
                QueryUIProfile.R_sat.value = MCCS_Cur_Val;
            }


            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//G Saturation
            QueryUIProfile.G_sat.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Sat_G(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.G_sat.IsSupport == true)
            {
                QueryUIProfile.G_sat.value = MCCS_Cur_Val;
            }


            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//B Saturation
            QueryUIProfile.B_sat.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Sat_B(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.B_sat.IsSupport == true)
            {
                QueryUIProfile.B_sat.value = MCCS_Cur_Val;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//C Saturation
            QueryUIProfile.C_sat.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Sat_C(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.C_sat.IsSupport == true)
            {
                QueryUIProfile.C_sat.value = MCCS_Cur_Val;
            }


            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//Y Saturation
            QueryUIProfile.Y_sat.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Sat_Y(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.Y_sat.IsSupport == true)
            {
                QueryUIProfile.Y_sat.value = MCCS_Cur_Val;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//M Saturation
            QueryUIProfile.M_sat.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Sat_M(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.M_sat.IsSupport == true)
            {
                QueryUIProfile.M_sat.value = MCCS_Cur_Val;
            }

            // The hues are stored raw, and SetUI_Status subtracts 100 for the slider, so a device
            // value of 103 shows as 3.
            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//R Hue
            QueryUIProfile.R_hue.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Hue_R(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.R_hue.IsSupport == true)
            {
                QueryUIProfile.R_hue.value = MCCS_Cur_Val;
            }


            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//G Hue
            QueryUIProfile.G_hue.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Hue_G(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.G_hue.IsSupport == true)
            {
                QueryUIProfile.G_hue.value = MCCS_Cur_Val;
            }


            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//B Hue
            QueryUIProfile.B_hue.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Hue_B(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.B_hue.IsSupport == true)
            {
                QueryUIProfile.B_hue.value = MCCS_Cur_Val;
            }


            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//C Hue
            QueryUIProfile.C_hue.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Hue_C(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.C_hue.IsSupport == true)
            {
                QueryUIProfile.C_hue.value = MCCS_Cur_Val;
            }


            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//Y Hue
            QueryUIProfile.Y_hue.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Hue_Y(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.Y_hue.IsSupport == true)
            {
                QueryUIProfile.Y_hue.value = MCCS_Cur_Val;
            }


            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem);//M Hue
            QueryUIProfile.M_hue.IsSupport = AlririoMCCS_Projector_API.Projector_GET_Hue_M(ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (QueryUIProfile.M_hue.IsSupport == true)
            {
                QueryUIProfile.M_hue.value = MCCS_Cur_Val;
            }
        }

        /// <summary>
        /// Clears support flags in QueryUIProfile so that later sections of SetUI_Status grey the
        /// matching controls. This works only because SetUI_Status handles LumiSense, Bluelight
        /// Shield and 3D before brightness, contrast, saturation, gamma, ECO and the colour
        /// sliders; moving those sections would leave the controls enabled. Because the flags live
        /// in the static profile, they also stop Reback_monitor_setting from restoring those items.
        /// </summary>
        private void disable_color_function(int function_type)
        {
            QueryUIProfile.Brightness.IsSupport = false;
            QueryUIProfile.Contrast.IsSupport = false;
            QueryUIProfile.Gamma.IsSupport = false;
            QueryUIProfile.Saturation.IsSupport = false;

            // Type 1 also clears ECO. Type 2 leaves the ECO flag alone but clears every gain, hue
            // and saturation flag.
            if (function_type == color_function_type1)
            {
                QueryUIProfile.ECO.IsSupport = false;
            }

            if (function_type == color_function_type2)
            {
                QueryUIProfile.Rgain.IsSupport = false;
                QueryUIProfile.Ggain.IsSupport = false;
                QueryUIProfile.Bgain.IsSupport = false;
                QueryUIProfile.R_hue.IsSupport = false;
                QueryUIProfile.G_hue.IsSupport = false;
                QueryUIProfile.B_hue.IsSupport = false;
                QueryUIProfile.C_hue.IsSupport = false;
                QueryUIProfile.M_hue.IsSupport = false;
                QueryUIProfile.Y_hue.IsSupport = false;
                QueryUIProfile.R_sat.IsSupport = false;
                QueryUIProfile.G_sat.IsSupport = false;
                QueryUIProfile.B_sat.IsSupport = false;
                QueryUIProfile.C_sat.IsSupport = false;
                QueryUIProfile.M_sat.IsSupport = false;
                QueryUIProfile.Y_sat.IsSupport = false;
            }
        }


        /// <summary>
        /// Copies QueryUIProfile into the controls on the UI thread and records each shown value in
        /// the matching restore_ field. For each item, a set flag gives opacity 1, enabled controls
        /// and the device value; a cleared flag gives opacity 0.3, disabled controls and restore_ =
        /// -1. IsQueryMode stays true throughout so that the control events raised here do not
        /// write to the projector.
        /// </summary>
        public void SetUI_Status()
        {
            IsQueryMode = true;


            if (QueryUIProfile.LumiSense.IsSupport == true)
            {

                // Every button of the group is enabled once the feature is reported; no per-level
                // support is checked.
                label_LumiSense.Opacity = 1;
                radioButton_LumiSense_off.Opacity = 1;
                radioButton_LumiSense_Normal.Opacity = 1;
                radioButton_LumiSense_Boost.Opacity = 1;
                radioButton_LumiSense_DB.Opacity = 1;
                radioButton_LumiSense_off.IsEnabled = true;
                radioButton_LumiSense_Normal.IsEnabled = true;
                radioButton_LumiSense_Boost.IsEnabled = true;
                radioButton_LumiSense_DB.IsEnabled = true;


                // Values 1, 2 and 3 select Normal, Boost and DB and lock the type 1 colour items;
                // 0 or any other value shows Off with no lock.
                if (QueryUIProfile.LumiSense.value == 1)
                {
                    radioButton_LumiSense_Normal.IsChecked = true;
                    disable_color_function(color_function_type1);

                }
                else if (QueryUIProfile.LumiSense.value == 2)
                {
                    radioButton_LumiSense_Boost.IsChecked = true;
                    disable_color_function(color_function_type1);

                }
                else if (QueryUIProfile.LumiSense.value == 3)
                {
                    radioButton_LumiSense_DB.IsChecked = true;
                    disable_color_function(color_function_type1);

                }
                else
                {
                    radioButton_LumiSense_off.IsChecked = true;
                }
                // The raw value is kept. Reback_monitor_setting restores only 0..3, so any other
                // value leaves the buttons unchanged there.
                restore_LumiSense = (int)QueryUIProfile.LumiSense.value;
            }
            else
            {
                // An unsupported feature greys all four buttons and stores -1, which Reback then
                // skips because it tests the flag first.
                label_LumiSense.Opacity = 0.3;
                radioButton_LumiSense_off.Opacity = 0.3;
                radioButton_LumiSense_Normal.Opacity = 0.3;
                radioButton_LumiSense_Boost.Opacity = 0.3;
                radioButton_LumiSense_DB.Opacity = 0.3;
                radioButton_LumiSense_off.IsEnabled = false;
                radioButton_LumiSense_Normal.IsEnabled = false;
                radioButton_LumiSense_Boost.IsEnabled = false;
                radioButton_LumiSense_DB.IsEnabled = false;
                restore_LumiSense = -1;
            }

            //BluelightShield

            if (QueryUIProfile.BlueLightShield.IsSupport == true)
            {
                label_BluelightShield.Opacity = 1;
                radioButton_BluelightShield_off.Opacity = 1;
                radioButton_BluelightShield_Low.Opacity = 1;
                radioButton_BluelightShield_Medium.Opacity = 1;
                radioButton_BluelightShield_High.Opacity = 1;
                radioButton_BluelightShield_off.IsEnabled = true;
                radioButton_BluelightShield_Low.IsEnabled = true;
                radioButton_BluelightShield_Medium.IsEnabled = true;
                radioButton_BluelightShield_High.IsEnabled = true;

                // Same pattern as LumiSense: 1..3 are Low, Medium and High and lock type 1, and
                // anything else shows Off. If both features are on, type 1 is simply locked twice.
                if (QueryUIProfile.BlueLightShield.value == 1)
                {
                    radioButton_BluelightShield_Low.IsChecked = true;
                    disable_color_function(color_function_type1);
                }
                else if (QueryUIProfile.BlueLightShield.value == 2)
                {
                    radioButton_BluelightShield_Medium.IsChecked = true;
                    disable_color_function(color_function_type1);
                }
                else if (QueryUIProfile.BlueLightShield.value == 3)
                {
                    radioButton_BluelightShield_High.IsChecked = true;
                    disable_color_function(color_function_type1);
                }
                else
                {
                    radioButton_BluelightShield_off.IsChecked = true;
                }
                // Stored raw, like restore_LumiSense; Reback restores only 0..3.
                restore_BluelightShield = (int)QueryUIProfile.BlueLightShield.value;
            }
            else
            {
                label_BluelightShield.Opacity = 0.3;
                radioButton_BluelightShield_off.Opacity = 0.3;
                radioButton_BluelightShield_Low.Opacity = 0.3;
                radioButton_BluelightShield_Medium.Opacity = 0.3;
                radioButton_BluelightShield_High.Opacity = 0.3;
                radioButton_BluelightShield_off.IsEnabled = false;
                radioButton_BluelightShield_Low.IsEnabled = false;
                radioButton_BluelightShield_Medium.IsEnabled = false;
                radioButton_BluelightShield_High.IsEnabled = false;
                restore_BluelightShield = -1;
            }

            //PJT_3D_function
            if (QueryUIProfile.PJT_3D_function.IsSupport == true)
            {

                // The localized names replace the English ones in place, index by index. The
                // format code is the index, so renaming does not change what gets sent.
                if (Resources["PJT_3D_format_Auto"] != null) { PJT_3Dformat_Lists[0] = Resources["PJT_3D_format_Auto"].ToString(); }
                if (Resources["PJT_3D_format_FramePacking"] != null) { PJT_3Dformat_Lists[1] = Resources["PJT_3D_format_FramePacking"].ToString(); }
                if (Resources["PJT_3D_format_SBS_Half"] != null) { PJT_3Dformat_Lists[2] = Resources["PJT_3D_format_SBS_Half"].ToString(); }
                if (Resources["PJT_3D_format_SBS_Full"] != null) { PJT_3Dformat_Lists[3] = Resources["PJT_3D_format_SBS_Full"].ToString(); }
                if (Resources["PJT_3D_format_TopBottom"] != null) { PJT_3Dformat_Lists[4] = Resources["PJT_3D_format_TopBottom"].ToString(); }
                if (Resources["PJT_3D_format_FrameSequential"] != null) { PJT_3Dformat_Lists[5] = Resources["PJT_3D_format_FrameSequential"].ToString(); }
                if (Resources["PJT_3D_format_FieldSequential"] != null) { PJT_3Dformat_Lists[6] = Resources["PJT_3D_format_FieldSequential"].ToString(); }

                // The combo box is bound to the static list, so its item order has to match the
                // device's format codes 0..6.
                combobox_3Dformat.ItemsSource = PJT_3Dformat_Lists;

                //check display status
                label_3D_function.Opacity = 1;
                // The Off button is enabled whenever 3D is reported, while each mode button also
                // depends on a bit of the support mask below.
                radioButton_3Dfunction_off.IsEnabled = true;
                radioButton_3Dfunction_off.Opacity = 1;

                // Refreshes Alririo_3D_function_supprt_list. If the query fails, the array keeps
                // its earlier entries, which are all 0 on a new page, so all three mode buttons
                // are greyed.
                Alririo_Query_PJT_Support3Dfunction();
                // Bit 2 of the mask enables DLPLink, which is function value 1; the bit order runs
                // opposite to the value order. A mask of 5 (binary 101) enables DLPLink and
                // DLP3D120 and leaves VESA greyed.
                if (Alririo_3D_function_supprt_list[2] == 1)
                {
                    radioButton_3Dfunction_DLPLink.IsEnabled = true;
                    radioButton_3Dfunction_DLPLink.Opacity = 1;
                }
                else
                {
                    radioButton_3Dfunction_DLPLink.IsEnabled = false;
                    radioButton_3Dfunction_DLPLink.Opacity = 0.3;
                }

                if (Alririo_3D_function_supprt_list[1] == 1)
                {
                    radioButton_3Dfunction_VESA.IsEnabled = true;
                    radioButton_3Dfunction_VESA.Opacity = 1;
                }
                else
                {
                    radioButton_3Dfunction_VESA.IsEnabled = false;
                    radioButton_3Dfunction_VESA.Opacity = 0.3;
                }

                if (Alririo_3D_function_supprt_list[0] == 1)
                {
                    radioButton_3Dfunction_DLP3D120.IsEnabled = true;
                    radioButton_3Dfunction_DLP3D120.Opacity = 1;
                }
                else
                {
                    radioButton_3Dfunction_DLP3D120.IsEnabled = false;
                    radioButton_3Dfunction_DLP3D120.Opacity = 0.3;
                }

                // Function 0 means 3D is off, and the format and invert controls are greyed. Any
                // other value locks the type 2 colour items, which include the type 1 ones.
                if (QueryUIProfile.PJT_3D_function.value == 0)
                {
                    radioButton_3Dfunction_off.IsChecked = true;
                    label_3D_format.Opacity = 0.3;
                    combobox_3Dformat.Opacity = 0.3;
                    combobox_3Dformat.IsEnabled = false;
                    label_3D_Invert.Opacity = 0.3;
                    button_3D_Invert.Opacity = 0.3;
                    button_3D_Invert.IsEnabled = false;
                }
                else
                {
                    // This clears the gain, hue and saturation flags before their sections below
                    // read them, so those sliders come out greyed.
                    disable_color_function(color_function_type2);
                    label_3D_format.Opacity = 1;
                    combobox_3Dformat.Opacity = 1;
                    combobox_3Dformat.IsEnabled = true;
                    label_3D_Invert.Opacity = 1;
                    button_3D_Invert.Opacity = 1;
                    button_3D_Invert.IsEnabled = true;

                    // Values 1, 2 and 3 check DLPLink, VESA and DLP3D120. A value above 3 enables
                    // the format controls but checks no mode button.
                    if (QueryUIProfile.PJT_3D_function.value == 1)
                    {
                        radioButton_3Dfunction_DLPLink.IsChecked = true;
                    }
                    else if (QueryUIProfile.PJT_3D_function.value == 2)
                    {
                        radioButton_3Dfunction_VESA.IsChecked = true;
                    }
                    else if (QueryUIProfile.PJT_3D_function.value == 3)
                    {
                        radioButton_3Dfunction_DLP3D120.IsChecked = true;
                    }

                    // The device's format code is used as the combo box index, so 4 selects the
                    // fifth entry. combobox_3Dformat_SelectionChanged has no IsQueryMode test, so
                    // this selection is also sent to the projector.
                    if (QueryUIProfile.PJT_3D_format.IsSupport == true)
                    {
                        //3D Format
                        combobox_3Dformat.SelectedIndex = (int)QueryUIProfile.PJT_3D_format.value;
                        restore_3D_format = (int)QueryUIProfile.PJT_3D_format.value;
                    }
                    else
                    {
                        // When the format could not be read, -1 makes Reback skip the format while
                        // still restoring the mode.
                        restore_3D_format = -1;
                    }
                }


                // Stored even when the format was not read, so Reback can restore the mode buttons
                // independently of the format.
                restore_3D_function = (int)QueryUIProfile.PJT_3D_function.value;
            }
            else
            {
                //check display status
                label_3D_function.Opacity = 0.3;
                // When 3D is not reported, every 3D control is greyed and disabled, including the
                // format and invert controls.
                radioButton_3Dfunction_off.IsEnabled = false;
                radioButton_3Dfunction_off.Opacity = 0.3;
                radioButton_3Dfunction_DLPLink.IsEnabled = false;
                radioButton_3Dfunction_DLPLink.Opacity = 0.3;
                radioButton_3Dfunction_VESA.IsEnabled = false;
                radioButton_3Dfunction_VESA.Opacity = 0.3;
                radioButton_3Dfunction_DLP3D120.IsEnabled = false;
                radioButton_3Dfunction_DLP3D120.Opacity = 0.3;

                label_3D_format.Opacity = 0.3;
                combobox_3Dformat.Opacity = 0.3;
                combobox_3Dformat.IsEnabled = false;
                label_3D_Invert.Opacity = 0.3;
                button_3D_Invert.Opacity = 0.3;
                button_3D_Invert.IsEnabled = false;
                restore_3D_function = -1;
            }

            //brightness slider
            if (QueryUIProfile.Brightness.IsSupport == true)
            {
                slider_brightness.Opacity = 1;
                label_Brightness_value.Opacity = 1;

                label_brightness.Opacity = 1;
                slider_brightness.IsEnabled = true;
                // Setting Value raises slider_brightness_ValueChanged, which only updates the
                // label while IsQueryMode is true. If the device value lies outside the slider's
                // Minimum..Maximum, WPF coerces Value into range, so the label shows the coerced
                // number while restore_Brightness keeps the device value.
                slider_brightness.Value = QueryUIProfile.Brightness.value;
                // The label shows the slider value truncated to uint, so 49.7 would show as 49.
                label_Brightness_value.Content = (uint)slider_brightness.Value;
                restore_Brightness = (int)QueryUIProfile.Brightness.value;

            }
            else
            {
                slider_brightness.Opacity = 0.3;
                label_Brightness_value.Opacity = 0.3;

                label_brightness.Opacity = 0.3;
                slider_brightness.IsEnabled = false;
                // A -1 here makes Reback skip brightness, since it checks the same flag.
                restore_Brightness = -1;
            }

            //constrast slider
            if (QueryUIProfile.Contrast.IsSupport == true)
            {
                slider_contrast.Opacity = 1;
                label_contrast_value.Opacity = 1;

                label_contrast.Opacity = 1;
                slider_contrast.IsEnabled = true;
                // Same pattern as brightness, using the contrast value from the device.
                slider_contrast.Value = QueryUIProfile.Contrast.value;
                label_contrast_value.Content = (uint)slider_contrast.Value;
                restore_Contrast = (int)QueryUIProfile.Contrast.value;
            }
            else
            {
                slider_contrast.Opacity = 0.3;
                label_contrast_value.Opacity = 0.3;

                label_contrast.Opacity = 0.3;
                slider_contrast.IsEnabled = false;
                restore_Contrast = -1;
            }

            //Saturation slider
            if ((QueryUIProfile.Saturation.IsSupport == true) && (QueryUIProfile.Saturation.value != 999))
            {
                slider_saturation.Opacity = 1;
                label_saturation_value.Opacity = 1;

                label_saturation.Opacity = 1;
                slider_saturation.IsEnabled = true;
                slider_saturation.Value = QueryUIProfile.Saturation.value;
                label_saturation_value.Content = (uint)slider_saturation.Value;
                restore_Saturation = (int)QueryUIProfile.Saturation.value;
            }
            else
            {
                slider_saturation.Opacity = 0.3;
                label_saturation_value.Opacity = 0.3;

                label_saturation.Opacity = 0.3;
                slider_saturation.IsEnabled = false;
                restore_Saturation = -1;
            }

            //Gamma
            if (QueryUIProfile.Gamma.IsSupport == true)
            {

                // The gamma controls are enabled when the device reports gamma; each item in the
                // list was already filtered by the support mask in default_gamma_setting.
                combobox_Gamma.Opacity = 1;
                label_Gamma.Opacity = 1;

                combobox_Gamma.IsEnabled = true;
                // The device's gamma index names an entry of Gamma_Total_List. The combo box holds
                // only the supported entries, so the entry is selected by its text.
                combobox_Gamma.SelectedItem = Gamma_Total_List[QueryUIProfile.Gamma.value];
                // The device code is kept, not the text, so Reback can index Gamma_Total_List
                // again.
                restore_Gamma = (int)QueryUIProfile.Gamma.value;
            }
            else
            {
                combobox_Gamma.Opacity = 0.3;
                label_Gamma.Opacity = 0.3;

                combobox_Gamma.IsEnabled = false;
                restore_Gamma = -1;
            }


            //ECO
            if (QueryUIProfile.ECO.IsSupport == true)
            {
                label_ECO.Opacity = 1;
                radioButton_Eco_off.Opacity = 1;
                radioButton_Eco_on.Opacity = 1;
                radioButton_Eco_off.IsEnabled = true;
                radioButton_Eco_on.IsEnabled = true;

                // Decides whether the Pro button is usable; this branch does not set the Pro
                // button's opacity itself.
                Alririo_Query_PJT_Support_EcoPro(); // Query support ECO+Pro

                // Values 0, 1 and 2 check Off, On and Pro. Any other value checks no button but is
                // still kept in restore_ECO.
                if (QueryUIProfile.ECO.value == 0)
                {
                    radioButton_Eco_off.IsChecked = true;
                }
                else if (QueryUIProfile.ECO.value == 1)
                {
                    radioButton_Eco_on.IsChecked = true;
                }
                else if (QueryUIProfile.ECO.value == 2)
                {
                    radioButton_Eco_pro.IsChecked = true;
                }
                restore_ECO = (int)QueryUIProfile.ECO.value;

            }
            else
            {
                // Unlike the supported branch, the Pro button is greyed here directly.
                label_ECO.Opacity = 0.3;
                radioButton_Eco_off.Opacity = 0.3;
                radioButton_Eco_on.Opacity = 0.3;
                radioButton_Eco_pro.Opacity = 0.3;
                radioButton_Eco_off.IsEnabled = false;
                radioButton_Eco_on.IsEnabled = false;
                radioButton_Eco_pro.IsEnabled = false;
                restore_ECO = -1;
            }

            //Volume
            if (QueryUIProfile.SPK_Vol.IsSupport == true)
            {

                slider_Volume.Opacity = 1;
                label_Volume_value.Opacity = 1;

                label_Volume.Opacity = 1;
                slider_Volume.IsEnabled = true;
                // The volume is set without offset, and the label shows the slider value truncated
                // to uint.
                slider_Volume.Value = (double)QueryUIProfile.SPK_Vol.value;
                label_Volume_value.Content = (uint)slider_Volume.Value;
                restore_SPKVol = (int)QueryUIProfile.SPK_Vol.value;
            }
            else
            {
                slider_Volume.Opacity = 0.3;
                label_Volume_value.Opacity = 0.3;

                label_Volume.Opacity = 0.3;
                slider_Volume.IsEnabled = false;
                restore_SPKVol = -1;
            }

            //change for FW limitation

            if (QueryUIProfile.Rgain.IsSupport == true)
            {

                // From here on, each item takes one line per case: a supported item sets opacity,
                // enables the slider, loads the value, updates the label and records the restore
                // value, and an unsupported one greys and stores -1. These flags may have been
                // cleared above by the 3D section or by the worker when the mode is not a user
                // mode.
                slider_gain_red.Opacity = 1; label_Rgain_value.Opacity = 1; label_VideoGain_R.Opacity = 1; slider_gain_red.IsEnabled = true; slider_gain_red.Value = QueryUIProfile.Rgain.value; label_Rgain_value.Content = (uint)slider_gain_red.Value; restore_Rgain = (int)QueryUIProfile.Rgain.value;
            }
            else { slider_gain_red.Opacity = 0.3; label_Rgain_value.Opacity = 0.3; label_VideoGain_R.Opacity = 0.3; slider_gain_red.IsEnabled = false; restore_Rgain = -1; }

            if (QueryUIProfile.Ggain.IsSupport == true)
            {

                // Green gain, same pattern as red; the value is sent to the slider as is.
                slider_gain_green.Opacity = 1; label_Ggain_value.Opacity = 1; label_VideoGain_G.Opacity = 1; slider_gain_green.IsEnabled = true; slider_gain_green.Value = QueryUIProfile.Ggain.value; label_Ggain_value.Content = (uint)slider_gain_green.Value; restore_Ggain = (int)QueryUIProfile.Ggain.value;
            }
            else { slider_gain_green.Opacity = 0.3; label_Ggain_value.Opacity = 0.3; label_VideoGain_G.Opacity = 0.3; slider_gain_green.IsEnabled = false; restore_Ggain = -1; }

            if (QueryUIProfile.Bgain.IsSupport == true)
            {

                // Blue gain, same pattern as red.
                slider_gain_blue.Opacity = 1; label_Bgain_value.Opacity = 1; label_VideoGain_B.Opacity = 1; slider_gain_blue.IsEnabled = true; slider_gain_blue.Value = QueryUIProfile.Bgain.value; label_Bgain_value.Content = (uint)slider_gain_blue.Value; restore_Bgain = (int)QueryUIProfile.Bgain.value;
            }
            else { slider_gain_blue.Opacity = 0.3; label_Bgain_value.Opacity = 0.3; label_VideoGain_B.Opacity = 0.3; slider_gain_blue.IsEnabled = false; restore_Bgain = -1; }



            if (QueryUIProfile.R_hue.IsSupport == true)
            {

                // The hue slider works in device value - 100. The subtraction happens in uint and
                // is then cast to int, which in the default unchecked context gives the signed
                // result: 97 - 100 wraps to 4294967293 and casts back to -3. restore_R_Hue keeps
                // this slider form, and its label shows the value as a double.
                slider_Hue_R.Opacity = 1; label_Hue_R.Opacity = 1; label_Hue_R_value.Opacity = 1; slider_Hue_R.IsEnabled = true; slider_Hue_R.Value = (int)(QueryUIProfile.R_hue.value - 100); label_Hue_R_value.Content = (double)slider_Hue_R.Value; restore_R_Hue = (int)QueryUIProfile.R_hue.value - 100;
            }
            else { slider_Hue_R.Opacity = 0.3; label_Hue_R.Opacity = 0.3; label_Hue_R_value.Opacity = 0.3; slider_Hue_R.IsEnabled = false; restore_R_Hue = -1; }

            if (QueryUIProfile.G_hue.IsSupport == true)
            {

                // Green hue, with the same -100 offset and signed slider form as red.
                slider_Hue_G.Opacity = 1; label_Hue_G.Opacity = 1; label_Hue_G_value.Opacity = 1; slider_Hue_G.IsEnabled = true; slider_Hue_G.Value = (int)(QueryUIProfile.G_hue.value - 100); label_Hue_G_value.Content = (double)slider_Hue_G.Value; restore_G_Hue = (int)QueryUIProfile.G_hue.value - 100;
            }
            else { slider_Hue_G.Opacity = 0.3; label_Hue_G.Opacity = 0.3; label_Hue_G_value.Opacity = 0.3; slider_Hue_G.IsEnabled = false; restore_G_Hue = -1; }

            if (QueryUIProfile.B_hue.IsSupport == true)
            {

                // Blue hue, same offset.
                slider_Hue_B.Opacity = 1; label_Hue_B.Opacity = 1; label_Hue_B_value.Opacity = 1; slider_Hue_B.IsEnabled = true; slider_Hue_B.Value = (int)(QueryUIProfile.B_hue.value - 100); label_Hue_B_value.Content = (double)slider_Hue_B.Value; restore_B_Hue = (int)QueryUIProfile.B_hue.value - 100;
            }
            else { slider_Hue_B.Opacity = 0.3; label_Hue_B.Opacity = 0.3; label_Hue_B_value.Opacity = 0.3; slider_Hue_B.IsEnabled = false; restore_B_Hue = -1; }

            if (QueryUIProfile.C_hue.IsSupport == true)
            {

                // Cyan hue, same offset.
                slider_Hue_C.Opacity = 1; label_Hue_C.Opacity = 1; label_Hue_C_value.Opacity = 1; slider_Hue_C.IsEnabled = true; slider_Hue_C.Value = (int)(QueryUIProfile.C_hue.value - 100); label_Hue_C_value.Content = (double)slider_Hue_C.Value; restore_C_Hue = (int)QueryUIProfile.C_hue.value - 100;
            }
            else { slider_Hue_C.Opacity = 0.3; label_Hue_C.Opacity = 0.3; label_Hue_C_value.Opacity = 0.3; slider_Hue_C.IsEnabled = false; restore_C_Hue = -1; }

            if (QueryUIProfile.Y_hue.IsSupport == true)
            {

                // Yellow hue, same offset.
                slider_Hue_Y.Opacity = 1; label_Hue_Y.Opacity = 1; label_Hue_Y_value.Opacity = 1; slider_Hue_Y.IsEnabled = true; slider_Hue_Y.Value = (int)(QueryUIProfile.Y_hue.value - 100); label_Hue_Y_value.Content = (double)slider_Hue_Y.Value; restore_Y_Hue = (int)QueryUIProfile.Y_hue.value - 100;
            }
            else { slider_Hue_Y.Opacity = 0.3; label_Hue_Y.Opacity = 0.3; label_Hue_Y_value.Opacity = 0.3; slider_Hue_Y.IsEnabled = false; restore_Y_Hue = -1; }

            if (QueryUIProfile.M_hue.IsSupport == true)
            {

                // Magenta hue, same offset; this is the last hue before the saturations.
                slider_Hue_M.Opacity = 1; label_Hue_M.Opacity = 1; label_Hue_M_value.Opacity = 1; slider_Hue_M.IsEnabled = true; slider_Hue_M.Value = (int)(QueryUIProfile.M_hue.value - 100); label_Hue_M_value.Content = (double)slider_Hue_M.Value; restore_M_Hue = (int)QueryUIProfile.M_hue.value - 100;
            }
            else { slider_Hue_M.Opacity = 0.3; label_Hue_M.Opacity = 0.3; label_Hue_M_value.Opacity = 0.3; slider_Hue_M.IsEnabled = false; restore_M_Hue = -1; }





            if (QueryUIProfile.R_sat.IsSupport == true)
            {


                // Saturations, unlike hues, are shown and kept without offset.
                slider_Sat_R.Opacity = 1; label_Sat_R.Opacity = 1; label_Sat_R_value.Opacity = 1; slider_Sat_R.IsEnabled = true; slider_Sat_R.Value = QueryUIProfile.R_sat.value; label_Sat_R_value.Content = (uint)slider_Sat_R.Value; restore_R_Sat = (int)QueryUIProfile.R_sat.value;
            }
            else { slider_Sat_R.Opacity = 0.3; label_Sat_R.Opacity = 0.3; label_Sat_R_value.Opacity = 0.3; slider_Sat_R.IsEnabled = false; restore_R_Sat = -1; }

            if (QueryUIProfile.G_sat.IsSupport == true)
            {

                // Green saturation, same pattern as red.
                slider_Sat_G.Opacity = 1; label_Sat_G.Opacity = 1; label_Sat_G_value.Opacity = 1; slider_Sat_G.IsEnabled = true; slider_Sat_G.Value = QueryUIProfile.G_sat.value; label_Sat_G_value.Content = (uint)slider_Sat_G.Value; restore_G_Sat = (int)QueryUIProfile.G_sat.value;
            }
            else { slider_Sat_G.Opacity = 0.3; label_Sat_G.Opacity = 0.3; label_Sat_G_value.Opacity = 0.3; slider_Sat_G.IsEnabled = false; restore_G_Sat = -1; }

            if (QueryUIProfile.B_sat.IsSupport == true)
            {

                slider_Sat_B.Opacity = 1; label_Sat_B.Opacity = 1; label_Sat_B_value.Opacity = 1; slider_Sat_B.IsEnabled = true; slider_Sat_B.Value = QueryUIProfile.B_sat.value; label_Sat_B_value.Content = (uint)slider_Sat_B.Value; restore_B_Sat = (int)QueryUIProfile.B_sat.value;
            }
            else { slider_Sat_B.Opacity = 0.3; label_Sat_B.Opacity = 0.3; label_Sat_B_value.Opacity = 0.3; slider_Sat_B.IsEnabled = false; restore_B_Sat = -1; }

            if (QueryUIProfile.C_sat.IsSupport == true)
            {

                slider_Sat_C.Opacity = 1; label_Sat_C.Opacity = 1; label_Sat_C_value.Opacity = 1; slider_Sat_C.IsEnabled = true; slider_Sat_C.Value = QueryUIProfile.C_sat.value; label_Sat_C_value.Content = (uint)slider_Sat_C.Value; restore_C_Sat = (int)QueryUIProfile.C_sat.value;
            }
            else { slider_Sat_C.Opacity = 0.3; label_Sat_C.Opacity = 0.3; label_Sat_C_value.Opacity = 0.3; slider_Sat_C.IsEnabled = false; restore_C_Sat = -1; }

            if (QueryUIProfile.Y_sat.IsSupport == true)
            {

                slider_Sat_Y.Opacity = 1; label_Sat_Y.Opacity = 1; label_Sat_Y_value.Opacity = 1; slider_Sat_Y.IsEnabled = true; slider_Sat_Y.Value = QueryUIProfile.Y_sat.value; label_Sat_Y_value.Content = (uint)slider_Sat_Y.Value; restore_Y_Sat = (int)QueryUIProfile.Y_sat.value;
            }
            else { slider_Sat_Y.Opacity = 0.3; label_Sat_Y.Opacity = 0.3; label_Sat_Y_value.Opacity = 0.3; slider_Sat_Y.IsEnabled = false; restore_Y_Sat = -1; }

            if (QueryUIProfile.M_sat.IsSupport == true)
            {

                slider_Sat_M.Opacity = 1; label_Sat_M.Opacity = 1; label_Sat_M_value.Opacity = 1; slider_Sat_M.IsEnabled = true; slider_Sat_M.Value = QueryUIProfile.M_sat.value; label_Sat_M_value.Content = (uint)slider_Sat_M.Value; restore_M_Sat = (int)QueryUIProfile.M_sat.value;
            }
            else { slider_Sat_M.Opacity = 0.3; label_Sat_M.Opacity = 0.3; label_Sat_M_value.Opacity = 0.3; slider_Sat_M.IsEnabled = false; restore_M_Sat = -1; }

            // Cleared only here, at the end; an exception in between would leave it true, and then
            // no handler would write to the device.
            IsQueryMode = false;
        }

        /// <summary>
        /// Raised on the UI thread after the worker returns or is cancelled; e.Cancelled is not
        /// checked, so the controls are filled either way.
        /// </summary>
        private void background_QuerryMCCSforUI_WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // SetUI_Status has to run before OK and Cancel are enabled, because Cancel restores
            // from the restore_ fields that it fills.
            SetUI_Status();
            button_OK.IsEnabled = true;
            button_Cancel.IsEnabled = true;
            button_OK.Opacity = 1;
            button_Cancel.Opacity = 1;
            image_waiting_gif_Alririo.IsEnabled = false;
            image_waiting_gif_Alririo.Visibility = Visibility.Hidden;
            UI_mask.Visibility = Visibility.Hidden;
            print_Restore_Value();
        }

        //20160221 for new EDID: 0x85, 0xAF, 0xC7
        public bool Alririo_Query_PJT_SupportGamma()
        {

            // Reads the gamma support mask and sets Alririo_Gamma_supprt_list[i] to 1 for each set
            // bit i in 0..9. For example, a mask of 11 (binary 1011) gives entries 1, 1, 0, 1 and
            // zeros after that. On failure the array is left unchanged and false is returned; bits
            // above 9 are ignored.
            UInt32 m_highByte = 0;
            int compare_num = 0;

            // The second out value goes into the shared MCCS_Max_Val and is not used here.
            MCCS_Supported = AlririoMCCS_Projector_API.Projector_Query_SupportGamma(ref m_highByte, ref MCCS_Max_Val);
            if (MCCS_Supported)
            {
                for (int i = 0; i < Max_Support_Gamma_num; i++)
                {
                    Alririo_Gamma_supprt_list[i] = 0;
                    // 2^i cast to int selects bit i; Math.Pow returns a double, which is exact for
                    // these small powers.
                    compare_num = (int)Math.Pow(2, i);
                    if ((m_highByte & compare_num) == compare_num)
                    {
                        Alririo_Gamma_supprt_list[i] = 1;
                    }
                }
            }

            // The result is also left in MCCS_Supported; default_gamma_setting does not look at
            // the returned value.
            return MCCS_Supported;
        }

        //20160304 add for gamma combobox
        private List<string> default_gamma_setting()
        {
            // Builds the combo box items from the support bitmap: bit i adds Gamma_Total_List[9 -
            // i]. The loop runs i from 9 down to 0, so the items come out in list order. A mask of
            // 11 sets bits 0, 1 and 3 and gives "2.2 B.E.2", "2.2 C.E." and "2.4". On a new page,
            // a failed query gives an empty list.
            Alririo_Query_PJT_SupportGamma();
            List<string> new_String = new List<string>();

            for (int i = Max_Support_Gamma_num - 1; i >= 0; i--)
            {
                if (Alririo_Gamma_supprt_list[i] == 1)
                {
                    // j mirrors i across the ten positions: bit 9 gives entry 0 ("1.3"), and bit 0
                    // gives entry 9 ("2.4").
                    int j = Max_Support_Gamma_num - 1 - i;
                    new_String.Add(Gamma_Total_List[j]);
                }
            }
            return new_String;
        }

        public bool Alririo_Query_PJT_Support3Dfunction()
        {
            // Same bit decoding as the gamma query, over three bits; bits above 2 are ignored and
            // a failed query leaves the array unchanged.
            UInt32 m_highByte = 0;
            int compare_num = 0;

            MCCS_Supported = AlririoMCCS_Projector_API.Projector_Query_Support3D_Function(ref m_highByte, ref MCCS_Max_Val);
            if (MCCS_Supported)
            {
                for (int i = 0; i < Max_Support_3D_function_num; i++)
                {
                    Alririo_3D_function_supprt_list[i] = 0;
                    compare_num = (int)Math.Pow(2, i);
                    if ((m_highByte & compare_num) == compare_num)
                    {
                        Alririo_3D_function_supprt_list[i] = 1;
                    }
                }
            }
            return MCCS_Supported;
        }

        private List<string> default_3Dfunction_setting()
        {
            // Returns a new list holding the seven format names in code order; the array itself is
            // not shared with the caller.
            List<string> new_String = new List<string>();

            for (int i = 0; i < PJT_3Dformat_Total_List.Length; i++)
            {
                new_String.Add(PJT_3Dformat_Total_List[i]);
            }
            return new_String;
        }

        private void frame_advance_page_Navigated(object sender, NavigationEventArgs e)
        {
        }


        public void print_Restore_Value()
        {
        }

        public static void print_Current_Value()
        {
        }


        /// <summary>
        /// Static, so the export can run without a page. It uses local out variables rather than
        /// the instance MCCS_ fields and stores each result in its Current_ field, or -1 when the
        /// call reports failure. Eight pauses of DelayTime_of_GetEachItem_forExport (1600 ms) fall
        /// before the first nine reads: Bluelight Shield follows LumiSense directly, and from the
        /// 3D format on, the remaining seventeen reads come back to back.
        /// </summary>
        public static void QueryMCCS_for_ExportXML()
        {
            UInt32 mMin_Val, mMax_Val, mCur_Val;
            mMin_Val = 0; mCur_Val = 0; mMax_Val = 0;

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem_forExport);//LumiSense
            // Unlike the page's worker, this reads every item regardless of display mode or of the
            // LumiSense and 3D locks.
            if (AlririoMCCS_Projector_API.Projector_GET_LumiSense(ref mCur_Val, ref mMax_Val))
            {
                Current_LumiSense = (int)mCur_Val;
            }
            else
            {
                Current_LumiSense = -1;
            }

            if (AlririoMCCS_Projector_API.Projector_GET_BlueLightShield(ref mCur_Val, ref mMax_Val))
            {
                Current_BluelightShield = (int)mCur_Val;
            }
            else
            {
                Current_BluelightShield = -1;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem_forExport);//Brightness
            // Brightness, contrast and the gains use the three-value calls; only the current value
            // is kept.
            if (AlririoMCCS_Projector_API.Projector_GET_Brightness(ref mMin_Val, ref mCur_Val, ref mMax_Val))
            {
                Current_Brightness = (int)mCur_Val;
            }
            else
            {
                Current_Brightness = -1;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem_forExport);//Contrast
            if (AlririoMCCS_Projector_API.Projector_GET_Contrast(ref mMin_Val, ref mCur_Val, ref mMax_Val))
            {
                Current_Contrast = (int)mCur_Val;
            }
            else
            {
                Current_Contrast = -1;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem_forExport);//Saturation
            // Here a saturation of 999 is not filtered out and would be exported as is.
            if (AlririoMCCS_Projector_API.Projector_GET_Saturation(ref mCur_Val, ref mMax_Val))
            {
                Current_Saturation = (int)mCur_Val;
            }
            else
            {
                Current_Saturation = -1;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem_forExport);//SPK volume
            if (AlririoMCCS_Projector_API.Projector_GET_SPK_Volume(ref mCur_Val, ref mMax_Val))
            {
                Current_SPKVol = (int)mCur_Val;
            }
            else
            {
                Current_SPKVol = -1;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem_forExport);//Gamma
            // Exported as the device code 0..9, not as the gamma text.
            if (AlririoMCCS_Projector_API.Projector_GET_Gamma(ref mCur_Val, ref mMax_Val))
            {
                Current_Gamma = (int)mCur_Val;
            }
            else
            {
                Current_Gamma = -1;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem_forExport);//ECO
            if (AlririoMCCS_Projector_API.Projector_GET_ECO(ref mCur_Val, ref mMax_Val))
            {
                Current_ECO = (int)mCur_Val;
            }
            else
            {
                Current_ECO = -1;
            }

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_GetEachItem_forExport);//3D
            // The 3D format is read right after the function, with no pause between them.
            if (AlririoMCCS_Projector_API.Projector_GET_3D_function(ref mCur_Val, ref mMax_Val))
            {
                Current_3D_function = (int)mCur_Val;
            }
            else
            {
                Current_3D_function = -1;
            }
            if (AlririoMCCS_Projector_API.Projector_GET_3D_format(ref mCur_Val, ref mMax_Val))
            {
                Current_3D_format = (int)mCur_Val;
            }
            else
            {
                Current_3D_format = -1;
            }

            // No pause separates the reads from here to the end of the method.
            if (AlririoMCCS_Projector_API.Projector_GET_Rgain(ref mMin_Val, ref mCur_Val, ref mMax_Val))
            {
                Current_Rgain = (int)mCur_Val;
            }
            else
            {
                Current_Rgain = -1;
            }

            if (AlririoMCCS_Projector_API.Projector_GET_Ggain(ref mMin_Val, ref mCur_Val, ref mMax_Val))
            {
                Current_Ggain = (int)mCur_Val;
            }
            else
            {
                Current_Ggain = -1;
            }

            if (AlririoMCCS_Projector_API.Projector_GET_Bgain(ref mMin_Val, ref mCur_Val, ref mMax_Val))
            {
                Current_Bgain = (int)mCur_Val;
            }
            else
            {
                Current_Bgain = -1;
            }

            // Hue values are stored raw here; Export_Projector_Profile subtracts 100 before
            // writing them.
            if (AlririoMCCS_Projector_API.Projector_GET_Hue_R(ref mCur_Val, ref mMax_Val))
            {
                Current_R_Hue = (int)mCur_Val;
            }
            else
            {
                Current_R_Hue = -1;
            }

            if (AlririoMCCS_Projector_API.Projector_GET_Hue_G(ref mCur_Val, ref mMax_Val))
            {
                Current_G_Hue = (int)mCur_Val;
            }
            else
            {
                Current_G_Hue = -1;
            }

            if (AlririoMCCS_Projector_API.Projector_GET_Hue_B(ref mCur_Val, ref mMax_Val))
            {
                Current_B_Hue = (int)mCur_Val;
            }
            else
            {
                Current_B_Hue = -1;
            }

            if (AlririoMCCS_Projector_API.Projector_GET_Hue_C(ref mCur_Val, ref mMax_Val))
            {
                Current_C_Hue = (int)mCur_Val;
            }
            else
            {
                Current_C_Hue = -1;
            }

            if (AlririoMCCS_Projector_API.Projector_GET_Hue_Y(ref mCur_Val, ref mMax_Val))
            {
                Current_Y_Hue = (int)mCur_Val;
            }
            else
            {
                Current_Y_Hue = -1;
            }

            if (AlririoMCCS_Projector_API.Projector_GET_Hue_M(ref mCur_Val, ref mMax_Val))
            {
                Current_M_Hue = (int)mCur_Val;
            }
            else
            {
                Current_M_Hue = -1;
            }

            // Saturations are stored without offset.
            if (AlririoMCCS_Projector_API.Projector_GET_Sat_R(ref mCur_Val, ref mMax_Val))
            {
                Current_R_Sat = (int)mCur_Val;
            }
            else
            {
                Current_R_Sat = -1;
            }

            if (AlririoMCCS_Projector_API.Projector_GET_Sat_G(ref mCur_Val, ref mMax_Val))
            {
                Current_G_Sat = (int)mCur_Val;
            }
            else
            {
                Current_G_Sat = -1;
            }

            if (AlririoMCCS_Projector_API.Projector_GET_Sat_B(ref mCur_Val, ref mMax_Val))
            {
                Current_B_Sat = (int)mCur_Val;
            }
            else
            {
                Current_B_Sat = -1;
            }

            if (AlririoMCCS_Projector_API.Projector_GET_Sat_C(ref mCur_Val, ref mMax_Val))
            {
                Current_C_Sat = (int)mCur_Val;
            }
            else
            {
                Current_C_Sat = -1;
            }

            if (AlririoMCCS_Projector_API.Projector_GET_Sat_Y(ref mCur_Val, ref mMax_Val))
            {
                Current_Y_Sat = (int)mCur_Val;
            }
            else
            {
                Current_Y_Sat = -1;
            }

            if (AlririoMCCS_Projector_API.Projector_GET_Sat_M(ref mCur_Val, ref mMax_Val))
            {
                Current_M_Sat = (int)mCur_Val;
            }
            else
            {
                Current_M_Sat = -1;
            }

            //PJT color profile
            if (AlririoMCCS_Projector_API.Projector_GET_ColorProfile(ref mCur_Val, ref mMax_Val))
            {
                // Exported as COLORPROFILE; on import it is the first item sent.
                Current_ColorProfile = (int)mCur_Val;
            }
            else
            {
                Current_ColorProfile = -1;
            }
        }


        /// <summary>
        /// Greys and disables every LumiSense and Bluelight Shield button without changing which
        /// one is checked; ChangeEcoFilter calls it when ECO Pro is chosen.
        /// </summary>
        private void disable_Lumisense_and_Bluelight_UI()
        {
            label_LumiSense.Opacity = 0.3;
            radioButton_LumiSense_off.Opacity = 0.3;
            radioButton_LumiSense_Normal.Opacity = 0.3;
            radioButton_LumiSense_Boost.Opacity = 0.3;
            radioButton_LumiSense_DB.Opacity = 0.3;
            radioButton_LumiSense_off.IsEnabled = false;
            radioButton_LumiSense_Normal.IsEnabled = false;
            radioButton_LumiSense_Boost.IsEnabled = false;
            radioButton_LumiSense_DB.IsEnabled = false;

            //BluelightShield
            label_BluelightShield.Opacity = 0.3;
            radioButton_BluelightShield_off.Opacity = 0.3;
            radioButton_BluelightShield_Low.Opacity = 0.3;
            radioButton_BluelightShield_Medium.Opacity = 0.3;
            radioButton_BluelightShield_High.Opacity = 0.3;
            radioButton_BluelightShield_off.IsEnabled = false;
            radioButton_BluelightShield_Low.IsEnabled = false;
            radioButton_BluelightShield_Medium.IsEnabled = false;
            radioButton_BluelightShield_High.IsEnabled = false;
        }

        /// <summary>
        /// Counterpart of disable_Lumisense_and_Bluelight_UI: it enables all eight buttons without
        /// checking whether the device reported these features.
        /// </summary>
        private void enable_Lumisense_and_Bluelight_UI()
        {
            label_LumiSense.Opacity = 1;
            radioButton_LumiSense_off.Opacity = 1;
            radioButton_LumiSense_Normal.Opacity = 1;
            radioButton_LumiSense_Boost.Opacity = 1;
            radioButton_LumiSense_DB.Opacity = 1;
            radioButton_LumiSense_off.IsEnabled = true;
            radioButton_LumiSense_Normal.IsEnabled = true;
            radioButton_LumiSense_Boost.IsEnabled = true;
            radioButton_LumiSense_DB.IsEnabled = true;

            //BluelightShield
            label_BluelightShield.Opacity = 1;
            radioButton_BluelightShield_off.Opacity = 1;
            radioButton_BluelightShield_Low.Opacity = 1;
            radioButton_BluelightShield_Medium.Opacity = 1;
            radioButton_BluelightShield_High.Opacity = 1;
            radioButton_BluelightShield_off.IsEnabled = true;
            radioButton_BluelightShield_Low.IsEnabled = true;
            radioButton_BluelightShield_Medium.IsEnabled = true;
            radioButton_BluelightShield_High.IsEnabled = true;
        }


        /// <summary>
        /// Greys the colour controls for the given type: brightness, contrast, saturation and gamma
        /// every time, plus the gains, hues and saturations when the type is 2. It compares with
        /// the literal 2, which is the value of color_function_type2. Only controls change; the
        /// device values and QueryUIProfile flags stay as they are.
        /// </summary>
        private void disable_color_function_UI(int function_type)
        {
            //Brightness
            slider_brightness.Opacity = 0.3;
            label_Brightness_value.Opacity = 0.3;

            label_brightness.Opacity = 0.3;
            slider_brightness.IsEnabled = false;

            //Constract
            slider_contrast.Opacity = 0.3;
            label_contrast_value.Opacity = 0.3;

            label_contrast.Opacity = 0.3;
            slider_contrast.IsEnabled = false;


            //Saturation
            slider_saturation.Opacity = 0.3;
            label_saturation_value.Opacity = 0.3;

            label_saturation.Opacity = 0.3;
            slider_saturation.IsEnabled = false;

            // Disabling the gamma combo box does not change its selection, so nothing is sent.
            combobox_Gamma.Opacity = 0.3;
            label_Gamma.Opacity = 0.3;
            combobox_Gamma.IsEnabled = false;

            // Any type other than 2 locks only the four basic items.
            if (function_type == 2)
            {
                slider_gain_red.Opacity = 0.3; label_Rgain_value.Opacity = 0.3; label_VideoGain_R.Opacity = 0.3; slider_gain_red.IsEnabled = false;
                slider_gain_green.Opacity = 0.3; label_Ggain_value.Opacity = 0.3; label_VideoGain_G.Opacity = 0.3; slider_gain_green.IsEnabled = false;
                slider_gain_blue.Opacity = 0.3; label_Bgain_value.Opacity = 0.3; label_VideoGain_B.Opacity = 0.3; slider_gain_blue.IsEnabled = false;
                slider_Hue_R.Opacity = 0.3; label_Hue_R.Opacity = 0.3; label_Hue_R_value.Opacity = 0.3; slider_Hue_R.IsEnabled = false;
                slider_Hue_G.Opacity = 0.3; label_Hue_G.Opacity = 0.3; label_Hue_G_value.Opacity = 0.3; slider_Hue_G.IsEnabled = false;
                slider_Hue_B.Opacity = 0.3; label_Hue_B.Opacity = 0.3; label_Hue_B_value.Opacity = 0.3; slider_Hue_B.IsEnabled = false;
                slider_Hue_C.Opacity = 0.3; label_Hue_C.Opacity = 0.3; label_Hue_C_value.Opacity = 0.3; slider_Hue_C.IsEnabled = false;
                slider_Hue_Y.Opacity = 0.3; label_Hue_Y.Opacity = 0.3; label_Hue_Y_value.Opacity = 0.3; slider_Hue_Y.IsEnabled = false;
                slider_Hue_M.Opacity = 0.3; label_Hue_M.Opacity = 0.3; label_Hue_M_value.Opacity = 0.3; slider_Hue_M.IsEnabled = false;
                slider_Sat_R.Opacity = 0.3; label_Sat_R.Opacity = 0.3; label_Sat_R_value.Opacity = 0.3; slider_Sat_R.IsEnabled = false;
                slider_Sat_G.Opacity = 0.3; label_Sat_G.Opacity = 0.3; label_Sat_G_value.Opacity = 0.3; slider_Sat_G.IsEnabled = false;
                slider_Sat_B.Opacity = 0.3; label_Sat_B.Opacity = 0.3; label_Sat_B_value.Opacity = 0.3; slider_Sat_B.IsEnabled = false;
                slider_Sat_C.Opacity = 0.3; label_Sat_C.Opacity = 0.3; label_Sat_C_value.Opacity = 0.3; slider_Sat_C.IsEnabled = false;
                slider_Sat_Y.Opacity = 0.3; label_Sat_Y.Opacity = 0.3; label_Sat_Y_value.Opacity = 0.3; slider_Sat_Y.IsEnabled = false;
                slider_Sat_M.Opacity = 0.3; label_Sat_M.Opacity = 0.3; label_Sat_M_value.Opacity = 0.3; slider_Sat_M.IsEnabled = false;
            }
        }

        /// <summary>
        /// Re-enables the same controls that disable_color_function_UI greys for that type,
        /// regardless of whether the device reported them. For type 2 it also rereads the gamma
        /// after a 500 ms pause on the UI thread.
        /// </summary>
        private void enable_color_function_UI(int function_type)
        {
            //Brightness
            slider_brightness.Opacity = 1;
            label_Brightness_value.Opacity = 1;

            label_brightness.Opacity = 1;
            slider_brightness.IsEnabled = true;


            //Constract
            slider_contrast.Opacity = 1;
            label_contrast_value.Opacity = 1;

            label_contrast.Opacity = 1;
            slider_contrast.IsEnabled = true;

            combobox_Gamma.Opacity = 1;
            label_Gamma.Opacity = 1;
            combobox_Gamma.IsEnabled = true;

            //Saturation
            slider_saturation.Opacity = 1;
            label_saturation_value.Opacity = 1;

            label_saturation.Opacity = 1;
            slider_saturation.IsEnabled = true;


            if (function_type == 2)
            {
                slider_gain_red.Opacity = 1; label_Rgain_value.Opacity = 1; label_VideoGain_R.Opacity = 1; slider_gain_red.IsEnabled = true;
                slider_gain_green.Opacity = 1; label_Ggain_value.Opacity = 1; label_VideoGain_G.Opacity = 1; slider_gain_green.IsEnabled = true;
                slider_gain_blue.Opacity = 1; label_Bgain_value.Opacity = 1; label_VideoGain_B.Opacity = 1; slider_gain_blue.IsEnabled = true;
                slider_Hue_R.Opacity = 1; label_Hue_R.Opacity = 1; label_Hue_R_value.Opacity = 1; slider_Hue_R.IsEnabled = true;
                slider_Hue_G.Opacity = 1; label_Hue_G.Opacity = 1; label_Hue_G_value.Opacity = 1; slider_Hue_G.IsEnabled = true;
                slider_Hue_B.Opacity = 1; label_Hue_B.Opacity = 1; label_Hue_B_value.Opacity = 1; slider_Hue_B.IsEnabled = true;
                slider_Hue_C.Opacity = 1; label_Hue_C.Opacity = 1; label_Hue_C_value.Opacity = 1; slider_Hue_C.IsEnabled = true;
                slider_Hue_M.Opacity = 1; label_Hue_M.Opacity = 1; label_Hue_M_value.Opacity = 1; slider_Hue_M.IsEnabled = true;
                slider_Hue_Y.Opacity = 1; label_Hue_Y.Opacity = 1; label_Hue_Y_value.Opacity = 1; slider_Hue_Y.IsEnabled = true;

                slider_Sat_R.Opacity = 1; label_Sat_R.Opacity = 1; label_Sat_R_value.Opacity = 1; slider_Sat_R.IsEnabled = true;
                slider_Sat_G.Opacity = 1; label_Sat_G.Opacity = 1; label_Sat_G_value.Opacity = 1; slider_Sat_G.IsEnabled = true;
                slider_Sat_B.Opacity = 1; label_Sat_B.Opacity = 1; label_Sat_B_value.Opacity = 1; slider_Sat_B.IsEnabled = true;
                slider_Sat_C.Opacity = 1; label_Sat_C.Opacity = 1; label_Sat_C_value.Opacity = 1; slider_Sat_C.IsEnabled = true;
                slider_Sat_M.Opacity = 1; label_Sat_M.Opacity = 1; label_Sat_M_value.Opacity = 1; slider_Sat_M.IsEnabled = true;
                slider_Sat_Y.Opacity = 1; label_Sat_Y.Opacity = 1; label_Sat_Y_value.Opacity = 1; slider_Sat_Y.IsEnabled = true;

                // This pause blocks the UI thread before the gamma read.
                Thread.Sleep(500);
                MCCS_Supported = AlririoMCCS_Projector_API.Projector_GET_Gamma(ref MCCS_Cur_Val, ref MCCS_Max_Val);
                if (MCCS_Supported)
                {
                    // The code indexes the ten-entry list, so it has to be 0..9. IsQueryMode is
                    // false here, so if the selection changes, combobox_Gamma_SelectionChanged
                    // sends the same gamma back to the device.
                    combobox_Gamma.SelectedItem = Gamma_Total_List[MCCS_Cur_Val];
                }
            }

        }

        //Lumisense
        private void ChangeLumiSenseFilter(object sender, RoutedEventArgs e)
        {
            // Keeps LumiSense and Bluelight Shield exclusive, and either one being on keeps the
            // type 1 colour controls locked. Turning LumiSense off sends 0 and unlocks those
            // controls only when Bluelight Shield is also off and the mode read by the query is 6,
            // 7 or 8. Any other choice first locks them, sends the level, and checks Bluelight
            // Shield Off; the DB level also checks ECO Off.
            if (IsQueryMode == false)
            {
                if (radioButton_LumiSense_off.IsChecked == true)
                {
                    AlririoMCCS_Projector_API.Projector_Set_LumiSense(0);

                    // QueryUIProfile.DisplayMode holds the mode from the background query, not a
                    // fresh read.
                    if ((radioButton_BluelightShield_off.IsChecked == true) && ((QueryUIProfile.DisplayMode.value == 6) || (QueryUIProfile.DisplayMode.value == 7) || (QueryUIProfile.DisplayMode.value == 8)))
                    {
                        // Only the basic four items are unlocked; the gains, hues and saturations
                        // are not touched here.
                        enable_color_function_UI(color_function_type1);

                    }

                }
                else
                {
                    // Locks before the level is sent, so the controls are greyed even if the write
                    // fails.
                    disable_color_function_UI(color_function_type1);
                    if (radioButton_LumiSense_Normal.IsChecked == true)
                    {
                        AlririoMCCS_Projector_API.Projector_Set_LumiSense(1);
                        // Checking the other group's Off button switches Bluelight Shield off in
                        // the UI; WPF raises the change event only if that button was not already
                        // checked.
                        radioButton_BluelightShield_off.IsChecked = true;

                    }
                    else if (radioButton_LumiSense_Boost.IsChecked == true)
                    {
                        // Boost sends 2 and, like Normal, clears Bluelight Shield in the UI.
                        AlririoMCCS_Projector_API.Projector_Set_LumiSense(2);
                        radioButton_BluelightShield_off.IsChecked = true;

                    }
                    else if (radioButton_LumiSense_DB.IsChecked == true)
                    {
                        // DB sends 3 and is the only level that also resets ECO.
                        AlririoMCCS_Projector_API.Projector_Set_LumiSense(3);
                        //LumiSense on and BluelightShield close
                        radioButton_BluelightShield_off.IsChecked = true;
                        radioButton_Eco_off.IsChecked = true;

                    }
                }
            }
        }

        //BluelightShield 
        private void ChangeBluelightShieldFilter(object sender, RoutedEventArgs e) //Bluelightshield
        {
            // Mirror of ChangeLumiSenseFilter: Off sends 0 and may unlock the type 1 controls
            // under the same three conditions, while Low, Medium and High send 1, 2 and 3 after
            // locking them and check LumiSense Off. No Bluelight level touches ECO.
            if (IsQueryMode == false)
            {
                if (radioButton_BluelightShield_off.IsChecked == true)
                {
                    AlririoMCCS_Projector_API.Projector_Set_BlueLightShield(0);
                    // Unlock only when LumiSense is also off and the queried mode is 6, 7 or 8.
                    if ((radioButton_LumiSense_off.IsChecked == true) && ((QueryUIProfile.DisplayMode.value == 6) || (QueryUIProfile.DisplayMode.value == 7) || (QueryUIProfile.DisplayMode.value == 8)))
                    {
                        enable_color_function_UI(color_function_type1);
                    }

                }
                else
                {
                    disable_color_function_UI(color_function_type1);
                    if (radioButton_BluelightShield_Low.IsChecked == true)
                    {
                        AlririoMCCS_Projector_API.Projector_Set_BlueLightShield(1);
                        // Checks LumiSense Off, so the two filters never show as on together.
                        radioButton_LumiSense_off.IsChecked = true;
                    }
                    else if (radioButton_BluelightShield_Medium.IsChecked == true)
                    {
                        AlririoMCCS_Projector_API.Projector_Set_BlueLightShield(2);
                        radioButton_LumiSense_off.IsChecked = true;
                    }
                    else if (radioButton_BluelightShield_High.IsChecked == true)
                    {
                        AlririoMCCS_Projector_API.Projector_Set_BlueLightShield(3);
                        radioButton_LumiSense_off.IsChecked = true;
                    }
                }
            }
        }




        private void slider_brightness_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The null check skips events that arrive before the label field is set, as can happen
            // while InitializeComponent is still loading the page. The label updates in every
            // state, but the device write happens only outside SetUI_Status.
            if (label_Brightness_value != null)
            {
                label_Brightness_value.Content = (uint)slider_brightness.Value;
                if (IsQueryMode == false)
                {
                    // Each Value change sends its own write, with no pause, so dragging the slider
                    // sends many writes; the value is truncated to uint, so 49.7 is sent as 49.
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Brightness((uint)slider_brightness.Value);

                }
            }
        }

        /// <summary>
        /// Same pattern as the brightness slider, sending contrast.
        /// </summary>
        private void slider_contrast_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_contrast_value != null)
            {
                label_contrast_value.Content = (uint)slider_contrast.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Contrast((uint)slider_contrast.Value);
                }
            }
        }

        /// <summary>
        /// Same pattern as the brightness slider, sending saturation; it does not check the 999
        /// case that SetUI_Status treats as unsupported.
        /// </summary>
        private void slider_saturation_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_saturation_value != null)
            {
                label_saturation_value.Content = (uint)slider_saturation.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Saturation((uint)slider_saturation.Value);
                }
            }
        }

        /// <summary>
        /// Off sends 0 and unlocks the LumiSense and Bluelight buttons; On sends 1, checks
        /// LumiSense Off and unlocks them; Pro sends 2 and locks them without changing which
        /// buttons are checked. Unlocking ignores whether the device reported those features.
        /// </summary>
        private void ChangeEcoFilter(object sender, RoutedEventArgs e)
        {
            if (IsQueryMode == false)
            {
                if (radioButton_Eco_off.IsChecked == true)
                {
                    AlririoMCCS_Projector_API.Projector_Set_ECO(0);
                    // Coming back from Pro re-enables the two filter groups that Pro had greyed.
                    enable_Lumisense_and_Bluelight_UI();
                }
                else if (radioButton_Eco_on.IsChecked == true)
                {
                    AlririoMCCS_Projector_API.Projector_Set_ECO(1);
                    //ECO on and LumiSense close
                    radioButton_LumiSense_off.IsChecked = true;

                    enable_Lumisense_and_Bluelight_UI();

                }
                else if (radioButton_Eco_pro.IsChecked == true)
                {
                    AlririoMCCS_Projector_API.Projector_Set_ECO(2);

                    // Under Pro, the buttons are greyed but keep their checked state, so Bluelight
                    // Shield may still show as on.
                    disable_Lumisense_and_Bluelight_UI();

                }
            }
        }

        /// <summary>
        /// Same pattern as the brightness slider, sending the speaker volume truncated to uint.
        /// </summary>
        private void slider_volume_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_Volume_value != null)
            {
                label_Volume_value.Content = (uint)slider_Volume.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_SPK_Volume((uint)slider_Volume.Value);
                }
            }
        }






        /// <summary>
        /// Turning 3D off sends 0, greys the format and invert controls and unlocks every colour
        /// control before the check below locks the basic group again. Choosing a mode locks the
        /// type 2 group, sends 1, 2 or 3, enables format and invert, and after a 500 ms pause on
        /// the UI thread reads the format back and selects it, which sends it through
        /// combobox_3Dformat_SelectionChanged.
        /// </summary>
        private void Change3DfunctionFilter(object sender, RoutedEventArgs e)
        {
            if (IsQueryMode == false)
            {
                if (radioButton_3Dfunction_off.IsChecked == true)
                {

                    AlririoMCCS_Projector_API.Projector_Set_3D_function(0);
                    label_3D_format.Opacity = 0.3;
                    combobox_3Dformat.Opacity = 0.3;
                    combobox_3Dformat.IsEnabled = false;
                    label_3D_Invert.Opacity = 0.3;
                    button_3D_Invert.Opacity = 0.3;
                    button_3D_Invert.IsEnabled = false;
                    // This also rereads the gamma after its own 500 ms pause, so turning 3D off
                    // blocks the UI for at least that long.
                    enable_color_function_UI(color_function_type2);
                    // LumiSense, Bluelight Shield and the non-user modes keep their lock, as in
                    // ChangeLumiSenseFilter and ChangeBluelightShieldFilter.
                    if (!((radioButton_LumiSense_off.IsChecked == true) && (radioButton_BluelightShield_off.IsChecked == true) && ((QueryUIProfile.DisplayMode.value == 6) || (QueryUIProfile.DisplayMode.value == 7) || (QueryUIProfile.DisplayMode.value == 8))))
                    {
                        disable_color_function_UI(color_function_type1);
                    }
                }
                else
                {
                    // Locks before the mode is sent; the mode buttons themselves stay enabled.
                    disable_color_function_UI(color_function_type2);
                    if (radioButton_3Dfunction_DLPLink.IsChecked == true)
                    {
                        AlririoMCCS_Projector_API.Projector_Set_3D_function(1);

                    }
                    else if (radioButton_3Dfunction_VESA.IsChecked == true)
                    {
                        AlririoMCCS_Projector_API.Projector_Set_3D_function(2);

                    }
                    else if (radioButton_3Dfunction_DLP3D120.IsChecked == true)
                    {
                        AlririoMCCS_Projector_API.Projector_Set_3D_function(3);
                    }
                    // The format and invert controls are enabled for every mode, even when no mode
                    // button was found checked.
                    label_3D_format.Opacity = 1;
                    combobox_3Dformat.Opacity = 1;
                    combobox_3Dformat.IsEnabled = true;
                    label_3D_Invert.Opacity = 1;
                    button_3D_Invert.Opacity = 1;
                    button_3D_Invert.IsEnabled = true;


                    //3D Format
                    Thread.Sleep(500);
                    // If the read fails, the combo box keeps its selection.
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_GET_3D_format(ref MCCS_Cur_Val, ref MCCS_Max_Val);
                    if (MCCS_Supported)
                    {
                        combobox_3Dformat.SelectedIndex = (int)MCCS_Cur_Val;
                    }
                }
            }
        }


        //Reset for factory setting
        /// <summary>
        /// The projector library has no reset call, so, as on the monitor page, the reset puts
        /// back the values the page read when it opened.
        /// </summary>
        public void FactoryReset_monitor_setting()
        {
            Reback_monitor_setting();
        }

        //Reback for user setting
        public void Reback_monitor_setting()
        {
            // Sets each supported control back to its restore_ value while IsQueryMode is false,
            // so every control that actually changes raises its handler and sends the old value to
            // the projector. WPF raises no event for a control already at that value, so unchanged
            // items are not resent. Items whose flag is false, including ones locked by
            // disable_color_function, are skipped.
            DateTime mStart_time = System.DateTime.Now;
            if (QueryUIProfile.LumiSense.IsSupport == true)
            {
                // A restore value of -1 or one outside 0..3 matches no branch and leaves the
                // buttons as they are.
                if (restore_LumiSense == 1)
                {
                    radioButton_LumiSense_Normal.IsChecked = true;
                }
                else if (restore_LumiSense == 2)
                {
                    radioButton_LumiSense_Boost.IsChecked = true;
                }
                else if (restore_LumiSense == 3)
                {
                    radioButton_LumiSense_DB.IsChecked = true;
                }
                else if (restore_LumiSense == 0)
                {
                    radioButton_LumiSense_off.IsChecked = true;
                }

            }

            // Bluelight Shield is restored after LumiSense, so if both values were non-zero, the
            // handler of the later one checks the other group's Off button last.
            if (QueryUIProfile.BlueLightShield.IsSupport == true)
            {
                if (restore_BluelightShield == 1)
                {
                    radioButton_BluelightShield_Low.IsChecked = true;
                }
                else if (restore_BluelightShield == 2)
                {
                    radioButton_BluelightShield_Medium.IsChecked = true;
                }
                else if (restore_BluelightShield == 3)
                {
                    radioButton_BluelightShield_High.IsChecked = true;
                }
                else if (restore_BluelightShield == 0)
                {
                    radioButton_BluelightShield_off.IsChecked = true;
                }

            }

            //brightness slider
            if (QueryUIProfile.Brightness.IsSupport == true)
            {
                // The slider handler sends this value to the device when it differs from the
                // current one.
                slider_brightness.Value = restore_Brightness;
            }

            //constrast slider
            if (QueryUIProfile.Contrast.IsSupport == true)
            {
                slider_contrast.Value = restore_Contrast;
            }

            //Saturation slider
            if ((QueryUIProfile.Saturation.IsSupport == true) && (QueryUIProfile.Saturation.value != 999))
            {
                // The same 999 test as in SetUI_Status, so a saturation hidden there is not
                // restored.
                slider_saturation.Value = restore_Saturation;
            }

            //Gamma
            if (QueryUIProfile.Gamma.IsSupport == true)
            {
                // restore_Gamma is the device code and serves as the index into the ten names; the
                // selection then sends that code through combobox_Gamma_SelectionChanged if it
                // differs from the current one.
                combobox_Gamma.SelectedItem = Gamma_Total_List[restore_Gamma];
            }

            //ECO
            if (QueryUIProfile.ECO.IsSupport == true)
            {
                // Restoring ECO runs ChangeEcoFilter, which may check LumiSense Off and lock or
                // unlock the filter buttons again.
                if (restore_ECO == 0)
                {
                    radioButton_Eco_off.IsChecked = true;
                }
                else if (restore_ECO == 1)
                {
                    radioButton_Eco_on.IsChecked = true;
                }
                else if (restore_ECO == 2)
                {
                    radioButton_Eco_pro.IsChecked = true;
                }

            }

            //Volume
            if (QueryUIProfile.SPK_Vol.IsSupport == true)
            {
                // Volume is restored as the raw device value.
                slider_Volume.Value = restore_SPKVol;
            }

            //3D_function
            if (QueryUIProfile.PJT_3D_function.IsSupport == true)
            {
                // Restoring the 3D mode runs Change3DfunctionFilter, with its 500 ms pauses and
                // format read-back.
                if (restore_3D_function == 0)
                {
                    radioButton_3Dfunction_off.IsChecked = true;
                }
                else if (restore_3D_function == 1)
                {
                    radioButton_3Dfunction_DLPLink.IsChecked = true;
                }
                else if (restore_3D_function == 2)
                {
                    radioButton_3Dfunction_VESA.IsChecked = true;
                }
                else if (restore_3D_function == 3)
                {
                    radioButton_3Dfunction_DLP3D120.IsChecked = true;
                }
            }

            //3D_format
            if (QueryUIProfile.PJT_3D_format.IsSupport == true)
            {
                // Each branch makes the same assignment; together they limit restoring to codes
                // 0..6, the seven list positions, and skip -1.
                if (restore_3D_format == 0)
                {
                    combobox_3Dformat.SelectedIndex = restore_3D_format;
                }
                else if (restore_3D_format == 1)
                {
                    combobox_3Dformat.SelectedIndex = restore_3D_format;
                }
                else if (restore_3D_format == 2)
                {
                    combobox_3Dformat.SelectedIndex = restore_3D_format;
                }
                else if (restore_3D_format == 3)
                {
                    combobox_3Dformat.SelectedIndex = restore_3D_format;
                }
                else if (restore_3D_format == 4)
                {
                    combobox_3Dformat.SelectedIndex = restore_3D_format;
                }
                else if (restore_3D_format == 5)
                {
                    combobox_3Dformat.SelectedIndex = restore_3D_format;
                }
                else if (restore_3D_format == 6)
                {
                    combobox_3Dformat.SelectedIndex = restore_3D_format;
                }
            }


            if (QueryUIProfile.Rgain.IsSupport == true)
            {
                // Gains are restored after 3D, so a 3D mode that locks these sliders still lets
                // their Value be set.
                slider_gain_red.Value = restore_Rgain;
            }

            if (QueryUIProfile.Ggain.IsSupport == true)
            {
                slider_gain_green.Value = restore_Ggain;
            }

            if (QueryUIProfile.Bgain.IsSupport == true)
            {
                slider_gain_blue.Value = restore_Bgain;
            }

            if (QueryUIProfile.R_hue.IsSupport == true)
            {
                // restore_R_Hue is already in slider form, so no offset is applied here; the
                // slider handler adds 100 when it sends.
                slider_Hue_R.Value = restore_R_Hue;
            }

            if (QueryUIProfile.G_hue.IsSupport == true)
            {
                slider_Hue_G.Value = restore_G_Hue;
            }

            if (QueryUIProfile.B_hue.IsSupport == true)
            {
                slider_Hue_B.Value = restore_B_Hue;
            }

            if (QueryUIProfile.C_hue.IsSupport == true)
            {
                slider_Hue_C.Value = restore_C_Hue;
            }

            if (QueryUIProfile.Y_hue.IsSupport == true)
            {
                slider_Hue_Y.Value = restore_Y_Hue;
            }

            if (QueryUIProfile.M_hue.IsSupport == true)
            {
                slider_Hue_M.Value = restore_M_Hue;
            }

            if (QueryUIProfile.R_sat.IsSupport == true)
            {
                // Saturations are restored without offset.
                slider_Sat_R.Value = restore_R_Sat;
            }

            if (QueryUIProfile.G_sat.IsSupport == true)
            {
                slider_Sat_G.Value = restore_G_Sat;
            }

            if (QueryUIProfile.B_sat.IsSupport == true)
            {
                slider_Sat_B.Value = restore_B_Sat;
            }

            if (QueryUIProfile.C_sat.IsSupport == true)
            {
                slider_Sat_C.Value = restore_C_Sat;
            }

            if (QueryUIProfile.Y_sat.IsSupport == true)
            {
                slider_Sat_Y.Value = restore_Y_Sat;
            }

            if (QueryUIProfile.M_sat.IsSupport == true)
            {
                slider_Sat_M.Value = restore_M_Sat;
            }

            String time_diff = (System.DateTime.Now - mStart_time).TotalMilliseconds.ToString();

        }


        /// <summary>
        /// Every change was already sent as it was made, so OK only leaves the page: it blocks for
        /// DelayTime_of_SetMode, navigates back and hides the main window's frame.
        /// </summary>
        private void button_OK_Click(object sender, RoutedEventArgs e)
        {
            DateTime mStart_time = System.DateTime.Now;
            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetMode);

            // Navigation goes back in the journal of the frame hosting this page.
            NavigationService.GoBack();
            // After navigating, the frame holding the settings pages is hidden.
            Form.frame_main_page.Visibility = System.Windows.Visibility.Hidden;


            String time_diff = (System.DateTime.Now - mStart_time).TotalMilliseconds.ToString();

        }

        /// <summary>
        /// Restores first, so the changed controls resend their original values, then leaves the
        /// page like OK. Cancel stays disabled until the query has filled the restore values.
        /// </summary>
        private void button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            DateTime mStart_time = System.DateTime.Now;

            // All restore writes, including any 500 ms pauses from the 3D handler, finish before
            // the pause and navigation below.
            Reback_monitor_setting();

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetMode);
            NavigationService.GoBack();
            Form.frame_main_page.Visibility = System.Windows.Visibility.Hidden;

            String time_diff = (System.DateTime.Now - mStart_time).TotalMilliseconds.ToString();
        }

        /// <summary>
        /// If the query is still running, the worker is asked to cancel and nothing is restored,
        /// since no control has been filled yet; otherwise the settings are restored as for Cancel.
        /// In both cases the page then leaves like OK.
        /// </summary>
        private void button_BackToGameView_Click(object sender, RoutedEventArgs e)
        {

            DateTime mStart_time = System.DateTime.Now;

            if (background_QuerryMCCSforUI.IsBusy)
            {
                // CancelAsync only sets CancellationPending. The worker checks it only before its
                // first read, so reads under way continue, and the completion handler still runs
                // SetUI_Status later.
                background_QuerryMCCSforUI.CancelAsync();
                image_waiting_gif_Alririo.IsEnabled = false;
                image_waiting_gif_Alririo.Visibility = Visibility.Hidden;
            }
            else
            {
                // The query has finished, so the restore_ fields hold the values shown when the
                // page opened.
                Reback_monitor_setting();
            }
            // Dispose does not wait for or stop work already under way on the worker.
            background_QuerryMCCSforUI.Dispose();

            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetMode);
            NavigationService.GoBack();
            Form.frame_main_page.Visibility = System.Windows.Visibility.Hidden;

            String time_diff = (System.DateTime.Now - mStart_time).TotalMilliseconds.ToString();
        }

        /// <summary>
        /// Puts back the values read on opening and stays on the page, blocking for
        /// DelayTime_of_SetMode afterwards.
        /// </summary>
        private void button_FactoryReset_Click(object sender, RoutedEventArgs e)
        {
            DateTime mStart_time = System.DateTime.Now;
            FactoryReset_monitor_setting();
            Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetMode);

            String time_diff = (System.DateTime.Now - mStart_time).TotalMilliseconds.ToString();
        }

        /// <summary>
        /// Sends the invert command on every click; the result goes to MCCS_Supported and is not
        /// shown.
        /// </summary>
        private void button_3D_Invert_Click(object sender, RoutedEventArgs e)
        {
            MCCS_Supported = AlririoMCCS_Projector_API.Projector_Set_3D_Invert();
        }


        /// <summary>
        /// Same pattern as the brightness slider, sending the red gain truncated to uint.
        /// </summary>
        private void slider_gain_red_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_Rgain_value != null)
            {
                label_Rgain_value.Content = (uint)slider_gain_red.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Rgain((uint)slider_gain_red.Value);
                }
            }
        }

        /// <summary>
        /// Same pattern, sending the green gain.
        /// </summary>
        private void slider_gain_green_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_Ggain_value != null)
            {
                label_Ggain_value.Content = (uint)slider_gain_green.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Ggain((uint)slider_gain_green.Value);
                }
            }
        }

        /// <summary>
        /// Same pattern, sending the blue gain.
        /// </summary>
        private void slider_gain_blue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_Bgain_value != null)
            {
                label_Bgain_value.Content = (uint)slider_gain_blue.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Bgain((uint)slider_gain_blue.Value);
                }
            }
        }

        /// <summary>
        /// The slider shows the signed hue, and the label shows it as a double. The device gets the
        /// value plus 100, so a slider at -3 sends 97. The cast to uint happens after the addition,
        /// so a fractional value is truncated then: -3.4 becomes 96.6 and is sent as 96.
        /// </summary>
        private void slider_Hue_R_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

            if (label_Hue_R_value != null)
            {
                label_Hue_R_value.Content = (double)slider_Hue_R.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Hue_R((uint)(slider_Hue_R.Value + 100));
                }
            }
        }

        /// <summary>
        /// Same +100 offset as the red hue.
        /// </summary>
        private void slider_Hue_G_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

            if (label_Hue_G_value != null)
            {
                label_Hue_G_value.Content = (double)slider_Hue_G.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Hue_G((uint)(slider_Hue_G.Value + 100));
                }
            }
        }

        /// <summary>
        /// Same +100 offset as the red hue, for blue.
        /// </summary>
        private void slider_Hue_B_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

            if (label_Hue_B_value != null)
            {
                label_Hue_B_value.Content = (double)slider_Hue_B.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Hue_B((uint)(slider_Hue_B.Value + 100));
                }
            }
        }

        /// <summary>
        /// Same +100 offset, for cyan.
        /// </summary>
        private void slider_Hue_C_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

            if (label_Hue_C_value != null)
            {
                label_Hue_C_value.Content = (double)slider_Hue_C.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Hue_C((uint)(slider_Hue_C.Value + 100));
                }
            }
        }

        /// <summary>
        /// Same +100 offset, for yellow.
        /// </summary>
        private void slider_Hue_Y_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

            if (label_Hue_Y_value != null)
            {
                label_Hue_Y_value.Content = (double)slider_Hue_Y.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Hue_Y((uint)(slider_Hue_Y.Value + 100));
                }
            }
        }

        /// <summary>
        /// Same +100 offset, for magenta.
        /// </summary>
        private void slider_Hue_M_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

            if (label_Hue_M_value != null)
            {
                label_Hue_M_value.Content = (double)slider_Hue_M.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Hue_M((uint)(slider_Hue_M.Value + 100));
                }
            }
        }

        /// <summary>
        /// Saturation sliders send their value as is, truncated to uint, with no offset.
        /// </summary>
        private void slider_Sat_R_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

            if (label_Sat_R_value != null)
            {
                label_Sat_R_value.Content = (uint)slider_Sat_R.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Sat_R((uint)slider_Sat_R.Value);
                }
            }
        }

        /// <summary>
        /// Same pattern as the red saturation.
        /// </summary>
        private void slider_Sat_G_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

            if (label_Sat_G_value != null)
            {
                label_Sat_G_value.Content = (uint)slider_Sat_G.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Sat_G((uint)slider_Sat_G.Value);
                }
            }
        }

        /// <summary>
        /// Same pattern, for blue saturation.
        /// </summary>
        private void slider_Sat_B_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

            if (label_Sat_B_value != null)
            {
                label_Sat_B_value.Content = (uint)slider_Sat_B.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Sat_B((uint)slider_Sat_B.Value);
                }
            }
        }

        /// <summary>
        /// Same pattern, for cyan saturation.
        /// </summary>
        private void slider_Sat_C_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

            if (label_Sat_C_value != null)
            {
                label_Sat_C_value.Content = (uint)slider_Sat_C.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Sat_C((uint)slider_Sat_C.Value);
                }
            }
        }

        /// <summary>
        /// Same pattern, for yellow saturation.
        /// </summary>
        private void slider_Sat_Y_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

            if (label_Sat_Y_value != null)
            {
                label_Sat_Y_value.Content = (uint)slider_Sat_Y.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Sat_Y((uint)slider_Sat_Y.Value);
                }
            }
        }

        /// <summary>
        /// Same pattern, for magenta saturation.
        /// </summary>
        private void slider_Sat_M_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

            if (label_Sat_M_value != null)
            {
                label_Sat_M_value.Content = (uint)slider_Sat_M.Value;
                if (IsQueryMode == false)
                {
                    MCCS_Supported = AlririoMCCS_Projector_API.Projector_SET_Sat_M((uint)slider_Sat_M.Value);
                }
            }
        }

        /// <summary>
        /// Maps the selected text back to the device gamma code by its place in Gamma_Total_List; a
        /// null selection or any text not in that list sends nothing. Because the match is on text,
        /// the combo box items must stay the exact strings that default_gamma_setting copies from
        /// Gamma_Total_List.
        /// </summary>
        private void combobox_Gamma_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //new EDID: 0x85, 0xAF, 0xC7

            String mGamma = combobox_Gamma.SelectedItem as String;

            // The selected item is read before this test, but nothing is sent while SetUI_Status
            // fills the controls.
            if (IsQueryMode == true)
            {
                return;
            }

            if (mGamma == "1.3")
            {
                AlririoMCCS_Projector_API.Projector_Set_Gamma(0);
            }
            else if (mGamma == "1.8")
            {
                AlririoMCCS_Projector_API.Projector_Set_Gamma(1);
            }
            else if (mGamma == "2.0")
            {
                AlririoMCCS_Projector_API.Projector_Set_Gamma(2);
            }
            else if (mGamma == "2.2")
            {
                AlririoMCCS_Projector_API.Projector_Set_Gamma(3);
            }
            else if (mGamma == "2.2 S-Curve")
            {
                AlririoMCCS_Projector_API.Projector_Set_Gamma(4);
            }
            else if (mGamma == "2.2 B.E.1")
            {
                AlririoMCCS_Projector_API.Projector_Set_Gamma(5);
            }
            else if (mGamma == "2.2 B.E.2")
            {
                AlririoMCCS_Projector_API.Projector_Set_Gamma(6);
            }
            else if (mGamma == "2.2 W.E.")
            {
                AlririoMCCS_Projector_API.Projector_Set_Gamma(7);
            }
            else if (mGamma == "2.2 C.E.")
            {
                AlririoMCCS_Projector_API.Projector_Set_Gamma(8);
            }
            else if (mGamma == "2.4")
            {
                // "2.4" is the last of the ten codes, matching index 9 of Gamma_Total_List.
                AlririoMCCS_Projector_API.Projector_Set_Gamma(9);
            }
        }

        /// <summary>
        /// Asks for a file name, by default the model name, an underscore and the given mode text,
        /// and only if the user confirms reads the current device values and writes them as an XML
        /// profile. Each item whose read gave -1 is left out. The XML is built as text, parsed with
        /// LoadXml and saved with PreserveWhitespace so that the indentation and line breaks in the
        /// strings are kept.
        /// </summary>
        public static void Export_Projector_Profile(String DisplayMode)
        {
            DateTime mStart_time = System.DateTime.Now;

            //Export File Name
            Microsoft.Win32.SaveFileDialog mxml_save = new Microsoft.Win32.SaveFileDialog();
            // Only .xml files are offered in the dialog.
            mxml_save.Filter = "xml (*.xml)|*.xml";
            mxml_save.FileName = MainWindow.Get_Mondel_Name() + "_" + DisplayMode;
            // ShowDialog returns a nullable bool; choosing Cancel gives false and skips both the
            // query and the write.
            if ((bool)mxml_save.ShowDialog())
            {
                // The device is read only after the user has picked a file, so the export holds
                // the values of that moment.
                QueryMCCS_for_ExportXML();
                print_Current_Value();



                System.Xml.XmlDocument xmlDoc = new XmlDocument();
                // This has to be set before LoadXml so that the spaces and line breaks in the
                // built string survive into the saved file.
                xmlDoc.PreserveWhitespace = true;

                // Each element string stays null when its item is missing. String concatenation
                // treats null as empty, so a missing item leaves no trace in the file.
                String xml_displaymode = null;
                String xml_LumiSense = null;
                String xml_Bluelight = null;
                String xml_Brightness = null;
                String xml_Contrast = null;
                String xml_Saturation = null;
                String xml_Gamma = null;
                String xml_Eco = null;
                String xml_SPK_Eco = null;
                String xml_3D_function = null;
                String xml_3D_format = null;
                String xml_Rgain = null;
                String xml_Ggain = null;
                String xml_Bgain = null;
                String xml_R_Hue = null;
                String xml_G_Hue = null;
                String xml_B_Hue = null;
                String xml_C_Hue = null;
                String xml_Y_Hue = null;
                String xml_M_Hue = null;
                String xml_R_Sat = null;
                String xml_G_Sat = null;
                String xml_B_Sat = null;
                String xml_C_Sat = null;
                String xml_Y_Sat = null;
                String xml_M_Sat = null;
                String xml_ColorProfile = null;

                // The DISPLAYMODE element is written as 0 every time; the DisplayMode argument
                // only names the file.
                xml_displaymode = "   <DISPLAYMODE>0</DISPLAYMODE> \n";

                if (Current_LumiSense != -1)
                {
                    // Values are written as decimal integers, and Import reads them back in base
                    // 10.
                    xml_LumiSense = "   <LUMISENSE>" + Current_LumiSense.ToString() + "</LUMISENSE> \n";
                }

                if (Current_BluelightShield != -1)
                {
                    xml_Bluelight = "   <BLUELIGHTSHIELD>" + Current_BluelightShield.ToString() + "</BLUELIGHTSHIELD> \n";
                }

                if (Current_Brightness != -1)
                {
                    // Brightness is written as read, with no scaling.
                    xml_Brightness = "   <BRIGHTNESS>" + Current_Brightness.ToString() + "</BRIGHTNESS> \n";
                }

                if (Current_Contrast != -1)
                {
                    xml_Contrast = "   <CONTRAST>" + Current_Contrast.ToString() + "</CONTRAST> \n";
                }

                if (Current_Saturation != -1)
                {
                    xml_Saturation = "   <SATURATION>" + Current_Saturation.ToString() + "</SATURATION> \n";
                }

                if (Current_Gamma != -1)
                {
                    xml_Gamma = "   <GAMMA>" + Current_Gamma.ToString() + "</GAMMA> \n";
                }

                if (Current_ECO != -1)
                {
                    xml_Eco = "   <ECO>" + Current_ECO.ToString() + "</ECO> \n";
                }

                if (Current_SPKVol != -1)
                {
                    xml_SPK_Eco = "   <SPKVOL>" + Current_SPKVol.ToString() + "</SPKVOL> \n";
                }

                //3D_function
                if (Current_3D_function != -1)
                {
                    // PJT3DFUNCTION holds the function code: 0 for off, 1..3 for the three modes.
                    xml_3D_function = "   <PJT3DFUNCTION>" + Current_3D_function.ToString() + "</PJT3DFUNCTION> \n";
                }
                //3D_Format
                if (Current_3D_format != -1)
                {
                    xml_3D_format = "   <PJT3DFORMAT>" + Current_3D_format.ToString() + "</PJT3DFORMAT> \n";
                }

                if (Current_Rgain != -1)
                {
                    xml_Rgain = "   <RGAIN>" + Current_Rgain.ToString() + "</RGAIN> \n";
                }

                if (Current_Ggain != -1)
                {
                    xml_Ggain = "   <GGAIN>" + Current_Ggain.ToString() + "</GGAIN> \n";
                }

                if (Current_Bgain != -1)
                {
                    xml_Bgain = "   <BGAIN>" + Current_Bgain.ToString() + "</BGAIN> \n";
                }

                if (Current_R_Hue != -1)
                {
                    // Converts the raw hue to the signed form used in the file, so device 97
                    // becomes -3, and Import adds 100 back. The static field itself is changed, so
                    // it holds the signed value until the next query.
                    Current_R_Hue -= 100;
                    xml_R_Hue = "   <RHUE>" + Current_R_Hue.ToString() + "</RHUE> \n";
                }

                if (Current_G_Hue != -1)
                {
                    Current_G_Hue -= 100;
                    xml_G_Hue = "   <GHUE>" + Current_G_Hue.ToString() + "</GHUE> \n";
                }

                if (Current_B_Hue != -1)
                {
                    Current_B_Hue -= 100;
                    xml_B_Hue = "   <BHUE>" + Current_B_Hue.ToString() + "</BHUE> \n";
                }

                if (Current_C_Hue != -1)
                {
                    Current_C_Hue -= 100;
                    xml_C_Hue = "   <CHUE>" + Current_C_Hue.ToString() + "</CHUE> \n";
                }

                if (Current_Y_Hue != -1)
                {
                    Current_Y_Hue -= 100;
                    xml_Y_Hue = "   <YHUE>" + Current_Y_Hue.ToString() + "</YHUE> \n";
                }

                if (Current_M_Hue != -1)
                {
                    Current_M_Hue -= 100;
                    xml_M_Hue = "   <MHUE>" + Current_M_Hue.ToString() + "</MHUE> \n";
                }

                if (Current_R_Sat != -1)
                {
                    // Saturations are written as read, without offset.
                    xml_R_Sat = "   <RSAT>" + Current_R_Sat.ToString() + "</RSAT> \n";
                }

                if (Current_G_Sat != -1)
                {
                    xml_G_Sat = "   <GSAT>" + Current_G_Sat.ToString() + "</GSAT> \n";
                }

                if (Current_B_Sat != -1)
                {
                    xml_B_Sat = "   <BSAT>" + Current_B_Sat.ToString() + "</BSAT> \n";
                }

                if (Current_C_Sat != -1)
                {
                    xml_C_Sat = "   <CSAT>" + Current_C_Sat.ToString() + "</CSAT> \n";
                }

                if (Current_Y_Sat != -1)
                {
                    xml_Y_Sat = "   <YSAT>" + Current_Y_Sat.ToString() + "</YSAT> \n";
                }

                if (Current_M_Sat != -1)
                {
                    xml_M_Sat = "   <MSAT>" + Current_M_Sat.ToString() + "</MSAT> \n";
                }

                //PJT color profile
                if (Current_ColorProfile != -1)
                {
                    xml_ColorProfile = "   <COLORPROFILE>" + Current_ColorProfile.ToString() + "</COLORPROFILE> \n";
                }

                // The element order here is the order of the file; Import finds elements by name,
                // so the order does not matter to it.
                String xmlstr = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n"
                                   + "<ACERPROFILE> \n"
                                   + "   <MODELNAME>"
                                   + MainWindow.Get_Mondel_Name()
                                   + "</MODELNAME> \n"
                                   + xml_displaymode
                                   + xml_LumiSense
                                   + xml_Bluelight
                                   + xml_Brightness
                                   + xml_Contrast
                                   + xml_Saturation
                                   + xml_Gamma
                                   + xml_Eco
                                   + xml_SPK_Eco
                                   + xml_3D_function
                                   + xml_3D_format
                                   + xml_Rgain
                                   + xml_Ggain
                                   + xml_Bgain
                                   + xml_R_Hue
                                   + xml_G_Hue
                                   + xml_B_Hue
                                   + xml_C_Hue
                                   + xml_Y_Hue
                                   + xml_M_Hue
                                   + xml_R_Sat
                                   + xml_G_Sat
                                   + xml_B_Sat
                                   + xml_C_Sat
                                   + xml_Y_Sat
                                   + xml_M_Sat
                                   + xml_ColorProfile //20160826 add for color profile
                                   + "</ACERPROFILE>";
                // LoadXml throws if the text is not well formed, and the file is then not written.
                xmlDoc.LoadXml(xmlstr);

                // Save overwrites an existing file at that path.
                xmlDoc.Save(mxml_save.FileName);
            }
            String time_diff = (System.DateTime.Now - mStart_time).TotalMilliseconds.ToString();

        }

        /// <summary>
        /// Returns 2 when the dialog is cancelled, 1 after writing the items, and 0 when the file
        /// does not have exactly one ACERPROFILE element, names a different model, or anything in
        /// the try block throws. Every element is parsed before the first device write, so a model
        /// mismatch or a bad number returns 0 without touching the projector. The writes run on the
        /// calling thread with 26 pauses of DelayTime_of_SetEachItem, 7800 ms in total.
        /// </summary>
        public static int Import_Projector_Profile(int DisplayMode)
        {
            //Add for drive C:\,D:\...  20151009
            Microsoft.Win32.OpenFileDialog file_open = new Microsoft.Win32.OpenFileDialog();
            file_open.Filter = "xml|*.xml";
            Nullable<bool> result = file_open.ShowDialog();
            // Only a true result proceeds; false or null from the dialog returns 2.
            if (result == true)
            {
                DateTime mStart_time = System.DateTime.Now;
                XmlDocument xmlDoc = new XmlDocument();
                try
                {
                    // Load throws for a missing file or malformed XML, and the catch below turns
                    // that into 0.
                    xmlDoc.Load(file_open.FileName);

                    // GetElementsByTagName searches the whole document, so a second ACERPROFILE
                    // anywhere, even a nested one, gives a count of 2 and the file is rejected.
                    XmlNodeList xNodeList = xmlDoc.GetElementsByTagName("ACERPROFILE");

                    if (xNodeList.Count == 1)
                    {
                        // A fresh profile, so every IsSupport starts false and only elements
                        // present in this file are written.
                        ImportProfile = new AlririoProfile();
                        // Only direct children of the root are read. Names are compared ignoring
                        // case, and unknown names, including comment nodes, are skipped. With the
                        // default whitespace setting, XmlDocument drops the indentation, so the
                        // children are the elements themselves.
                        for (int i = 0; i < xNodeList[0].ChildNodes.Count; i++)
                        {
                            // A file without a MODELNAME element skips the model check entirely,
                            // and its other items are still applied.
                            if (((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "MODELNAME", true)) == 0))
                            {
                                ImportProfile.ModelName.Item = xNodeList[0].ChildNodes.Item(i).InnerText.Trim();

                                // Case-insensitive comparison with the model name of the connected
                                // device; a mismatch returns 0 at once, before any write.
                                if (String.Compare(MainWindow.Get_Mondel_Name(), ImportProfile.ModelName.Item, true) == 0)
                                {//for performance do this step at beginning.
                                    ImportProfile.ModelName.IsSupport = true;
                                }
                                else
                                {
                                    //can't match model name
                                    return 0;
                                }
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "DISPLAYMODE", true)) == 0)
                            {
                                // The display mode is parsed and flagged but is not written to the
                                // device below.
                                ImportProfile.DisplayMode.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim());
                                ImportProfile.DisplayMode.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "LUMISENSE", true)) == 0)
                            {
                                // The second argument is the number base: Max_Support_Gamma_num is
                                // 10, so the text is read as decimal. ToUInt32 throws on a leading
                                // minus sign or a value above 4294967295, and the catch returns 0.
                                ImportProfile.LumiSense.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.LumiSense.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "BLUELIGHTSHIELD", true)) == 0)
                            {
                                ImportProfile.BlueLightShield.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.BlueLightShield.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "BRIGHTNESS", true)) == 0)
                            {
                                ImportProfile.Brightness.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.Brightness.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "CONTRAST", true)) == 0)
                            {
                                ImportProfile.Contrast.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.Contrast.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "SATURATION", true)) == 0)
                            {
                                ImportProfile.Saturation.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.Saturation.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "GAMMA", true)) == 0)
                            {
                                // The gamma code is sent as is, so it has to be one of the
                                // device's codes 0..9.
                                ImportProfile.Gamma.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.Gamma.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "ECO", true)) == 0)
                            {
                                ImportProfile.ECO.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.ECO.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "SPKVOL", true)) == 0)
                            {
                                ImportProfile.SPK_Vol.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.SPK_Vol.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "PJT3DFUNCTION", true)) == 0)
                            {
                                ImportProfile.PJT_3D_function.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.PJT_3D_function.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "PJT3DFORMAT", true)) == 0)
                            {
                                ImportProfile.PJT_3D_format.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.PJT_3D_format.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "RGAIN", true)) == 0)
                            {
                                ImportProfile.Rgain.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.Rgain.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "GGAIN", true)) == 0)
                            {
                                ImportProfile.Ggain.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.Ggain.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "BGAIN", true)) == 0)
                            {
                                ImportProfile.Bgain.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.Bgain.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "RHUE", true)) == 0)
                            {
                                // Hue is stored in the file in signed form. With base 10, ToInt32
                                // accepts a leading minus, and adding 100 gives the device form,
                                // so -3 becomes 97. A value below -100 would wrap when cast to
                                // uint, so -101 would become 4294967295.
                                ImportProfile.R_hue.value = (uint)(Convert.ToInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num) + 100);
                                ImportProfile.R_hue.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "GHUE", true)) == 0)
                            {
                                ImportProfile.G_hue.value = (uint)(Convert.ToInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num) + 100);
                                ImportProfile.G_hue.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "BHUE", true)) == 0)
                            {
                                ImportProfile.B_hue.value = (uint)(Convert.ToInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num) + 100);
                                ImportProfile.B_hue.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "CHUE", true)) == 0)
                            {
                                ImportProfile.C_hue.value = (uint)(Convert.ToInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num) + 100);
                                ImportProfile.C_hue.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "YHUE", true)) == 0)
                            {
                                ImportProfile.Y_hue.value = (uint)(Convert.ToInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num) + 100);
                                ImportProfile.Y_hue.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "MHUE", true)) == 0)
                            {
                                ImportProfile.M_hue.value = (uint)(Convert.ToInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num) + 100);
                                ImportProfile.M_hue.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "RSAT", true)) == 0)
                            {
                                ImportProfile.R_sat.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.R_sat.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "GSAT", true)) == 0)
                            {
                                ImportProfile.G_sat.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.G_sat.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "BSAT", true)) == 0)
                            {
                                ImportProfile.B_sat.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.B_sat.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "CSAT", true)) == 0)
                            {
                                ImportProfile.C_sat.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.C_sat.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "YSAT", true)) == 0)
                            {
                                ImportProfile.Y_sat.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.Y_sat.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "MSAT", true)) == 0)
                            {
                                ImportProfile.M_sat.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.M_sat.IsSupport = true;
                            }
                            else if ((String.Compare(xNodeList[0].ChildNodes.Item(i).Name, "COLORPROFILE", true)) == 0) //20160826 for import PJT color profile
                            {
                                // The colour profile code goes into ImportProfile and is sent
                                // first of all the items.
                                ImportProfile.ColorProfile.value = Convert.ToUInt32(xNodeList[0].ChildNodes.Item(i).InnerText.Trim(), Max_Support_Gamma_num);
                                ImportProfile.ColorProfile.IsSupport = true;
                            }
                        }
                        if (ImportProfile.ColorProfile.IsSupport == true)//20160826 for import color profile with PJT
                        {
                            // Colour profile is the first write, with no pause before it; every
                            // other item is sent after it.
                            AlririoMCCS_Projector_API.Projector_Set_ColorProfile(ImportProfile.ColorProfile.value);
                        }
                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);//LumiSense & BlueLightSheild are used for eco off
                        if (ImportProfile.LumiSense.IsSupport == true)//LumiSense
                        {
                            // Each pause runs whether or not its item is present, which keeps the
                            // total at 26 pauses.
                            AlririoMCCS_Projector_API.Projector_Set_LumiSense(ImportProfile.LumiSense.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);//BlueLight_Shield
                        if (ImportProfile.BlueLightShield.IsSupport == true)//BlueLight_Shield
                        {
                            AlririoMCCS_Projector_API.Projector_Set_BlueLightShield(ImportProfile.BlueLightShield.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);//Brightness
                        if (ImportProfile.Brightness.IsSupport == true)
                        {
                            // Brightness is sent as the parsed value, whatever the LumiSense and
                            // Bluelight settings just sent.
                            AlririoMCCS_Projector_API.Projector_SET_Brightness(ImportProfile.Brightness.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);//Contrast
                        {
                            // Contrast is sent only when the file's Bluelight Shield value is 0. A
                            // file without BLUELIGHTSHIELD leaves that value at its default 0, so
                            // contrast is then sent.
                            if ((ImportProfile.Contrast.IsSupport == true) && (ImportProfile.BlueLightShield.value == 0))
                            {
                                AlririoMCCS_Projector_API.Projector_SET_Contrast(ImportProfile.Contrast.value);
                            }
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);//Saturation
                        if (ImportProfile.Saturation.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_SET_Saturation(ImportProfile.Saturation.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);//Gamma
                        if (ImportProfile.Gamma.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_Set_Gamma(ImportProfile.Gamma.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);//ECO
                        if (ImportProfile.ECO.IsSupport == true)
                        {
                            // ECO is sent after LumiSense and Bluelight Shield; the page's
                            // exclusivity rules between them are not applied here.
                            AlririoMCCS_Projector_API.Projector_Set_ECO(ImportProfile.ECO.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);//SPK_Vol
                        {
                            if (ImportProfile.SPK_Vol.IsSupport == true)
                            {
                                AlririoMCCS_Projector_API.Projector_SET_SPK_Volume(ImportProfile.SPK_Vol.value);
                            }
                        }
                        //3D_Function & 3D_Format
                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        if (ImportProfile.PJT_3D_function.IsSupport == true)
                        {
                            // The 3D function is sent before the format.
                            AlririoMCCS_Projector_API.Projector_Set_3D_function(ImportProfile.PJT_3D_function.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        if (ImportProfile.PJT_3D_format.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_Set_3D_format(ImportProfile.PJT_3D_format.value);
                        }


                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);//RGB gain
                        if (ImportProfile.Rgain.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_SET_Rgain(ImportProfile.Rgain.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        if (ImportProfile.Ggain.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_SET_Ggain(ImportProfile.Ggain.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        if (ImportProfile.Bgain.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_SET_Bgain(ImportProfile.Bgain.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);//RGB_Hue
                        if (ImportProfile.R_hue.IsSupport == true)
                        {
                            // The hue value is already in device form (+100) from parsing.
                            AlririoMCCS_Projector_API.Projector_SET_Hue_R(ImportProfile.R_hue.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        if (ImportProfile.G_hue.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_SET_Hue_G(ImportProfile.G_hue.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        if (ImportProfile.B_hue.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_SET_Hue_B(ImportProfile.B_hue.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        if (ImportProfile.C_hue.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_SET_Hue_C(ImportProfile.C_hue.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        if (ImportProfile.Y_hue.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_SET_Hue_Y(ImportProfile.Y_hue.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        if (ImportProfile.M_hue.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_SET_Hue_M(ImportProfile.M_hue.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);//RGB saturation
                        if (ImportProfile.R_sat.IsSupport == true)
                        {
                            // Saturations are sent without offset.
                            AlririoMCCS_Projector_API.Projector_SET_Sat_R(ImportProfile.R_sat.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        if (ImportProfile.G_sat.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_SET_Sat_G(ImportProfile.G_sat.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        if (ImportProfile.B_sat.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_SET_Sat_B(ImportProfile.B_sat.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        if (ImportProfile.C_sat.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_SET_Sat_C(ImportProfile.C_sat.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        if (ImportProfile.Y_sat.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_SET_Sat_Y(ImportProfile.Y_sat.value);
                        }

                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        if (ImportProfile.M_sat.IsSupport == true)
                        {
                            AlririoMCCS_Projector_API.Projector_SET_Sat_M(ImportProfile.M_sat.value);
                        }
                        // A final pause after the last write, before returning 1.
                        Thread.Sleep(AdvanceSetting_PJT.DelayTime_of_SetEachItem);
                        String time_diff = (System.DateTime.Now - mStart_time).TotalMilliseconds.ToString();

                        return 1;
                    }
                    else
                    {
                        // Reached when the document has zero or more than one ACERPROFILE element.
                        return 0;
                    }

                }
                catch (Exception)
                {
                    // Any exception in loading, parsing or writing lands here; writes already sent
                    // are not undone.
                    return 0;
                }
            }
            else
            {
                // 2 tells the caller that the dialog was closed without a file, which differs from
                // 0 for a rejected file.
                return 2;
            }
        }

        /// <summary>
        /// Sends ECO on directly, without the IsQueryMode test and without the LumiSense and
        /// Bluelight coupling of ChangeEcoFilter.
        /// </summary>
        private void ToggleButton_ECO_checked(object sender, RoutedEventArgs e)
        {
            AlririoMCCS_Projector_API.Projector_Set_ECO(1);
        }

        private void ToggleButton_ECO_unchecked(object sender, RoutedEventArgs e)
        {
            // Sends ECO off, with the same lack of coupling as the checked handler.
            AlririoMCCS_Projector_API.Projector_Set_ECO(0);
        }

        private void combobox_3Dformat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected index is the 3D format code. There is no IsQueryMode test, so
            // selections made by SetUI_Status, Reback_monitor_setting and Change3DfunctionFilter
            // are sent as well; an index of -1 or above 6 sends nothing.
            int mIndex = combobox_3Dformat.SelectedIndex;
            if (mIndex == 0)
            {
                AlririoMCCS_Projector_API.Projector_Set_3D_format(0);
            }
            else if (mIndex == 1)
            {
                AlririoMCCS_Projector_API.Projector_Set_3D_format(1);
            }
            else if (mIndex == 2)
            {
                AlririoMCCS_Projector_API.Projector_Set_3D_format(2);
            }
            else if (mIndex == 3)
            {
                AlririoMCCS_Projector_API.Projector_Set_3D_format(3);
            }
            else if (mIndex == 4)
            {
                AlririoMCCS_Projector_API.Projector_Set_3D_format(4);
            }
            else if (mIndex == 5)
            {
                AlririoMCCS_Projector_API.Projector_Set_3D_format(5);
            }
            else if (mIndex == 6)
            {
                AlririoMCCS_Projector_API.Projector_Set_3D_format(6);
            }
        }

        /// <summary>
        /// Decides whether the ECO Pro button is usable. The ECO support mask is decoded into two
        /// entries, which stay 0 if the query fails, and only entry 0 decides here. The button
        /// starts greyed and is enabled only when bit 0 is set and
        /// Alririo_Query_PJT_Support_EcoPro_Mode also returns true.
        /// </summary>
        private void Alririo_Query_PJT_Support_EcoPro()
        {
            //Eco + Pro
            int[] ECO_PlusPro_supprt_list = new int[2];
            uint mhighByte = 0;

            // The second out value lands in the shared MCCS_Max_Val and is not read here.
            MCCS_Supported = AlririoMCCS_Projector_API.Projector_Query_Support_EcoPro(ref mhighByte, ref MCCS_Max_Val);
            if (MCCS_Supported)
            {
                int i = 0;
                int compare_num = 0;
                for (i = 0; i < 2; i++)
                {
                    ECO_PlusPro_supprt_list[i] = 0;
                    // 2^i picks bit i, so a mask of 1 sets only entry 0.
                    compare_num = (int)Math.Pow(2, i);
                    if ((mhighByte & compare_num) == compare_num)
                    {
                        ECO_PlusPro_supprt_list[i] = 1;
                    }
                }
            }

            // The Pro button is greyed first, so any path that does not enable it below leaves it
            // greyed.
            radioButton_Eco_pro.Opacity = 0.3;
            radioButton_Eco_pro.IsEnabled = false;

            if (ECO_PlusPro_supprt_list[0] == 1) //support ECO Pro
            {
                MCCS_Supported = Alririo_Query_PJT_Support_EcoPro_Mode();
                if (MCCS_Supported)
                {
                    radioButton_Eco_pro.Opacity = 1;
                    radioButton_Eco_pro.IsEnabled = true;
                }
            }
            else
            {
                // This writes to the console only; nothing is shown to the user.
                Console.WriteLine("This Model not Support EcoPro Function");
                radioButton_Eco_pro.Opacity = 0.3;
                radioButton_Eco_pro.IsEnabled = false;
            }
        }

        private bool Alririo_Query_PJT_Support_EcoPro_Mode()
        {
            // Reads the display mode support masks and returns true only when bit 4 of lowByte is
            // set; a failed query returns false. Bits 0..15 of lowByte are decoded into the array,
            // and highByte is filled by the call but not examined.
            bool PJT_Support_EcoPro_mode = false;
            uint lowByte = 0;
            UInt32 highByte = 0;

            MCCS_Supported = AlririoMCCS_Projector_API.Projector_Query_SupportDisplayMode(ref highByte, ref lowByte);
            if (MCCS_Supported)
            {
                int j = 0;
                int compare_num = 0;
                // A new array on every call, so the entries come only from this query.
                Alririo_PJT_DisplayMode_supprt_list_HighByte = new int[Max_PJT_Support_Display_mode];
                for (j = 0; j < Max_PJT_Support_Display_mode; j++)
                {
                    Alririo_PJT_DisplayMode_supprt_list_HighByte[j] = 0;
                    compare_num = (int)Math.Pow(2, j);
                    // Bit j of lowByte goes to entry j, so a lowByte of 16 (binary 10000) sets
                    // only entry 4.
                    if ((lowByte & compare_num) == compare_num)
                    {
                        Alririo_PJT_DisplayMode_supprt_list_HighByte[j] = 1;
                    }
                }

                if (Alririo_PJT_DisplayMode_supprt_list_HighByte[4] == 1)
                {
                    PJT_Support_EcoPro_mode = true;
                }
                else
                {
                    PJT_Support_EcoPro_mode = false;

                }

            }

            // Also stored in MCCS_Supported by the caller, which enables the Pro button when it is
            // true.
            return PJT_Support_EcoPro_mode;
        }
    }
}
