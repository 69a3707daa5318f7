/*
 * Reads the connected monitor's picture and audio settings through MCCS calls, shows them on
 * sliders, radio buttons and a toggle, and sends each hand-made change straight back to the
 * monitor. The constructor picks per-model delays and reads the display mode. It then starts a
 * BackgroundWorker that fills the static QueryUIProfile, and its completion handler calls
 * SetUI_Status, which copies the profile to the controls and snapshots the restore_* values.
 * IsQueryMode lets code move controls without the handlers writing to the monitor. Cancel and Back
 * replay the snapshot, OK keeps the changes, and static methods export live values to XML or apply
 * a saved file.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Navigation;
using System.Windows.Threading;
using System.Xml;
using BelveZa.Alririo_Class;
using Microsoft.Win32;

namespace BelveZa.Page
{
    public partial class AdvanceSetting : System.Windows.Controls.Page
    {
        #region - Status Member -
        /// <summary>
        /// Scratch ref arguments shared by every get call in this class, on the worker thread and
        /// on the UI thread alike. Each call overwrites them, so a read value must be copied into
        /// QueryUIProfile, a slider or a restore_* field before the next call. Reading MCCS_Cur_Val
        /// later returns whatever the most recent call left there.
        /// </summary>
        private uint MCCS_Min_Val, MCCS_Max_Val, MCCS_Cur_Val;
        /// <summary>
        /// Success flag of the last get or set call made on the UI thread; it is only tested right
        /// after the call that assigned it.
        /// </summary>
        private bool MCCS_Supported;
        /// <summary>
        /// While true, the slider, toggle and radio-button handlers below update their labels but
        /// send nothing to the monitor. SetUI_Status, ChangeBlueLightFilter and ChangeColorTemp
        /// raise it around their own control changes, so showing a value read from the monitor does
        /// not echo a write back. It must be lowered again afterwards, or later user changes would
        /// be dropped without a write.
        /// </summary>
        private bool IsQueryMode;

        #endregion

        #region - Public -
        /// <summary>
        /// Pauses in milliseconds placed around MCCS calls. They are static and reassigned by every
        /// constructor, so the static export and import methods use the set picked by the most
        /// recently built page. Before any page exists they use these initial values, which equal
        /// the 1080P set.
        /// </summary>
        public static int DelayTime_of_SetMode = 250;
        public static int DelayTime_of_SetEachItem = 300;
        public static int DelayTime_of_GetEachItem = 300;
        public static int DelayTime_of_RGBGain = 500;
        /// <summary>
        /// Pause between reads in QueryMCCS_for_ExportXML. It is copied from
        /// DelayTime_of_GetEachItem at type initialisation, giving 300, and the constructor sets it
        /// to 150 when the model is treated as 4K.
        /// </summary>
        public static int DelayTime_of_GetEachItem_forExport = DelayTime_of_GetEachItem;
        #endregion

        /// <summary>
        /// The application's first window, cast with as, so it is null when that window is not a
        /// MainWindow. The OK, Cancel and Back handlers hide its frame_main_page after navigating
        /// back.
        /// </summary>
        private WelmeTo.MainWindow Form = System.Windows.Application.Current.Windows[0] as WelmeTo.MainWindow;

        /// <summary>
        /// Runs background_QuerryMCCSforUI_working off the UI thread, so the page can show its
        /// waiting image during the slow item-by-item reads. Cancellation is enabled for the Back
        /// button.
        /// </summary>
        private BackgroundWorker background_QuerryMCCSforUI = new BackgroundWorker();

        #region - Const Delay Time -
        /// <summary>
        /// The 4K and 1080P delay sets are chosen in the constructor. 4K uses the longer set and
        /// DelayTime_of_GetEachItem_ForRalrivo (150) for the export reads.
        /// </summary>
        const int DelayTime_of_SetMode_4K = 350;
        const int DelayTime_of_SetEachItem_4K = 350;
        const int DelayTime_of_GetEachItem_4K = 350;
        const int DelayTime_of_RGBGain_4K = 500;
        /// <summary>
        /// The 1080P values repeat the field initialisers above, so picking this set brings the
        /// four main delays back down after a 4K page raised them.
        /// </summary>
        const int DelayTime_of_SetMode_1080P = 250;
        const int DelayTime_of_SetEachItem_1080P = 300;
        const int DelayTime_of_GetEachItem_1080P = 300;
        const int DelayTime_of_RGBGain_1080P = 500;
        const int DelayTime_of_GetEachItem_ForRalrivo = 150;
        #endregion

        /// <summary>
        /// Order matters here. The display mode is read synchronously on the UI thread and stored
        /// in restore_DisplayMmdoe before the worker starts, because the worker uses that mode to
        /// decide, item by item, whether to read at all. The controls stay masked, and OK and
        /// Cancel stay disabled, until the worker completes without cancellation.
        /// </summary>
        public AdvanceSetting()
        {
            InitializeComponent();

            #region - 20180719 Check AD4K model -

            // An entry of SpecialModel_Array matches when the model name contains it as a
            // substring, so one entry can cover several model names. The loop stops at the first
            // match, and the special-model flag below forces the same result.
            bool Is_AD4K_model = false;
            for (int i = 0; i < AlririoMonitor_VCPCode_spec.SpecialModel_Array.Count; i++)
            {
                if (WelmeTo.MainWindow.Get_Mondel_Name().Contains(AlririoMonitor_VCPCode_spec.SpecialModel_Array[i]))
                {
                    Is_AD4K_model = true;
                    break;
                }
            }
            if (Alririo_Special_Model_List.IsConceptD_Model)
            {
                Is_AD4K_model = true;
            }
            // The 4K set uses 350 ms per set and get, 500 ms for RGB gains and 150 ms for export
            // reads. With every item supported, the worker then sleeps nine times, about 3150 ms,
            // against 2700 ms for the 1080P set.
            if (Is_AD4K_model)
            {
                DelayTime_of_SetMode = DelayTime_of_SetMode_4K;
                DelayTime_of_SetEachItem = DelayTime_of_SetEachItem_4K;
                DelayTime_of_GetEachItem = DelayTime_of_GetEachItem_4K;
                DelayTime_of_RGBGain = DelayTime_of_RGBGain_4K;
                DelayTime_of_GetEachItem_forExport = DelayTime_of_GetEachItem_ForRalrivo;
            }
            else
            {
                DelayTime_of_SetMode = DelayTime_of_SetMode_1080P;
                DelayTime_of_SetEachItem = DelayTime_of_SetEachItem_1080P;
                DelayTime_of_GetEachItem = DelayTime_of_GetEachItem_1080P;
                DelayTime_of_RGBGain = DelayTime_of_RGBGain_1080P;
            }

            #endregion

            #region - 20180928 show current language -

            // The main window's language dictionary must be merged before
            // SetTargerDisplayMode_Language runs, because that method looks up its
            // TargetDisplayMode_* keys in this page's Resources.
            this.Resources.MergedDictionaries.Add(WelmeTo.MainWindow.ResourceDic);

            #endregion

            // The mask, the waiting image and the dimmed, disabled OK and Cancel buttons block
            // input until the query finishes. Only background_QuerryMCCSforUI_WorkerCompleted
            // undoes this, and only when the worker was not cancelled.
            image_waiting_gif_Alririo.IsEnabled = true;
            image_waiting_gif_Alririo.Visibility = System.Windows.Visibility.Visible;
            UI_mask.Visibility = System.Windows.Visibility.Visible;
            button_OK.IsEnabled = false;
            button_Cancel.IsEnabled = false;
            button_OK.Opacity = 0.3;
            button_Cancel.Opacity = 0.3;
            // Handlers are attached before RunWorkerAsync is called below. The completion handler
            // runs on the UI thread because the worker is started from that thread.
            background_QuerryMCCSforUI.DoWork += background_QuerryMCCSforUI_working;
            background_QuerryMCCSforUI.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_QuerryMCCSforUI_WorkerCompleted);
            background_QuerryMCCSforUI.WorkerSupportsCancellation = true;

            //優先取得db
            QueryUIProfile.DisplayMode.IsSupport = AlririoMCCS_API.Monitor_GET_DisplayMode(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            // The display-mode read uses the main window's own delay rather than this page's set.
            // It happens on the UI thread, so page construction blocks for that time.
            Thread.Sleep(WelmeTo.MainWindow.QueryDisplayMode_DelayTime);
            // IsSupport is not checked before the copy, so whatever MCCS_Cur_Val holds after the
            // call becomes the mode. A mode of 0 is handled everywhere below as the User mode.
            QueryUIProfile.DisplayMode.value = MCCS_Cur_Val;
            // restore_DisplayMmdoe is static. It drives the worker's per-item rules, the
            // SetUI_Status placeholders, Reback_monitor_setting, FactoryReset_monitor_setting and
            // the OK button's mode handling.
            restore_DisplayMmdoe = (int)QueryUIProfile.DisplayMode.value;


            #region - 20190102 Applied Display Mode(Language) -
            // Shows the name of the mode that changes will apply to, which is why
            // restore_DisplayMmdoe has to be set just above.
            SetTargerDisplayMode_Language();
            #endregion

            #region - 20180719 QueryMCCS Thread -
            // The worker was created with this page and never started before this point, so this
            // test only guards against a second start.
            if (background_QuerryMCCSforUI.IsBusy != true)
            {
                background_QuerryMCCSforUI.RunWorkerAsync();
            }
            #endregion
        }

        /// <summary>
        /// Maps the stored display mode to a localized label: 0 User, 1 Standard, 2 ECO, 3 Graphic,
        /// 4 Movie, 5–7 Game1–3, 8 AdobeRGB, 9 sRGB, 10 REC709, 11 HDR, 12 Reading, 13 DarkRoom, 14
        /// DCI-P3, 15 CAD/CAM. For example, mode 6 looks up TargetDisplayMode_Game2. A mode outside
        /// 0–15, such as -1, clears the label. A known mode whose key is missing from Resources
        /// leaves the label's current content in place.
        /// </summary>
        private void SetTargerDisplayMode_Language()
        {
            //Base Mode
            if (restore_DisplayMmdoe == 0)//User
            {
                if (Resources["TargetDisplayMode_User"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_User"].ToString();
                    return;
                }

            }
            else if (restore_DisplayMmdoe == 5)//Game1 
            {
                if (Resources["TargetDisplayMode_Game1"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_Game1"].ToString();
                    return;
                }
            }
            else if (restore_DisplayMmdoe == 6)//Game2
            {
                if (Resources["TargetDisplayMode_Game2"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_Game2"].ToString();
                    return;
                }
            }
            else if (restore_DisplayMmdoe == 7)//Game3 
            {
                if (Resources["TargetDisplayMode_Game3"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_Game3"].ToString();
                    return;
                }
            }
            else if (restore_DisplayMmdoe == 1)//Standard
            {
                if (Resources["TargetDisplayMode_Standard"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_Standard"].ToString();
                    return;
                }
            }
            else if (restore_DisplayMmdoe == 2)//ECO
            {
                if (Resources["TargetDisplayMode_ECO"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_ECO"].ToString();
                    return;
                }
            }
            else if (restore_DisplayMmdoe == 3)//Graphic
            {
                if (Resources["TargetDisplayMode_Graphic"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_Graphic"].ToString();
                    return;
                }
            }
            else if (restore_DisplayMmdoe == 4)//Movie
            {
                if (Resources["TargetDisplayMode_Movie"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_Movie"].ToString();
                    return;
                }
            }
            else if (restore_DisplayMmdoe == 8)//AdobeRGB
            {
                if (Resources["TargetDisplayMode_AdobeRGB"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_AdobeRGB"].ToString();
                    return;
                }
            }
            else if (restore_DisplayMmdoe == 9)//sRGB
            {
                if (Resources["TargetDisplayMode_sRGB"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_sRGB"].ToString();
                    return;
                }
            }
            else if (restore_DisplayMmdoe == 10)//REC709
            {
                if (Resources["TargetDisplayMode_REC709"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_REC709"].ToString();
                    return;
                }
            }
            else if (restore_DisplayMmdoe == 11)//HDR
            {
                if (Resources["TargetDisplayMode_HDR"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_HDR"].ToString();
                    return;
                }
            }
            else if (restore_DisplayMmdoe == 12)//Reading
            {
                if (Resources["TargetDisplayMode_Reading"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_Reading"].ToString();
                    return;
                }
            }
            else if (restore_DisplayMmdoe == 13)//DarkRoom
            {
                // Mode 13 looks up the key spelled TargetDisplayMode_RarkRoom, so the resource
                // dictionary has to carry that exact key for the label to show.
                if (Resources["TargetDisplayMode_RarkRoom"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_RarkRoom"].ToString();
                    return;
                }
            }
            else if (restore_DisplayMmdoe == 14)//DCI-P3
            {
                if (Resources["TargetDisplayMode_DCI_P3"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_DCI_P3"].ToString();
                    return;
                }
            }
            else if (restore_DisplayMmdoe == 15)//CAD/CAM
            {
                if (Resources["TargetDisplayMode_CAD_CAM"] != null)
                {
                    label_ApplyDisplayMode.Content = Resources["TargetDisplayMode_CAD_CAM"].ToString();
                    return;
                }
            }
            else
            {
                label_ApplyDisplayMode.Content = null;
            }
        }

        /// <summary>
        /// Runs on a worker thread and must not touch controls; it only writes QueryUIProfile,
        /// which the completion handler reads on the UI thread. Items are read in a fixed order,
        /// each after a DelayTime_of_GetEachItem pause. CancellationPending is checked between
        /// items, so Back stops the query after at most one more read. An item is marked
        /// unsupported without any read when the current mode or the model's support flags rule it
        /// out.
        /// </summary>
        private void background_QuerryMCCSforUI_working(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (background_QuerryMCCSforUI.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }
            DateTime Rec_StartTime = DateTime.Now;

            #region -20180626-

            // The three flags start as supported. A model already listed in the registry takes its
            // OD, FPS and speaker-volume flags from there.
            bool SupportOD = true, SupportFPS = true, SupportSPKVOL = true;

            if (AlririoReadWriteRegistry.Find_Advance_SupportMonitor_fromReg(WelmeTo.MainWindow.Get_Mondel_Name()))
            {
                SupportOD = AlririoReadWriteRegistry.AlririoGet_Advance_SupportFunction_from_Registry(WelmeTo.MainWindow.Get_Mondel_Name(), "OD");
                SupportFPS = AlririoReadWriteRegistry.AlririoGet_Advance_SupportFunction_from_Registry(WelmeTo.MainWindow.Get_Mondel_Name(), "FPS");
                SupportSPKVOL = AlririoReadWriteRegistry.AlririoGet_Advance_SupportFunction_from_Registry(WelmeTo.MainWindow.Get_Mondel_Name(), "SPK_VOL");
            }
            else
            {
                // For a model not yet listed, the flags are decoded from the monitor's capability
                // string and stored at once under the model name, so later pages skip the decode.
                AlririoMCCS_API.Monitor_Decode_VCP_String(ref SupportOD, ref SupportFPS, ref SupportSPKVOL);

                AlririoReadWriteRegistry.AlririoSet_Advance_SupportFunction_to_Registry(WelmeTo.MainWindow.Get_Mondel_Name(), "OD", SupportOD);
                AlririoReadWriteRegistry.AlririoSet_Advance_SupportFunction_to_Registry(WelmeTo.MainWindow.Get_Mondel_Name(), "FPS", SupportFPS);
                AlririoReadWriteRegistry.AlririoSet_Advance_SupportFunction_to_Registry(WelmeTo.MainWindow.Get_Mondel_Name(), "SPK_VOL", SupportSPKVOL);
            }

            #endregion

            // Each read below is preceded by its own pause, the first one included, so consecutive
            // MCCS calls stay spaced apart.
            Thread.Sleep(DelayTime_of_GetEachItem);
            QueryUIProfile.Brightness.IsSupport = AlririoMCCS_API.Monitor_GET_Brightness(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);

            //20180517 Brightness slider
            if (restore_DisplayMmdoe == 11)	//C27QHDRm/C24QHDRm/C32QHDRm/C27HDRm/C24HDRm HDR mode
            {
                // In HDR mode (11) brightness is read but then reported unsupported, so
                // SetUI_Status disables the slider and shows it at 100.
                QueryUIProfile.Brightness.IsSupport = false;
            }

            // Only a supported item copies its value. An unsupported one keeps whatever the static
            // profile held from an earlier page, and SetUI_Status ignores that value.
            if (QueryUIProfile.Brightness.IsSupport == true)
            {
                QueryUIProfile.Brightness.value = MCCS_Cur_Val;
            }

            // Setting e.Cancel makes RunWorkerCompleted report Cancelled, so the completion
            // handler leaves the mask and the disabled buttons as they are.
            if (background_QuerryMCCSforUI.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }

            Thread.Sleep(DelayTime_of_GetEachItem);
            QueryUIProfile.Contrast.IsSupport = AlririoMCCS_API.Monitor_GET_Contrast(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);

            //20180517 Contract slider
            if (restore_DisplayMmdoe == 11 || //HDR mode
                    restore_DisplayMmdoe == 10 || //REC709 mode	
                    restore_DisplayMmdoe == 8 || //AdobeRGB mode	
                    restore_DisplayMmdoe == 14 || //DCI-P3 mode	
                    ((restore_DisplayMmdoe == 9) && Alririo_Special_Model_List.IsConceptD_Model == true))	//sRGB mode
            {
                // The locked modes are HDR (11), REC709 (10), AdobeRGB (8), DCI-P3 (14), and sRGB
                // (9) only on the special model. Contrast is still read in these modes and then
                // overridden. The blue-light, black-boost, gamma and colour-temperature items
                // below skip the read altogether, saving one delay each.
                QueryUIProfile.Contrast.IsSupport = false;
            }

            if (QueryUIProfile.Contrast.IsSupport == true)
            {
                QueryUIProfile.Contrast.value = MCCS_Cur_Val;
            }

            if (background_QuerryMCCSforUI.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }

            //20180608 DP only support SetColorTemp/GetColorTemp
            QueryUIProfile.Saturation.IsSupport = false;

            if (QueryUIProfile.Saturation.IsSupport == true)
            {
                QueryUIProfile.Saturation.value = MCCS_Cur_Val;
            }

            if (background_QuerryMCCSforUI.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }

            // Speaker volume is read only when the registry or the capability string allowed it;
            // otherwise it is unsupported without any bus traffic. Unlike brightness, its read
            // returns only current and maximum values.
            if (SupportSPKVOL == false)
            {
                QueryUIProfile.SPK_Vol.IsSupport = false;
            }
            else
            {
                Thread.Sleep(DelayTime_of_GetEachItem);
                QueryUIProfile.SPK_Vol.IsSupport = AlririoMCCS_API.Monitor_GET_SPK_Volume(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            }

            if (QueryUIProfile.SPK_Vol.IsSupport == true)
            {
                QueryUIProfile.SPK_Vol.value = MCCS_Cur_Val;
            }

            if (background_QuerryMCCSforUI.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }

            // Same mode test as for contrast. Example: in REC709 mode (10) on the 1080P set, blue
            // light, black boost, gamma and colour temperature are all skipped. The worker then
            // sleeps only five times (brightness, contrast, volume, refresh rate, OD), about 1500
            // ms.
            if (restore_DisplayMmdoe == 11 || //HDR mode
                    restore_DisplayMmdoe == 10 || //REC709 mode	
                    restore_DisplayMmdoe == 8 || //AdobeRGB mode	
                    restore_DisplayMmdoe == 14 || //DCI-P3 mode	
                    ((restore_DisplayMmdoe == 9) && Alririo_Special_Model_List.IsConceptD_Model == true))	//sRGB mode
            {
                QueryUIProfile.BlueLight_Level.IsSupport = false;
            }
            else
            {
                Thread.Sleep(DelayTime_of_GetEachItem);
                QueryUIProfile.BlueLight_Level.IsSupport = AlririoMCCS_API.Monitor_GET_BlueLight(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            }

            if (QueryUIProfile.BlueLight_Level.IsSupport == true)
            {
                QueryUIProfile.BlueLight_Level.value = MCCS_Cur_Val;
            }

            if (background_QuerryMCCSforUI.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }

            if (restore_DisplayMmdoe == 11 || //HDR mode
                    restore_DisplayMmdoe == 10 || //REC709 mode	
                    restore_DisplayMmdoe == 8 || //AdobeRGB mode	
                    restore_DisplayMmdoe == 14 || //DCI-P3 mode	
                    ((restore_DisplayMmdoe == 9) && Alririo_Special_Model_List.IsConceptD_Model == true))	//sRGB mode
            {
                QueryUIProfile.BlackBoost.IsSupport = false;
            }
            else
            {
                Thread.Sleep(DelayTime_of_GetEachItem);
                QueryUIProfile.BlackBoost.IsSupport = AlririoMCCS_API.Monitor_GET_BlackBoost(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            }

            if (QueryUIProfile.BlackBoost.IsSupport == true)
            {
                QueryUIProfile.BlackBoost.value = MCCS_Cur_Val;
            }

            if (background_QuerryMCCSforUI.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }

            if (restore_DisplayMmdoe == 11 || //HDR mode
                    restore_DisplayMmdoe == 10 || //REC709 mode	
                    restore_DisplayMmdoe == 8 || //AdobeRGB mode	
                    restore_DisplayMmdoe == 14 || //DCI-P3 mode	
                    ((restore_DisplayMmdoe == 9) && Alririo_Special_Model_List.IsConceptD_Model == true))	//sRGB mode
            {
                QueryUIProfile.Gamma.IsSupport = false;
            }
            else
            {
                Thread.Sleep(DelayTime_of_GetEachItem);
                QueryUIProfile.Gamma.IsSupport = AlririoMCCS_API.Monitor_GET_Gamma(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            }

            if (QueryUIProfile.Gamma.IsSupport == true)
            {
                QueryUIProfile.Gamma.value = MCCS_Cur_Val;
            }

            if (background_QuerryMCCSforUI.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }

            if (restore_DisplayMmdoe == 11 || //HDR mode
                    restore_DisplayMmdoe == 10 || //REC709 mode	
                    restore_DisplayMmdoe == 8 || //AdobeRGB mode	
                    restore_DisplayMmdoe == 14 || //DCI-P3 mode	
                    ((restore_DisplayMmdoe == 9) && Alririo_Special_Model_List.IsConceptD_Model == true))	//sRGB mode
            {
                QueryUIProfile.ColorTemp.IsSupport = false;
            }
            else
            {
                Thread.Sleep(DelayTime_of_GetEachItem);
                QueryUIProfile.ColorTemp.IsSupport = AlririoMCCS_API.Monitor_GET_ColorTemp(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            }

            if (QueryUIProfile.ColorTemp.IsSupport == true)
            {
                QueryUIProfile.ColorTemp.value = MCCS_Cur_Val;
            }

            if (background_QuerryMCCSforUI.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }

            // Refresh rate and OD are gated only by the model's support flags, never by the
            // display mode.
            if (SupportFPS == false)
            {
                QueryUIProfile.RefeshRate.IsSupport = false;
            }
            else
            {
                Thread.Sleep(DelayTime_of_GetEachItem);
                QueryUIProfile.RefeshRate.IsSupport = AlririoMCCS_API.Monitor_GET_RefreshRate(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            }

            if (QueryUIProfile.RefeshRate.IsSupport == true)
            {
                QueryUIProfile.RefeshRate.value = MCCS_Cur_Val;
            }

            if (background_QuerryMCCSforUI.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }

            if (SupportOD == false)
            {
                QueryUIProfile.OD.IsSupport = false;
            }
            else
            {
                Thread.Sleep(DelayTime_of_GetEachItem);
                QueryUIProfile.OD.IsSupport = AlririoMCCS_API.Monitor_GET_OD(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            }

            if (QueryUIProfile.OD.IsSupport == true)
            {
                QueryUIProfile.OD.value = MCCS_Cur_Val;
            }

            if (background_QuerryMCCSforUI.CancellationPending == true)
            {
                e.Cancel = true;
                return;
            }

            string dt = (DateTime.Now - Rec_StartTime).TotalMilliseconds.ToString();
        }

        /// <summary>
        /// Runs on the UI thread. A cancelled query can only come from the Back button, which has
        /// already navigated away, so nothing is done then. Otherwise the controls are filled first
        /// and only then is the page unmasked, so unfilled controls are never shown enabled.
        /// </summary>
        private void background_QuerryMCCSforUI_WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == false)
            {
                SetUI_Status();
                button_OK.IsEnabled = true;
                button_Cancel.IsEnabled = true;
                button_OK.Opacity = 1.0;
                button_Cancel.Opacity = 1.0;

                image_waiting_gif_Alririo.IsEnabled = false;
                image_waiting_gif_Alririo.Visibility = System.Windows.Visibility.Hidden;
                UI_mask.Visibility = System.Windows.Visibility.Hidden;
                print_Restore_Value();
            }
        }

        /// <summary>
        /// Copies QueryUIProfile to the controls on the UI thread. A supported item enables its
        /// controls at full opacity, shows the read value and snapshots it in its restore_* field.
        /// An unsupported one dims its controls to 0.3, disables them, shows a fixed placeholder
        /// and stores -1. IsQueryMode stays true throughout, so the change handlers raised by these
        /// assignments send nothing.
        /// </summary>
        public void SetUI_Status()
        {
            IsQueryMode = true;

            #region - Brightness -

            if (QueryUIProfile.Brightness.IsSupport == true)
            {
                slider_brightness.Opacity = 1;//Brightness slider 
                label_Brightness_value.Opacity = 1;
                label_brightness.Opacity = 1;
                slider_brightness.IsEnabled = true;
                slider_brightness.Value = QueryUIProfile.Brightness.value;
                // The label is taken from the slider after the slider has applied its own range,
                // truncated to an unsigned integer.
                label_Brightness_value.Content = (uint)slider_brightness.Value;

                restore_Brightness = (int)QueryUIProfile.Brightness.value;
            }
            else
            {
                slider_brightness.Opacity = 0.3;//Brightness slider
                label_Brightness_value.Opacity = 0.3;
                label_brightness.Opacity = 0.3;
                slider_brightness.IsEnabled = false;

                // The placeholder depends on the mode: HDR (11) shows 100, and every other mode
                // shows 0.
                if (restore_DisplayMmdoe == 11)//C27QHDRm/C24QHDRm/C32QHDRm/C27HDRm/C24HDRm HDR mode
                {
                    slider_brightness.Value = 100;
                    label_Brightness_value.Content = "100";
                }
                else//其他mode為0
                {
                    slider_brightness.Value = 0;
                    label_Brightness_value.Content = "0";
                }


                // -1 marks the item as not snapshotted. Reback_monitor_setting, however, decides
                // by QueryUIProfile IsSupport rather than by this value.
                restore_Brightness = -1;
            }

            #endregion
            #region - Contrast -

            if (QueryUIProfile.Contrast.IsSupport == true)
            {
                slider_Contrast.Opacity = 1;//Contrast slider
                label_Contrast_value.Opacity = 1;
                label_contrast.Opacity = 1;
                slider_Contrast.IsEnabled = true;
                slider_Contrast.Value = QueryUIProfile.Contrast.value;
                label_Contrast_value.Content = (uint)slider_Contrast.Value;

                restore_Contrast = (int)QueryUIProfile.Contrast.value;
            }
            else
            {
                slider_Contrast.Opacity = 0.3;//Contrast slider
                label_Contrast_value.Opacity = 0.3;
                label_contrast.Opacity = 0.3;
                slider_Contrast.IsEnabled = false;
                // Unsupported contrast shows 50 as its placeholder, while saturation and volume
                // use 0 and black boost uses 5.
                label_Contrast_value.Content = "50";
                slider_Contrast.Value = 50;

                restore_Contrast = -1;
            }

            #endregion
            #region - Saturation -

            if (QueryUIProfile.Saturation.IsSupport == true)
            {
                slider_saturation.Opacity = 1;//Saturation slider
                label_saturation_value.Opacity = 1;
                label_saturation.Opacity = 1;
                slider_saturation.IsEnabled = true;
                slider_saturation.Value = QueryUIProfile.Saturation.value;
                label_saturation_value.Content = (uint)slider_saturation.Value;

                restore_Saturation = (int)QueryUIProfile.Saturation.value;
            }
            else
            {
                slider_saturation.Opacity = 0.3;//Saturation slider
                label_saturation_value.Opacity = 0.3;
                label_saturation.Opacity = 0.3;
                slider_saturation.IsEnabled = false;
                label_saturation_value.Content = "0";
                slider_saturation.Value = 0;

                restore_Saturation = -1;
            }

            #endregion
            #region - Volume -

            if (QueryUIProfile.SPK_Vol.IsSupport == true)
            {
                slider_volume.Opacity = 1;//Volume slider
                label_volume_value.Opacity = 1;
                label_volume.Opacity = 1;
                slider_volume.IsEnabled = true;
                slider_volume.Value = QueryUIProfile.SPK_Vol.value;
                label_volume_value.Content = (uint)slider_volume.Value;

                restore_SPKVol = (int)QueryUIProfile.SPK_Vol.value;
            }
            else
            {
                slider_volume.Opacity = 0.3;//Volume slider
                label_volume_value.Opacity = 0.3;
                label_volume.Opacity = 0.3;
                slider_volume.IsEnabled = false;
                slider_volume.Value = 0;
                label_volume_value.Content = "0";

                restore_SPKVol = -1;
            }

            #endregion
            #region - BlueLight -

            if (QueryUIProfile.BlueLight_Level.IsSupport == true)
            {
                radioButton_LowBlueLight_Standard.Opacity = 1;//BlueLight radioButton
                radioButton_LowBlueLight_Level4.Opacity = 1;
                radioButton_LowBlueLight_Level3.Opacity = 1;
                radioButton_LowBlueLight_Level2.Opacity = 1;
                radioButton_LowBlueLight_Level1.Opacity = 1;
                label_BlueLight.Opacity = 1;
                label_BlueLight.IsEnabled = true;
                radioButton_LowBlueLight_Standard.IsEnabled = true;
                radioButton_LowBlueLight_Level4.IsEnabled = true;
                radioButton_LowBlueLight_Level3.IsEnabled = true;
                radioButton_LowBlueLight_Level2.IsEnabled = true;
                radioButton_LowBlueLight_Level1.IsEnabled = true;
                // Raw levels 1–4 check the matching level button. 0 and any other value check
                // Standard, while restore_BlightlightLevel keeps the raw number.
                if (QueryUIProfile.BlueLight_Level.value == 4)
                {
                    radioButton_LowBlueLight_Level4.IsChecked = true;
                }
                else if (QueryUIProfile.BlueLight_Level.value == 3)
                {
                    radioButton_LowBlueLight_Level3.IsChecked = true;
                }
                else if (QueryUIProfile.BlueLight_Level.value == 2)
                {
                    radioButton_LowBlueLight_Level2.IsChecked = true;
                }
                else if (QueryUIProfile.BlueLight_Level.value == 1)
                {
                    radioButton_LowBlueLight_Level1.IsChecked = true;
                }
                else
                {
                    radioButton_LowBlueLight_Standard.IsChecked = true;
                }

                restore_BlightlightLevel = (int)QueryUIProfile.BlueLight_Level.value;
            }
            else
            {
                radioButton_LowBlueLight_Standard.Opacity = 0.3;//BlueLight radioButton
                radioButton_LowBlueLight_Level4.Opacity = 0.3;
                radioButton_LowBlueLight_Level3.Opacity = 0.3;
                radioButton_LowBlueLight_Level2.Opacity = 0.3;
                radioButton_LowBlueLight_Level1.Opacity = 0.3;
                label_BlueLight.Opacity = 0.3;
                label_BlueLight.IsEnabled = false;
                // Unsupported blue light still shows Standard checked, so the group never appears
                // empty.
                radioButton_LowBlueLight_Standard.IsChecked = true;
                radioButton_LowBlueLight_Standard.IsEnabled = false;
                radioButton_LowBlueLight_Level4.IsEnabled = false;
                radioButton_LowBlueLight_Level3.IsEnabled = false;
                radioButton_LowBlueLight_Level2.IsEnabled = false;
                radioButton_LowBlueLight_Level1.IsEnabled = false;

                restore_BlightlightLevel = -1;
            }

            #endregion
            #region - Blackboost -

            if (QueryUIProfile.BlackBoost.IsSupport == true)
            {
                slider_blackboost.Opacity = 1;//Blackboost slider
                label_Blackboost.Opacity = 1;
                label_blackboost_value.Opacity = 1;
                label_Blackboost.IsEnabled = true;
                slider_blackboost.IsEnabled = true;
                slider_blackboost.Value = QueryUIProfile.BlackBoost.value;
                label_blackboost_value.Content = (uint)slider_blackboost.Value;

                restore_BlackBoost = (int)QueryUIProfile.BlackBoost.value;
            }
            else
            {
                slider_blackboost.Opacity = 0.3;//Blackboost slider
                label_Blackboost.Opacity = 0.3;
                label_blackboost_value.Opacity = 0.3;
                label_Blackboost.IsEnabled = false;
                slider_blackboost.IsEnabled = false;
                slider_blackboost.Value = 5;
                label_blackboost_value.Content = "5";

                restore_BlackBoost = -1;
            }

            #endregion
            #region - Gamma -

            if (QueryUIProfile.Gamma.IsSupport == true)
            {
                radioButton_gamma18.Opacity = 1;//Gamma radioButton
                radioButton_gamma22.Opacity = 1;
                radioButton_gamma24.Opacity = 1;
                radioButton_gamma26.Opacity = 1;
                label_Gamma.Opacity = 1;
                label_Gamma.IsEnabled = true;
                radioButton_gamma18.IsEnabled = true;
                radioButton_gamma22.IsEnabled = true;
                radioButton_gamma24.IsEnabled = true;
                radioButton_gamma26.IsEnabled = true;
                // Raw gamma codes map as 0 → 1.8, 2 → 2.2, 3 → 2.4 and 4 → 2.6. Code 1 or anything
                // above 4 unchecks every button, yet the raw value is still snapshotted for
                // restore.
                if (QueryUIProfile.Gamma.value == 0)
                {
                    radioButton_gamma18.IsChecked = true;
                }
                else if (QueryUIProfile.Gamma.value == 2)
                {
                    radioButton_gamma22.IsChecked = true;
                }
                else if (QueryUIProfile.Gamma.value == 3)
                {
                    radioButton_gamma24.IsChecked = true;
                }
                else if (QueryUIProfile.Gamma.value == 4)
                {
                    radioButton_gamma26.IsChecked = true;
                }
                else
                {
                    radioButton_gamma18.IsChecked = false;
                    radioButton_gamma22.IsChecked = false;
                    radioButton_gamma24.IsChecked = false;
                    radioButton_gamma26.IsChecked = false;
                }

                restore_Gamma = (int)QueryUIProfile.Gamma.value;
            }
            else
            {
                radioButton_gamma18.Opacity = 0.3;//Gamma radioButton
                radioButton_gamma22.Opacity = 0.3;
                radioButton_gamma24.Opacity = 0.3;
                radioButton_gamma26.Opacity = 0.3;
                label_Gamma.Opacity = 0.3;
                label_Gamma.IsEnabled = false;
                radioButton_gamma18.IsChecked = false;
                radioButton_gamma22.IsChecked = true;
                radioButton_gamma24.IsChecked = false;
                radioButton_gamma26.IsChecked = false;
                radioButton_gamma18.IsEnabled = false;
                radioButton_gamma22.IsEnabled = false;
                radioButton_gamma24.IsEnabled = false;
                radioButton_gamma26.IsEnabled = false;

                // In REC709 mode (10) the disabled gamma group shows 2.4 instead of the 2.2
                // placeholder.
                if (restore_DisplayMmdoe == 10)
                {
                    //20180627 for rEC709 item do see text on picture
                    radioButton_gamma22.IsChecked = false;
                    radioButton_gamma24.IsChecked = true;
                }

                restore_Gamma = -1;
            }

            #endregion
            #region - ColorTemp -

            if (QueryUIProfile.ColorTemp.IsSupport == true)
            {
                radioButton_colortemp_warm.Opacity = 1;//ColorTemp radioButton
                radioButton_colortemp_normal.Opacity = 1;
                radioButton_colortemp_cool.Opacity = 1;
                radioButton_colortemp_bluelight.Opacity = 1;
                radioButton_colortemp_user.Opacity = 1;
                label_ColorTemp.Opacity = 1;
                label_ColorTemp.IsEnabled = true;
                radioButton_colortemp_warm.IsEnabled = true;
                radioButton_colortemp_normal.IsEnabled = true;
                radioButton_colortemp_cool.IsEnabled = true;
                radioButton_colortemp_bluelight.IsEnabled = true;
                radioButton_colortemp_user.IsEnabled = true;

                //20181225 SA0 requirement
                if (WelmeTo.MainWindow.Is_BV6_Model == true)
                {
                    // On BV6 models the Normal colour temperature is dimmed and disabled. If the
                    // monitor reports Normal (1), that button is still checked below.
                    radioButton_colortemp_normal.Opacity = 0.3;
                    radioButton_colortemp_normal.IsEnabled = false;
                }

                // Raw colour-temperature codes are 0 Warm, 1 Normal, 2 Cool, 3 BlueLight and 4
                // User. A code above 4 also checks User.
                if (QueryUIProfile.ColorTemp.value == 0)
                {
                    radioButton_colortemp_warm.IsChecked = true;
                }
                else if (QueryUIProfile.ColorTemp.value == 1)
                {
                    radioButton_colortemp_normal.IsChecked = true;
                }
                else if (QueryUIProfile.ColorTemp.value == 2)
                {
                    radioButton_colortemp_cool.IsChecked = true;
                }
                else if (QueryUIProfile.ColorTemp.value == 3)
                {
                    radioButton_colortemp_bluelight.IsChecked = true;
                }
                else if (QueryUIProfile.ColorTemp.value == 4)
                {
                    // Only the User colour temperature has adjustable RGB gains, so they are read
                    // here on the UI thread after the worker has finished. The three reads with
                    // DelayTime_of_GetEachItem pauses block the page for about 900 ms on the 1080P
                    // set, or 1050 ms on the 4K set, before it is unmasked. Each gain is copied
                    // out before the next read because they share MCCS_Cur_Val.
                    radioButton_colortemp_user.IsChecked = true;
                    #region -Rgain- 這裡讀取gain值 因為如果是0 user mode下面會是空的

                    Thread.Sleep(DelayTime_of_GetEachItem);
                    MCCS_Supported = AlririoMCCS_API.Monitor_GET_Rgain(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);

                    if (MCCS_Supported == true)
                    {
                        slider_Rgain.Opacity = 1;
                        label_Rgain_value.Opacity = 1;
                        label_Rgain.Opacity = 1;
                        slider_Rgain.IsEnabled = true;
                        slider_Rgain.Value = MCCS_Cur_Val;
                        label_Rgain_value.Content = (uint)slider_Rgain.Value;

                        restore_Rgain = (int)MCCS_Cur_Val;
                    }
                    else
                    {
                        slider_Rgain.Opacity = 0.3;
                        label_Rgain_value.Opacity = 0.3;
                        label_Rgain.Opacity = 0.3;
                        slider_Rgain.IsEnabled = false;
                        label_Rgain_value.Content = "0";
                        slider_Rgain.Value = 0;

                        restore_Rgain = -1;
                    }

                    #endregion
                    #region - Ggain -

                    Thread.Sleep(DelayTime_of_GetEachItem);
                    MCCS_Supported = AlririoMCCS_API.Monitor_GET_Ggain(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);

                    if (MCCS_Supported == true)
                    {
                        slider_Ggain.Opacity = 1;
                        label_Ggain_value.Opacity = 1;
                        label_Ggain.Opacity = 1;
                        slider_Ggain.IsEnabled = true;
                        slider_Ggain.Value = MCCS_Cur_Val;
                        label_Ggain_value.Content = (uint)slider_Ggain.Value;

                        restore_Ggain = (int)MCCS_Cur_Val;
                    }
                    else
                    {
                        slider_Ggain.Opacity = 0.3;
                        label_Ggain_value.Opacity = 0.3;
                        label_Ggain.Opacity = 0.3;
                        slider_Ggain.IsEnabled = false;
                        label_Ggain_value.Content = "0";
                        slider_Ggain.Value = 0;

                        restore_Ggain = -1;
                    }

                    #endregion
                    #region - Bgain -

                    Thread.Sleep(DelayTime_of_GetEachItem);
                    MCCS_Supported = AlririoMCCS_API.Monitor_GET_Bgain(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);

                    if (MCCS_Supported == true)
                    {
                        slider_Bgain.Opacity = 1;
                        label_Bgain_value.Opacity = 1;
                        label_Bgain.Opacity = 1;
                        slider_Bgain.IsEnabled = true;
                        slider_Bgain.Value = MCCS_Cur_Val;
                        label_Bgain_value.Content = (uint)slider_Bgain.Value;

                        restore_Bgain = (int)MCCS_Cur_Val;
                    }
                    else
                    {
                        slider_Bgain.Opacity = 0.3;
                        label_Bgain_value.Opacity = 0.3;
                        label_Bgain.Opacity = 0.3;
                        slider_Bgain.IsEnabled = false;
                        label_Bgain_value.Content = "0";
                        slider_Bgain.Value = 0;

                        restore_Bgain = -1;
                    }

                    #endregion
                }
                else
                {
                    radioButton_colortemp_user.IsChecked = true;
                }

                // restore_ColorTemp keeps the raw code. A code above 4 is therefore restored
                // through the fallback branch of Reback_monitor_setting, which checks User without
                // replaying gains.
                restore_ColorTemp = (int)QueryUIProfile.ColorTemp.value;
            }
            else
            {
                radioButton_colortemp_warm.Opacity = 0.3;//ColorTemp radioButton
                radioButton_colortemp_normal.Opacity = 0.3;
                radioButton_colortemp_cool.Opacity = 0.3;
                radioButton_colortemp_bluelight.Opacity = 0.3;
                radioButton_colortemp_user.Opacity = 0.3;
                label_ColorTemp.Opacity = 0.3;
                label_ColorTemp.IsEnabled = false;
                // Unsupported colour temperature shows Warm checked as its placeholder.
                radioButton_colortemp_warm.IsChecked = true;
                radioButton_colortemp_warm.IsEnabled = false;
                radioButton_colortemp_normal.IsEnabled = false;
                radioButton_colortemp_cool.IsEnabled = false;
                radioButton_colortemp_bluelight.IsEnabled = false;
                radioButton_colortemp_user.IsEnabled = false;

                restore_ColorTemp = -1;
            }

            #endregion
            #region - FPS -

            if (QueryUIProfile.RefeshRate.IsSupport == true)
            {
                label_RefreshRate.IsEnabled = true;
                Toggle_RefreshRate.IsEnabled = true;
                label_RefreshRate.Opacity = 1;//Toggle RefreshRate
                Toggle_RefreshRate.Opacity = 1;
                // Refresh-rate code 1 turns the toggle on; 0 and any other code leave it off.
                if (QueryUIProfile.RefeshRate.value == 0)
                {
                    Toggle_RefreshRate.IsChecked = false;
                }
                else if (QueryUIProfile.RefeshRate.value == 1)
                {
                    Toggle_RefreshRate.IsChecked = true;
                }
                else
                {
                    Toggle_RefreshRate.IsChecked = false;
                }

                restore_FPS = (int)QueryUIProfile.RefeshRate.value;
            }
            else
            {
                label_RefreshRate.Opacity = 0.3;//Toggle RefreshRate
                Toggle_RefreshRate.Opacity = 0.3;
                label_RefreshRate.IsEnabled = false;
                Toggle_RefreshRate.IsEnabled = false;

                restore_FPS = -1;
            }

            #endregion
            #region - OD -

            if (QueryUIProfile.OD.IsSupport == true)
            {
                label_OD.Opacity = 1;//OD radioButton
                radioButton_OD_Extreme.Opacity = 1;
                radioButton_OD_Normal.Opacity = 1;
                radioButton_OD_Off.Opacity = 1;
                label_OD.IsEnabled = true;
                radioButton_OD_Extreme.IsEnabled = true;
                radioButton_OD_Normal.IsEnabled = true;
                radioButton_OD_Off.IsEnabled = true;
                // OD codes are 0 Off, 1 Normal and 2 Extreme; any other code shows Off.
                if (QueryUIProfile.OD.value == 0)
                {
                    radioButton_OD_Off.IsChecked = true;
                }
                else if (QueryUIProfile.OD.value == 1)
                {
                    radioButton_OD_Normal.IsChecked = true;
                }
                else if (QueryUIProfile.OD.value == 2)
                {
                    radioButton_OD_Extreme.IsChecked = true;
                }
                else
                {
                    radioButton_OD_Off.IsChecked = true;
                }

                restore_OD = (int)QueryUIProfile.OD.value;
            }
            else
            {
                label_OD.Opacity = 0.3;//OD radioButton
                radioButton_OD_Extreme.Opacity = 0.3;
                radioButton_OD_Normal.Opacity = 0.3;
                radioButton_OD_Off.Opacity = 0.3;
                label_OD.IsEnabled = false;
                radioButton_OD_Off.IsChecked = true;
                radioButton_OD_Extreme.IsEnabled = false;
                radioButton_OD_Normal.IsEnabled = false;
                radioButton_OD_Off.IsEnabled = false;

                restore_OD = -1;
            }
            #endregion

            // From here on the handlers write to the monitor again.
            IsQueryMode = false;
        }

        private void frame_advance_page_Navigated(object sender, NavigationEventArgs e)
        {

        }

        #region - UI member & function -

        #region - Public -

        /// <summary>
        /// Static, so it outlives the page and is shared with the static methods. It holds -1 until
        /// a constructor reads the monitor's mode.
        /// </summary>
        private static int restore_DisplayMmdoe = -1;

        /// <summary>
        /// Live values read by QueryMCCS_for_ExportXML for export, where -1 marks an item whose
        /// read failed. Being static, they persist from one export to the next until overwritten.
        /// </summary>
        private static int Current_BlightlightLevel = -1;
        private static int Current_Brightness = -1;
        private static int Current_Contrast = -1;
        private static int Current_SPKVol = -1;
        private static int Current_BlackBoost = -1;
        private static int Current_Gamma = -1;
        private static int Current_ColorTemp = -1;
        private static int Current_Rgain = -1;
        private static int Current_Ggain = -1;
        private static int Current_Bgain = -1;
        private static int Current_Saturation = -1;
        private static int Current_FPS = -1;
        private static int Current_OD = -1;

        #endregion
        #region - Restore -
        /// <summary>
        /// Per-page snapshot of the values found when the page opened, taken by SetUI_Status; the
        /// gains are also refreshed by ChangeColorTemp. -1 means the item was unsupported or
        /// unreadable at that time. Cancel, Back and factory reset replay these values through the
        /// controls.
        /// </summary>
        private int restore_BlightlightLevel = -1;
        private int restore_Brightness = -1;
        private int restore_Contrast = -1;
        private int restore_SPKVol = -1;
        private int restore_BlackBoost = -1;
        private int restore_Gamma = -1;
        private int restore_ColorTemp = -1;
        private int restore_Rgain = -1;
        private int restore_Ggain = -1;
        private int restore_Bgain = -1;
        private int restore_Saturation = -1;
        private int restore_FPS = -1;
        private int restore_OD = -1;

        #endregion

        #endregion

        public void print_Restore_Value()
        {
            return;
        }

        public static void print_Current_Value()
        {
            return;
        }

        /// <summary>
        /// One setting. value holds the raw MCCS code or level, and IsSupport says whether it was
        /// read or parsed from a file. Item is filled only for the model name during import.
        /// </summary>
        public class AlririoProfileInfo
        {
            public string Item;
            public uint value;
            public bool IsSupport;
        }
        /// <summary>
        /// One entry per adjustable item. Both the live query and the import parse use this shape,
        /// so adding an item means a field here, a read in the worker, a branch in SetUI_Status,
        /// and an element in export and import.
        /// </summary>
        public class AlririoProfile
        {
            public AlririoProfileInfo ModelName = new AlririoProfileInfo();
            public AlririoProfileInfo DisplayMode = new AlririoProfileInfo();
            public AlririoProfileInfo BlueLight_Level = new AlririoProfileInfo();
            public AlririoProfileInfo Brightness = new AlririoProfileInfo();
            public AlririoProfileInfo Contrast = new AlririoProfileInfo();
            public AlririoProfileInfo SPK_Vol = new AlririoProfileInfo();
            public AlririoProfileInfo BlackBoost = new AlririoProfileInfo();
            public AlririoProfileInfo DarkBoost = new AlririoProfileInfo();
            public AlririoProfileInfo Gamma = new AlririoProfileInfo();
            public AlririoProfileInfo ColorTemp = new AlririoProfileInfo();
            public AlririoProfileInfo Rgain = new AlririoProfileInfo();
            public AlririoProfileInfo Ggain = new AlririoProfileInfo();
            public AlririoProfileInfo Bgain = new AlririoProfileInfo();
            public AlririoProfileInfo Saturation = new AlririoProfileInfo();
            public AlririoProfileInfo RefeshRate = new AlririoProfileInfo();
            public AlririoProfileInfo OD = new AlririoProfileInfo();

        }
        /// <summary>
        /// ImportProfile is replaced by each import, so no value survives from a previous file.
        /// QueryUIProfile is written by the worker thread and read on the UI thread only after
        /// RunWorkerCompleted, which orders the two.
        /// </summary>
        private static AlririoProfile ImportProfile = new AlririoProfile();
        private static AlririoProfile QueryUIProfile = new AlririoProfile();

        /// <summary>
        /// Reads every item straight from the monitor for export, in a fixed order, with a
        /// DelayTime_of_GetEachItem_forExport pause before each read but the first. Results go to
        /// the Current_* fields, -1 on failure. Unlike the worker, it ignores the display mode and
        /// support flags. With the 150 ms export delay that is nine pauses, 1350 ms, or twelve
        /// pauses, 1800 ms, when the colour temperature is User and the gains are read too. It runs
        /// on the caller's thread.
        /// </summary>
        public static void QueryMCCS_for_ExportXML()
        {

            // val only receives the minimum of the ranged items. cur is overwritten by each call,
            // so each result is copied out immediately.
            uint val = 0, cur = 0, max = 0;
            //	read from new monitor and compare current value
            if (AlririoMCCS_API.Monitor_GET_BlueLight(ref cur, ref max) == true)
            {
                Current_BlightlightLevel = (int)cur;
            }
            else
            {
                Current_BlightlightLevel = -1;
            }

            Thread.Sleep(DelayTime_of_GetEachItem_forExport);
            if (AlririoMCCS_API.Monitor_GET_Brightness(ref val, ref cur, ref max) == true)
            {
                Current_Brightness = (int)cur;
            }
            else
            {
                Current_Brightness = -1;
            }

            Thread.Sleep(DelayTime_of_GetEachItem_forExport);
            if (AlririoMCCS_API.Monitor_GET_Contrast(ref val, ref cur, ref max) == true)
            {
                Current_Contrast = (int)cur;
            }
            else
            {
                Current_Contrast = -1;
            }

            Thread.Sleep(DelayTime_of_GetEachItem_forExport);
            // Saturation is read here, although the page's own query marks it unsupported without
            // reading it.
            if (AlririoMCCS_API.Monitor_GET_Saturation(ref cur, ref max) == true)
            {
                Current_Saturation = (int)cur;
            }
            else
            {
                Current_Saturation = -1;
            }

            Thread.Sleep(DelayTime_of_GetEachItem_forExport);
            if (AlririoMCCS_API.Monitor_GET_SPK_Volume(ref cur, ref max) == true)
            {
                Current_SPKVol = (int)cur;
            }
            else
            {
                Current_SPKVol = -1;
            }

            Thread.Sleep(DelayTime_of_GetEachItem_forExport);
            if (AlririoMCCS_API.Monitor_GET_BlackBoost(ref cur, ref max) == true)
            {
                Current_BlackBoost = (int)cur;
            }
            else
            {
                Current_BlackBoost = -1;
            }

            Thread.Sleep(DelayTime_of_GetEachItem_forExport);
            if (AlririoMCCS_API.Monitor_GET_Gamma(ref cur, ref max) == true)
            {
                Current_Gamma = (int)cur;
            }
            else
            {
                Current_Gamma = -1;
            }

            Thread.Sleep(DelayTime_of_GetEachItem_forExport);
            if (AlririoMCCS_API.Monitor_GET_ColorTemp(ref cur, ref max) == true)
            {
                Current_ColorTemp = (int)cur;
                // Gains are read only in User colour temperature (code 4); in other modes the gain
                // fields keep the numbers they already held.
                if (Current_ColorTemp == 4)//USER MODE then rgb sub item only in rgb mode
                {
                    Thread.Sleep(DelayTime_of_GetEachItem_forExport);
                    if (AlririoMCCS_API.Monitor_GET_Rgain(ref val, ref cur, ref max) == true)
                    {
                        Current_Rgain = (int)cur;
                    }
                    else
                    {
                        Current_Rgain = -1;
                    }

                    Thread.Sleep(DelayTime_of_GetEachItem_forExport);
                    if (AlririoMCCS_API.Monitor_GET_Ggain(ref val, ref cur, ref max) == true)
                    {
                        Current_Ggain = (int)cur;
                    }
                    else
                    {
                        Current_Ggain = -1;
                    }

                    Thread.Sleep(DelayTime_of_GetEachItem_forExport);
                    if (AlririoMCCS_API.Monitor_GET_Bgain(ref val, ref cur, ref max) == true)
                    {
                        Current_Bgain = (int)cur;
                    }
                    else
                    {
                        Current_Bgain = -1;
                    }
                }
            }
            else
            {
                Current_ColorTemp = -1;
            }

            Thread.Sleep(DelayTime_of_GetEachItem_forExport);
            if (AlririoMCCS_API.Monitor_GET_RefreshRate(ref cur, ref max) == true)
            {
                Current_FPS = (int)cur;
            }
            else
            {
                Current_FPS = -1;
            }

            Thread.Sleep(DelayTime_of_GetEachItem_forExport);
            if (AlririoMCCS_API.Monitor_GET_OD(ref cur, ref max) == true)
            {
                Current_OD = (int)cur;
            }
            else
            {
                Current_OD = -1;
            }
        }

        /// <summary>
        /// Writes the snapshot back without the support checks that Reback_monitor_setting makes. A
        /// mode other than User (0) is re-sent as a display-mode command, followed by the speaker
        /// volume. In User mode each item is reapplied by setting its control, so the page's change
        /// handlers produce the writes. A WPF slider raises ValueChanged, and a radio button raises
        /// Checked, only when the value actually changes, so an item already at its snapshot value
        /// sends nothing.
        /// </summary>
        public void FactoryReset_monitor_setting()
        {
            if (restore_DisplayMmdoe != 0)
            {
                AlririoMCCS_API.Monitor_Set_DisplayMode((uint)restore_DisplayMmdoe);
                Thread.Sleep(AdvanceSetting.DelayTime_of_SetMode);

                // In modes other than User, only the volume is replayed, through the slider's
                // change handler.
                slider_volume.Value = restore_SPKVol;
                Thread.Sleep(50);
            }
            else
            {
                if (restore_BlightlightLevel == 4)
                {
                    radioButton_LowBlueLight_Level4.IsChecked = true;
                }
                else if (restore_BlightlightLevel == 3)
                {
                    radioButton_LowBlueLight_Level3.IsChecked = true;
                }
                else if (restore_BlightlightLevel == 2)
                {
                    radioButton_LowBlueLight_Level2.IsChecked = true;
                }
                else if (restore_BlightlightLevel == 1)
                {
                    radioButton_LowBlueLight_Level1.IsChecked = true;
                }
                else
                {
                    // Brightness and contrast are restored only with Standard blue light. For
                    // levels 1–4, ChangeBlueLightFilter puts its own fixed values on those
                    // sliders.
                    radioButton_LowBlueLight_Standard.IsChecked = true;
                    slider_brightness.Value = restore_Brightness;
                    slider_Contrast.Value = restore_Contrast;
                }

                // An unsupported item's snapshot is -1, which a WPF slider coerces to its Minimum.
                slider_saturation.Value = restore_Saturation;

                if (restore_Gamma == 0)
                {
                    radioButton_gamma18.IsChecked = true;
                }
                else if (restore_Gamma == 2)
                {
                    radioButton_gamma22.IsChecked = true;
                }
                else if (restore_Gamma == 3)
                {
                    radioButton_gamma24.IsChecked = true;
                }
                else if (restore_Gamma == 4)
                {
                    radioButton_gamma26.IsChecked = true;
                }
                else
                {
                    radioButton_gamma18.IsChecked = false;
                    radioButton_gamma22.IsChecked = false;
                    radioButton_gamma24.IsChecked = false;
                    radioButton_gamma26.IsChecked = false;
                }

                // User colour temperature replays the three gain snapshots as well, and any
                // unknown code falls back to User.
                if (restore_ColorTemp == 4)
                {
                    radioButton_colortemp_user.IsChecked = true;
                    slider_Rgain.Value = restore_Rgain;
                    slider_Ggain.Value = restore_Ggain;
                    slider_Bgain.Value = restore_Bgain;
                }
                else if (restore_ColorTemp == 0)
                {
                    radioButton_colortemp_warm.IsChecked = true;
                }
                else if (restore_ColorTemp == 1)
                {
                    radioButton_colortemp_normal.IsChecked = true;
                }
                else if (restore_ColorTemp == 2)
                {
                    radioButton_colortemp_cool.IsChecked = true;
                }
                else if (restore_ColorTemp == 3)
                {
                    radioButton_colortemp_bluelight.IsChecked = true;
                }
                else
                {
                    radioButton_colortemp_user.IsChecked = true;
                }

                slider_blackboost.Value = restore_BlackBoost;
                slider_volume.Value = restore_SPKVol;

                if (restore_FPS == 0)
                {
                    Toggle_RefreshRate.IsChecked = false;
                }
                else if (restore_FPS == 1)
                {
                    Toggle_RefreshRate.IsChecked = true;
                }
                else
                {
                    Toggle_RefreshRate.IsChecked = false;
                }

                if (restore_OD == 0)
                {
                    radioButton_OD_Off.IsChecked = true;
                }
                else if (restore_OD == 1)
                {
                    radioButton_OD_Normal.IsChecked = true;
                }
                else if (restore_OD == 2)
                {
                    radioButton_OD_Extreme.IsChecked = true;
                }
                else
                {
                    radioButton_OD_Off.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Used by Cancel, and by Back after a finished query. For display modes other than User
        /// (0), sRGB (9), AdobeRGB (8), DCI-P3 (14) and HDR (11), it only re-sends the mode, waits
        /// DelayTime_of_SetMode and sets the volume slider. Example: Game1 (5) on the 1080P set
        /// writes mode 5, blocks 250 ms, then restores volume. For the listed modes, every item
        /// whose query succeeded is reapplied by setting its control, letting the change handlers
        /// send the writes.
        /// </summary>
        public void Reback_monitor_setting()
        {
            DateTime Rec_StartTime = DateTime.Now;

            if (restore_DisplayMmdoe != 0 && restore_DisplayMmdoe != 9 && restore_DisplayMmdoe != 8 && restore_DisplayMmdoe != 14 && restore_DisplayMmdoe != 11)
            {
                AlririoMCCS_API.Monitor_Set_DisplayMode((uint)restore_DisplayMmdoe);
                Thread.Sleep(AdvanceSetting.DelayTime_of_SetMode);

                slider_volume.Value = restore_SPKVol;
            }
            else
            {
                #region - BlueLight -

                // Blue light is reapplied first because its handler rewrites the brightness,
                // contrast and colour-temperature controls on screen. Restoring it first means the
                // colour temperature restored further down is not overwritten by it. Brightness
                // and contrast come back only with Standard.
                if (QueryUIProfile.BlueLight_Level.IsSupport == true)
                {
                    if (restore_BlightlightLevel == 4)
                    {
                        radioButton_LowBlueLight_Level4.IsChecked = true;
                    }
                    else if (restore_BlightlightLevel == 3)
                    {
                        radioButton_LowBlueLight_Level3.IsChecked = true;
                    }
                    else if (restore_BlightlightLevel == 2)
                    {
                        radioButton_LowBlueLight_Level2.IsChecked = true;
                    }
                    else if (restore_BlightlightLevel == 1)
                    {
                        radioButton_LowBlueLight_Level1.IsChecked = true;
                    }
                    else
                    {
                        radioButton_LowBlueLight_Standard.IsChecked = true;
                        slider_brightness.Value = restore_Brightness;
                        slider_Contrast.Value = restore_Contrast;
                    }
                }
                else if (QueryUIProfile.Brightness.IsSupport == true && Alririo_Special_Model_List.IsConceptD_Model == true)
                {
                    slider_brightness.Value = restore_Brightness;
                }

                #endregion
                #region - Saturation -

                if (QueryUIProfile.Saturation.IsSupport == true)
                {
                    slider_saturation.Value = restore_Saturation;
                }

                #endregion
                #region - Gamma -

                if (QueryUIProfile.Gamma.IsSupport == true)
                {
                    if (restore_Gamma == 0)
                    {
                        radioButton_gamma18.IsChecked = true;
                    }
                    else if (restore_Gamma == 2)
                    {
                        radioButton_gamma22.IsChecked = true;
                    }
                    else if (restore_Gamma == 3)
                    {
                        radioButton_gamma24.IsChecked = true;
                    }
                    else if (restore_Gamma == 4)
                    {
                        radioButton_gamma26.IsChecked = true;
                    }
                    else
                    {
                        radioButton_gamma18.IsChecked = false;
                        radioButton_gamma22.IsChecked = false;
                        radioButton_gamma24.IsChecked = false;
                        radioButton_gamma26.IsChecked = false;
                    }
                }

                #endregion
                #region - ColorTemp -

                if (QueryUIProfile.ColorTemp.IsSupport == true)
                {
                    // Restoring User also replays the three gain snapshots, which ChangeColorTemp
                    // may have refreshed after the page opened.
                    if (restore_ColorTemp == 4)
                    {
                        radioButton_colortemp_user.IsChecked = true;
                        slider_Rgain.Value = restore_Rgain;
                        slider_Ggain.Value = restore_Ggain;
                        slider_Bgain.Value = restore_Bgain;
                    }
                    else if (restore_ColorTemp == 0)
                    {
                        radioButton_colortemp_warm.IsChecked = true;
                    }
                    else if (restore_ColorTemp == 1)
                    {
                        radioButton_colortemp_normal.IsChecked = true;
                    }
                    else if (restore_ColorTemp == 2)
                    {
                        radioButton_colortemp_cool.IsChecked = true;
                    }
                    else if (restore_ColorTemp == 3)
                    {
                        radioButton_colortemp_bluelight.IsChecked = true;
                    }
                    else
                    {
                        radioButton_colortemp_user.IsChecked = true;
                    }
                }

                #endregion
                #region - Blackboost -

                if (QueryUIProfile.BlackBoost.IsSupport == true)
                {
                    slider_blackboost.Value = restore_BlackBoost;
                }

                #endregion
                #region - Volume -

                if (QueryUIProfile.SPK_Vol.IsSupport == true)
                {
                    slider_volume.Value = restore_SPKVol;
                }

                #endregion
                #region - FPS -

                if (QueryUIProfile.RefeshRate.IsSupport == true)
                {
                    if (restore_FPS == 0)
                    {
                        Toggle_RefreshRate.IsChecked = false;
                    }
                    else if (restore_FPS == 1)
                    {
                        Toggle_RefreshRate.IsChecked = true;
                    }
                    else
                    {
                        Toggle_RefreshRate.IsChecked = false;
                    }
                }
                #endregion
                #region - OD -

                if (QueryUIProfile.OD.IsSupport == true)
                {
                    if (restore_OD == 0)
                    {
                        radioButton_OD_Off.IsChecked = true;
                    }
                    else if (restore_OD == 1)
                    {
                        radioButton_OD_Normal.IsChecked = true;
                    }
                    else if (restore_OD == 2)
                    {
                        radioButton_OD_Extreme.IsChecked = true;
                    }
                    else
                    {
                        radioButton_OD_Off.IsChecked = true;
                    }
                }

                #endregion
            }
            string dt = (DateTime.Now - Rec_StartTime).TotalMilliseconds.ToString();
        }

        #region - Brightness & Contrast -
        /// <summary>
        /// The null test covers ValueChanged raised while InitializeComponent is still building the
        /// page, before the label field is set. The label always follows the slider, but the
        /// monitor write happens only outside query mode.
        /// </summary>
        private void slider_brightness_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_Brightness_value != null)
            {
                label_Brightness_value.Content = (uint)slider_brightness.Value;

                if (IsQueryMode == false)
                {
                    // A hand-made brightness change first moves the blue-light selection back to
                    // Standard, so any handler attached to that button runs before the brightness
                    // value is sent.
                    if (radioButton_LowBlueLight_Standard.IsChecked == false)
                    {
                        IsQueryMode = false;
                        radioButton_LowBlueLight_Standard.IsChecked = true;
                    }

                    // The slider's double is truncated by the uint cast; for example, 42.7 is sent
                    // as 42, the same number the label shows.
                    MCCS_Supported = AlririoMCCS_API.Monitor_SET_Brightness((uint)slider_brightness.Value);
                }
            }
            return;
        }
        private void slider_contrast_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_Contrast_value != null)
            {
                label_Contrast_value.Content = (uint)slider_Contrast.Value;

                if (IsQueryMode == false)
                {

                    // Contrast follows the same rule as brightness: a manual change first returns
                    // blue light to Standard, and only then is the contrast sent.
                    if (radioButton_LowBlueLight_Standard.IsChecked == false)
                    {
                        IsQueryMode = false;
                        radioButton_LowBlueLight_Standard.IsChecked = true;
                    }

                    AlririoMCCS_API.Monitor_SET_Contrast((uint)slider_Contrast.Value);

                }
            }
            return;
        }
        #endregion
        #region - Rgain slider state -
        /// <summary>
        /// Gain sliders write their own channel directly, with no blue-light side effect.
        /// ChangeColorTemp enables their group only in User colour temperature.
        /// </summary>
        private void slider_Rgain_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_Rgain_value != null)
            {
                label_Rgain_value.Content = (uint)slider_Rgain.Value;

                if (IsQueryMode == false)
                {
                    AlririoMCCS_API.Monitor_SET_Rgain((uint)slider_Rgain.Value);
                }
            }
            return;
        }
        #endregion
        #region - Ggain slider state -
        private void slider_Ggain_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_Ggain_value != null)
            {
                label_Ggain_value.Content = (uint)slider_Ggain.Value;
                if (IsQueryMode == false)
                {
                    AlririoMCCS_API.Monitor_SET_Ggain((uint)slider_Ggain.Value);
                }
            }
            return;
        }
        #endregion
        #region - Bgain slider state -
        private void slider_Bgain_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_Bgain_value != null)
            {
                label_Bgain_value.Content = (uint)slider_Bgain.Value;
                if (IsQueryMode == false)
                {
                    AlririoMCCS_API.Monitor_SET_Bgain((uint)slider_Bgain.Value);
                }
            }
            return;
        }
        #endregion
        #region - Saturation -
        /// <summary>
        /// Same pattern as the other sliders: the label always updates, and the monitor write
        /// happens only outside query mode.
        /// </summary>
        private void slider_Saturation_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_saturation_value != null)
            {
                label_saturation_value.Content = (uint)slider_saturation.Value;
                if (IsQueryMode == false)
                {
                    AlririoMCCS_API.Monitor_SET_Saturation((uint)slider_saturation.Value);
                }
            }
            return;
        }
        #endregion
        #region - Volume slider state -
        /// <summary>
        /// Volume is also moved by Reback_monitor_setting and FactoryReset_monitor_setting, and the
        /// write sent from here is what restores it on the monitor.
        /// </summary>
        private void slider_Volume_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_volume_value != null)
            {
                label_volume_value.Content = (uint)slider_volume.Value;

                if (IsQueryMode == false)
                {
                    AlririoMCCS_API.Monitor_SET_SPK_Volume((uint)slider_volume.Value);
                }
            }
            return;
        }
        #endregion

        #region - refresh rate state -

        /// <summary>
        /// Checked sends 1. Unchecked, and also an indeterminate null state, sends 0.
        /// </summary>
        private void ToggleButton_FPS_Change_Event(object sender, RoutedEventArgs e)
        {
            if (IsQueryMode == false)
            {
                if (Toggle_RefreshRate.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_RefreshRate(1);
                }
                else
                {
                    AlririoMCCS_API.Monitor_Set_RefreshRate(0);
                }
            }

            return;
        }

        #endregion

        #region - blue light filter -
        /// <summary>
        /// Sends the checked blue-light level, 0 for Standard or 1–4, then updates the brightness,
        /// contrast and colour-temperature controls without sending them. Standard rereads
        /// brightness from the monitor after a DelayTime_of_GetEachItem pause and shows contrast 50
        /// with Warm. Level 1 shows brightness 80, level 2 shows 75, level 3 shows 65 and level 4
        /// shows 60, each with contrast 50 and BlueLight colour temperature. Nothing is done while
        /// IsQueryMode is already true.
        /// </summary>
        private void ChangeBlueLightFilter(object sender, RoutedEventArgs e)
        {
            int currentlevel = 0;
            if (IsQueryMode == false)
            {
                if (radioButton_LowBlueLight_Standard.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_BlueLight(0);
                    currentlevel = 0;
                }
                else if (radioButton_LowBlueLight_Level4.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_BlueLight(4);
                    currentlevel = 4;
                }
                else if (radioButton_LowBlueLight_Level3.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_BlueLight(3);
                    currentlevel = 3;
                }
                else if (radioButton_LowBlueLight_Level2.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_BlueLight(2);
                    currentlevel = 2;
                }
                else if (radioButton_LowBlueLight_Level1.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_BlueLight(1);
                    currentlevel = 1;
                }
                else
                {
                    // With no level button checked, the handler falls back to Standard (0).
                    AlririoMCCS_API.Monitor_Set_BlueLight(0);
                    currentlevel = 0;
                }

                #region - refresh bightness & contrast & color temp slider -

                // IsQueryMode is raised so these slider and radio changes only redraw. The values
                // shown are fixed numbers plus one reread, not a read-back of the whole monitor
                // state.
                IsQueryMode = true;
                if (currentlevel == 0)
                {
                    Thread.Sleep(DelayTime_of_GetEachItem);
                    MCCS_Supported = AlririoMCCS_API.Monitor_GET_Brightness(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);
                    if (MCCS_Supported == true)
                    {
                        slider_brightness.Value = MCCS_Cur_Val;
                        label_Brightness_value.Content = (uint)slider_brightness.Value;
                    }

                    // Contrast is shown as 50 for every level, Standard included.
                    slider_Contrast.Value = 50;
                    label_Contrast_value.Content = (uint)slider_Contrast.Value;

                    radioButton_colortemp_warm.IsChecked = true;
                }
                else if (currentlevel == 1)
                {
                    slider_brightness.Value = 80;
                    label_Brightness_value.Content = (uint)slider_brightness.Value;

                    slider_Contrast.Value = 50;
                    label_Contrast_value.Content = (uint)slider_Contrast.Value;

                    radioButton_colortemp_bluelight.IsChecked = true;
                }
                else if (currentlevel == 2)
                {
                    slider_brightness.Value = 75;
                    label_Brightness_value.Content = (uint)slider_brightness.Value;

                    slider_Contrast.Value = 50;
                    label_Contrast_value.Content = (uint)slider_Contrast.Value;

                    radioButton_colortemp_bluelight.IsChecked = true;
                }
                else if (currentlevel == 3)
                {
                    slider_brightness.Value = 65;
                    label_Brightness_value.Content = (uint)slider_brightness.Value;

                    slider_Contrast.Value = 50;
                    label_Contrast_value.Content = (uint)slider_Contrast.Value;

                    radioButton_colortemp_bluelight.IsChecked = true;
                }
                else if (currentlevel == 4)
                {
                    slider_brightness.Value = 60;
                    label_Brightness_value.Content = (uint)slider_brightness.Value;

                    slider_Contrast.Value = 50;
                    label_Contrast_value.Content = (uint)slider_Contrast.Value;

                    radioButton_colortemp_bluelight.IsChecked = true;
                }

                IsQueryMode = false;

                #endregion
            }
            return;
        }
        #endregion
        #region - blackboost slider state -
        private void slider_blackboost_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_blackboost_value != null)
            {
                label_blackboost_value.Content = (uint)slider_blackboost.Value;

                if (IsQueryMode == false)
                {
                    AlririoMCCS_API.Monitor_Set_BlackBoost((uint)slider_blackboost.Value);
                }
            }
            return;
        }
        #endregion
        #region - gamma state-
        /// <summary>
        /// Gamma buttons send codes 0, 2, 3 and 4 for 1.8, 2.2, 2.4 and 2.6, so code 1 is never
        /// sent from here. With no button checked nothing is sent.
        /// </summary>
        private void ChangeGamma(object sender, RoutedEventArgs e)
        {
            if (IsQueryMode == false)
            {
                //20180801 07.67版本去掉電量 數值改由繃版會傳資料到對應gamma 不須指定PC計算後下
                if (radioButton_gamma18.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_Gamma(0);//gamma 18
                }
                else if (radioButton_gamma22.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_Gamma(2);//gamma 22
                }
                else if (radioButton_gamma24.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_Gamma(3);//gamma 24
                }
                else if (radioButton_gamma26.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_Gamma(4);//gamma 26
                }
            }
        }
        #endregion

        #region - color temp state-

        /// <summary>
        /// Outside query mode, sends the checked colour temperature (0 Warm to 4 User). Choosing
        /// User then enables the gain group and reads the R, G and B gains with
        /// DelayTime_of_RGBGain pauses, 1500 ms on the UI thread. Those reads overwrite
        /// restore_Rgain, restore_Ggain and restore_Bgain, so a later Cancel restores the gains
        /// found at that moment. Inside query mode, it only shows or dims the gain group.
        /// </summary>
        private void ChangeColorTemp(object sender, RoutedEventArgs e)
        {
            if (IsQueryMode == false)
            {
                //20180801 07.67版本去掉電量 數值改由繃版會傳資料到對應gamma 不須指定PC計算後下
                if (radioButton_colortemp_warm.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_ColorTemp(0);//Warm
                }
                else if (radioButton_colortemp_normal.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_ColorTemp(1);//Normal
                }
                else if (radioButton_colortemp_cool.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_ColorTemp(2);//Cool
                }
                else if (radioButton_colortemp_bluelight.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_ColorTemp(3);//BlueLight
                }
                else if (radioButton_colortemp_user.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_ColorTemp(4);// USER
                }

                IsQueryMode = true;
                if (radioButton_colortemp_bluelight.IsChecked == true)
                {
                    // BlueLight colour temperature is paired with blue-light level 2 on screen and
                    // any other choice with Standard. IsQueryMode is raised, so no blue-light
                    // write is sent for this.
                    radioButton_LowBlueLight_Level2.IsChecked = true;
                }
                else
                {
                    radioButton_LowBlueLight_Standard.IsChecked = true;
                }

                if (radioButton_colortemp_user.IsChecked == true)
                {
                    Group_RGBgainAdjustment.Opacity = 1;
                    Group_RGBgainAdjustment.IsEnabled = true;
                    Thread.Sleep(DelayTime_of_RGBGain);
                    // Each gain is copied out before the next read because all three share
                    // MCCS_Cur_Val. Both branches leave the slider enabled.
                    MCCS_Supported = AlririoMCCS_API.Monitor_GET_Rgain(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);
                    if (MCCS_Supported == true)
                    {
                        slider_Rgain.Opacity = 1;
                        label_Rgain_value.Opacity = 1;
                        label_Rgain.Opacity = 1;
                        slider_Rgain.IsEnabled = true;
                        slider_Rgain.Value = MCCS_Cur_Val;
                        label_Rgain_value.Content = (uint)slider_Rgain.Value;

                        restore_Rgain = (int)MCCS_Cur_Val;
                    }
                    else
                    {
                        slider_Rgain.Opacity = 1;
                        label_Rgain_value.Opacity = 1;
                        label_Rgain.Opacity = 1;
                        slider_Rgain.IsEnabled = true;
                        slider_Rgain.Value = MCCS_Cur_Val;
                        label_Rgain_value.Content = (uint)slider_Rgain.Value;

                        restore_Rgain = (int)MCCS_Cur_Val;
                    }

                    Thread.Sleep(DelayTime_of_RGBGain);
                    MCCS_Supported = AlririoMCCS_API.Monitor_GET_Ggain(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);

                    if (MCCS_Supported == true)
                    {
                        slider_Ggain.Opacity = 1;
                        label_Ggain_value.Opacity = 1;
                        label_Ggain.Opacity = 1;
                        slider_Ggain.IsEnabled = true;
                        slider_Ggain.Value = MCCS_Cur_Val;
                        label_Ggain_value.Content = (uint)slider_Ggain.Value;

                        restore_Ggain = (int)MCCS_Cur_Val;
                    }
                    else
                    {
                        slider_Ggain.Opacity = 1;
                        label_Ggain_value.Opacity = 1;
                        label_Ggain.Opacity = 1;
                        slider_Ggain.IsEnabled = true;
                        slider_Ggain.Value = MCCS_Cur_Val;
                        label_Ggain_value.Content = (uint)slider_Ggain.Value;

                        restore_Ggain = -1;
                    }

                    Thread.Sleep(DelayTime_of_RGBGain);
                    MCCS_Supported = AlririoMCCS_API.Monitor_GET_Bgain(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);

                    if (MCCS_Supported == true)
                    {
                        slider_Bgain.Opacity = 1;
                        label_Bgain_value.Opacity = 1;
                        label_Bgain.Opacity = 1;
                        slider_Bgain.IsEnabled = true;
                        slider_Bgain.Value = MCCS_Cur_Val;
                        label_Bgain_value.Content = (uint)slider_Bgain.Value;

                        restore_Bgain = (int)MCCS_Cur_Val;
                    }
                    else
                    {
                        slider_Bgain.Opacity = 1;
                        label_Bgain_value.Opacity = 1;
                        label_Bgain.Opacity = 1;
                        slider_Bgain.IsEnabled = true;
                        slider_Bgain.Value = MCCS_Cur_Val;
                        label_Bgain_value.Content = (uint)slider_Bgain.Value;

                        restore_Bgain = (int)MCCS_Cur_Val;
                        restore_Bgain = -1;
                    }
                }
                else
                {
                    Group_RGBgainAdjustment.Opacity = 0.3;
                    Group_RGBgainAdjustment.IsEnabled = false;
                }
                IsQueryMode = false;
            }
            else
            {
                // Reached when code checks a colour-temperature button while IsQueryMode is true,
                // as in SetUI_Status or ChangeBlueLightFilter. The gain group is made visible, and
                // enabled only for User, without any monitor read or write.
                if (radioButton_colortemp_user.IsChecked == true)
                {
                    //20181225 4k photo
                    Group_RGBgainAdjustment.Visibility = System.Windows.Visibility.Visible;
                    Group_RGBgainAdjustment.Opacity = 1;
                    Group_RGBgainAdjustment.IsEnabled = true;
                }
                else
                {
                    //20181225 4k photo
                    Group_RGBgainAdjustment.Visibility = System.Windows.Visibility.Visible;
                    Group_RGBgainAdjustment.Opacity = 0.3;
                    Group_RGBgainAdjustment.IsEnabled = false;
                }
            }

            return;
        }
        #endregion
        #region - OD state-
        /// <summary>
        /// OD buttons send 2 for Extreme, 1 for Normal and 0 for Off; with none checked nothing is
        /// sent.
        /// </summary>
        private void ChangeOD(object sender, RoutedEventArgs e)
        {
            if (IsQueryMode == false)
            {
                if (radioButton_OD_Extreme.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_OD(2);//Extreme
                    return;
                }
                else if (radioButton_OD_Normal.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_OD(1);//Normal
                    return;
                }
                else if (radioButton_OD_Off.IsChecked == true)
                {
                    AlririoMCCS_API.Monitor_Set_OD(0);//Off
                    return;
                }
            }
        }
        #endregion
        #region - Change to Game View -
        /// <summary>
        /// Keeps the current settings and leaves. For game modes 5–7 it sends the mode plus
        /// SaveCommandOffset_VCP_value_Normal, waits DelayTime_of_SetMode, then sends the plain
        /// mode; for example, Game2 (6) on the 1080P set gives two writes 250 ms apart. HDR, REC709
        /// and AdobeRGB (11, 10, 8) get one plain mode write, and other modes send nothing. The
        /// static IsExitAdvancedSetting_byOK flag is set before navigating back.
        /// </summary>
        private void button_OK_Click(object sender, RoutedEventArgs e)
        {
            DateTime Rec_StartTime = DateTime.Now;

            //20180629 addd GameMode 5_D to maintain GUI ownership
            if (restore_DisplayMmdoe == 5 || restore_DisplayMmdoe == 6 || restore_DisplayMmdoe == 7)
            {
                AlririoMCCS_API.Monitor_Set_DisplayMode((uint)(restore_DisplayMmdoe + AlririoMonitor_VCPCode_spec.SaveCommandOffset_VCP_value_Normal));
                Thread.Sleep(DelayTime_of_SetMode);
                AlririoMCCS_API.Monitor_Set_DisplayMode((uint)restore_DisplayMmdoe);
            }

            if (restore_DisplayMmdoe == 11 || restore_DisplayMmdoe == 10 || restore_DisplayMmdoe == 8)
            {
                AlririoMCCS_API.Monitor_Set_DisplayMode((uint)restore_DisplayMmdoe);
            }

            WelmeTo.MainWindow.IsExitAdvancedSetting_byOK = true;
            NavigationService.GoBack();
            Form.frame_main_page.Visibility = Visibility.Hidden;
            string dt = (DateTime.Now - Rec_StartTime).TotalMilliseconds.ToString();
        }
        /// <summary>
        /// Replays the snapshot through Reback_monitor_setting before leaving. Cancel is enabled
        /// only after a completed query, so the snapshot is filled by then.
        /// </summary>
        private void button_Cancel_Click(object sender, RoutedEventArgs e)
        {

            DateTime Rec_StartTime = DateTime.Now;
            Reback_monitor_setting();
            NavigationService.GoBack();
            Form.frame_main_page.Visibility = Visibility.Hidden;
            string dt = (DateTime.Now - Rec_StartTime).TotalMilliseconds.ToString();
        }

        /// <summary>
        /// If the query is still running, CancelAsync only requests a stop. The worker halts at its
        /// next CancellationPending check and the completion handler then does nothing. No restore
        /// is attempted in that case because SetUI_Status has not taken a snapshot yet. After a
        /// finished query, the snapshot is replayed as Cancel does.
        /// </summary>
        private void button_BackToGameView_Click(object sender, RoutedEventArgs e)
        {
            #region - 20180719 Query Thread -
            DateTime Rec_StartTime = DateTime.Now;
            if (background_QuerryMCCSforUI.IsBusy == true)
            {
                background_QuerryMCCSforUI.CancelAsync();
                image_waiting_gif_Alririo.IsEnabled = false;
                image_waiting_gif_Alririo.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                Reback_monitor_setting();
            }
            // Dispose is called whether or not the worker was still running.
            background_QuerryMCCSforUI.Dispose();
            #endregion
            NavigationService.GoBack();
            Form.frame_main_page.Visibility = Visibility.Hidden;
            string dt = (DateTime.Now - Rec_StartTime).TotalMilliseconds.ToString();
        }

        /// <summary>
        /// Replays the snapshot through FactoryReset_monitor_setting, then blocks for one
        /// DelayTime_of_SetMode pause; the page stays open.
        /// </summary>
        private void button_FactoryReset_Click(object sender, RoutedEventArgs e)
        {
            DateTime Rec_StartTime = DateTime.Now;

            FactoryReset_monitor_setting();

            Thread.Sleep(DelayTime_of_SetMode);
            string dt = (DateTime.Now - Rec_StartTime).TotalMilliseconds.ToString();
        }

        #endregion

        #region - Export : Import -

        //20180702 xml can read //20180712 multi thread can reset

        #region - Export XML (Monitor_Profile/Custom_Setting_Profile) -

        public static void Export_Monitor_Profile(String DisplayMode)
        {
            // Static export. The save dialog proposes the model name and DisplayMode joined by an
            // underscore, and cancelling makes ShowDialog return false so nothing happens. On
            // confirm the monitor is read through QueryMCCS_for_ExportXML and an element is built
            // for each readable item. The text is then parsed with XmlDocument and saved to the
            // chosen path.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "xml (*.xml)|*.xml";
            dlg.FileName = WelmeTo.MainWindow.Get_Mondel_Name() + "_" + DisplayMode;
            if (dlg.ShowDialog().Value)
            {
                DateTime Rec_StartTime = DateTime.Now;
                QueryMCCS_for_ExportXML();
                print_Current_Value();

                XmlDocument doc = new XmlDocument();
                // PreserveWhitespace keeps the hand-written indentation and newlines in the saved
                // file.
                doc.PreserveWhitespace = true;

                // Items left null drop out of the concatenation below, because C# treats a null
                // string as empty there. The numbering of str01 to str14 does not follow element
                // order.
                String str01 = null; String str02 = null; String str03 = null; String str04 = null; String str05 = null;
                String str06 = null; String str07 = null; String str08 = null; String str09 = null; String str10 = null;
                String str11 = null; String str12 = null; String str13 = null; String str14 = null;

                // DisplayMode is matched case-insensitively: Game1, Game2 and Game3 write 5, 6 and
                // 7, and any other name writes 0.
                if (string.Compare(DisplayMode, "Game1", true) == 0)
                {
                    str01 = "   <DISPLAYMODE>5</DISPLAYMODE> \n";
                }
                else if (string.Compare(DisplayMode, "Game2", true) == 0)
                {
                    str01 = "   <DISPLAYMODE>6</DISPLAYMODE> \n";
                }
                else if (string.Compare(DisplayMode, "Game3", true) == 0)
                {
                    str01 = "   <DISPLAYMODE>7</DISPLAYMODE> \n";
                }
                else
                {
                    str01 = "   <DISPLAYMODE>0</DISPLAYMODE> \n";
                }

                // A live value of -1, a failed read, is left out of the file, so import later
                // treats that item as absent.
                if (Current_BlightlightLevel != -1)
                {
                    str02 = "   <BLUELIGHT>" + Current_BlightlightLevel.ToString() + "</BLUELIGHT> \n";
                }

                if (Current_Brightness != -1)
                {
                    str03 = "   <BRIGHTNESS>" + Current_Brightness.ToString() + "</BRIGHTNESS> \n";
                }

                if (Current_Contrast != -1)
                {
                    str04 = "   <CONTRAST>" + Current_Contrast.ToString() + "</CONTRAST> \n";
                }

                if (Current_SPKVol != -1)
                {
                    str05 = "   <SPKVOL>" + Current_SPKVol.ToString() + "</SPKVOL> \n";
                }

                if (Current_BlackBoost != -1)
                {
                    str07 = "   <BLACKBOOST>" + Current_BlackBoost.ToString() + "</BLACKBOOST> \n";
                }

                if (Current_Gamma != -1)
                {
                    str08 = "   <GAMMA>" + Current_Gamma.ToString() + "</GAMMA> \n";
                }

                if (Current_ColorTemp != -1)
                {
                    str09 = "   <COLORTEMP>" + Current_ColorTemp.ToString() + "</COLORTEMP> \n";

                    // The gain elements are written only in user colour temperature. The matching
                    // Current_*gain fields are refreshed only in that case by QueryMCCS_for_ExportXML;
                    // the check here keeps gains from an earlier export out of a non-user profile.
                    if (Current_ColorTemp == 4)
                    {
                        if (Current_Rgain != -1)
                        {
                            str12 = "   <RGAIN>" + Current_Rgain.ToString() + "</RGAIN> \n";
                        }

                        if (Current_Ggain != -1)
                        {
                            str13 = "   <GGAIN>" + Current_Ggain.ToString() + "</GGAIN> \n";
                        }

                        if (Current_Bgain != -1)
                        {
                            str14 = "   <BGAIN>" + Current_Bgain.ToString() + "</BGAIN> \n";
                        }
                    }
                }

                if (Current_Saturation != -1)
                {
                    str06 = "   <SATURATION>" + Current_Saturation.ToString() + "</SATURATION> \n";
                }

                if (Current_FPS != -1)
                {
                    str10 = "   <REFRESHRATE>" + Current_FPS.ToString() + "</REFRESHRATE> \n";
                }

                if (Current_OD != -1)
                {
                    str11 = "   <OD>" + Current_OD.ToString() + "</OD> \n";
                }


                // Element order in the file is model name, display mode, blue light, brightness,
                // contrast, volume, saturation, black boost, gamma, colour temperature, the three
                // gains, refresh rate, then OD. Import matches elements by name and writes in its
                // own fixed order, so this order does not matter to it. The model name goes in as
                // plain text, and LoadXml throws an XmlException if that text is not well-formed.
                string str = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
                                                      "<ACERPROFILE> \n" +
                                                      "   <MODELNAME>" + WelmeTo.MainWindow.Get_Mondel_Name() + "</MODELNAME> \n" +
                                                      str01 +
                                                      str02 +
                                                      str03 +
                                                      str04 +
                                                      str05 +
                                                      str06 +
                                                      str07 +
                                                      str08 +
                                                      str09 +
                                                      str12 + str13 + str14 +
                                                      str10 +
                                                      str11 +
                                                      "</ACERPROFILE>" + "";

                // LoadXml reparses the built text, so malformed output fails before any file is
                // written. Save then creates or overwrites the chosen file.
                doc.LoadXml(str);

                doc.Save(dlg.FileName);
                String dt = (DateTime.Now - Rec_StartTime).TotalMilliseconds.ToString();
            }
        }

        #endregion
        #region - Export & Import -
        /// <summary>
        /// Static import. Returns 2 when the open dialog is cancelled and 1 after the values have
        /// been sent. Returns 0 when the file cannot be loaded, lacks exactly one root element,
        /// names another model or holds a non-numeric value. The DisplayMode argument only selects
        /// the game-mode save sequence at the end.
        /// </summary>
        public static int Import_Monitor_Profile(int DisplayMode)
        {
            OpenFileDialog aFileDialog = new OpenFileDialog();
            aFileDialog.Filter = "xml|*.xml";

            if ((bool)aFileDialog.ShowDialog() == true)
            {
                DateTime Rec_StartTime = DateTime.Now;

                XmlDocument doc = new XmlDocument();
                // A null XmlResolver stops the loader from fetching external resources the file
                // refers to.
                doc.XmlResolver = null;
                try
                {
                    // Every element is parsed before anything is written to the monitor. A model
                    // mismatch, or a Convert.ToUInt32 FormatException or OverflowException
                    // caught below, therefore returns 0 with no DDC write sent. Overflow covers
                    // negative text or values above 4294967295.
                    doc.Load(aFileDialog.FileName);
                    var aProfiles = doc.GetElementsByTagName("ACERPROFILE");
                    // GetElementsByTagName matches the root name case-sensitively across the whole
                    // document, while child names below are compared case-insensitively. Two
                    // root-named elements also fail.
                    if (aProfiles.Count == 1)
                    {
                        // A fresh profile starts every item with IsSupport false and value 0.
                        ImportProfile = new AlririoProfile();
                        // Only direct children of the root are examined. Unknown names, comments
                        // and whitespace text nodes, which are named #text, fall through every
                        // branch. If an element appears twice, the later one wins.
                        for (int i = 0; i < aProfiles[0].ChildNodes.Count; i++)
                        {
                            if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "MODELNAME", true) == 0)
                            {
                                //標籤==型號
                                ImportProfile.ModelName.Item = aProfiles[0].ChildNodes.Item(i).InnerText.Trim();
                                // A model name that differs from the connected monitor's, ignoring
                                // case, ends the import at once with 0.
                                if (string.Compare(WelmeTo.MainWindow.Get_Mondel_Name(), ImportProfile.ModelName.Item, true) == 0)
                                {
                                    ImportProfile.ModelName.IsSupport = true;
                                }
                                else
                                {
                                    return 0;
                                }
                            }
                            else if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "DISPLAYMODE", true) == 0)
                            {
                                //標籤==模式
                                ImportProfile.DisplayMode.value = Convert.ToUInt32(aProfiles[0].ChildNodes.Item(i).InnerText.Trim());
                                ImportProfile.DisplayMode.IsSupport = true;
                            }
                            else if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "BLUELIGHT", true) == 0)
                            {
                                //標籤==藍光
                                ImportProfile.BlueLight_Level.value = Convert.ToUInt32(aProfiles[0].ChildNodes.Item(i).InnerText.Trim(), 10);
                                ImportProfile.BlueLight_Level.IsSupport = true;
                            }
                            else if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "BRIGHTNESS", true) == 0)
                            {
                                //標籤==亮度
                                ImportProfile.Brightness.value = Convert.ToUInt32(aProfiles[0].ChildNodes.Item(i).InnerText.Trim(), 10);
                                ImportProfile.Brightness.IsSupport = true;
                            }
                            else if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "CONTRAST", true) == 0)
                            {
                                //標籤==對比
                                ImportProfile.Contrast.value = Convert.ToUInt32(aProfiles[0].ChildNodes.Item(i).InnerText.Trim(), 10);
                                ImportProfile.Contrast.IsSupport = true;
                            }
                            else if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "SPKVOL", true) == 0)
                            {
                                //標籤==音量
                                ImportProfile.SPK_Vol.value = Convert.ToUInt32(aProfiles[0].ChildNodes.Item(i).InnerText.Trim(), 10);
                                ImportProfile.SPK_Vol.IsSupport = true;
                            }
                            else if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "BLACKBOOST", true) == 0)
                            {
                                //標籤==黑平衡
                                ImportProfile.BlackBoost.value = Convert.ToUInt32(aProfiles[0].ChildNodes.Item(i).InnerText.Trim(), 10);
                                ImportProfile.BlackBoost.IsSupport = true;
                            }
                            else if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "GAMMA", true) == 0)
                            {
                                //標籤==Gamma
                                ImportProfile.Gamma.value = Convert.ToUInt32(aProfiles[0].ChildNodes.Item(i).InnerText.Trim(), 10);
                                ImportProfile.Gamma.IsSupport = true;
                            }
                            else if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "COLORTEMP", true) == 0)
                            {
                                //標籤==色溫
                                ImportProfile.ColorTemp.value = Convert.ToUInt32(aProfiles[0].ChildNodes.Item(i).InnerText.Trim(), 10);
                                ImportProfile.ColorTemp.IsSupport = true;
                            }
                            else if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "RGAIN", true) == 0)
                            {
                                //標籤==紅
                                ImportProfile.Rgain.value = Convert.ToUInt32(aProfiles[0].ChildNodes.Item(i).InnerText.Trim(), 10);
                                ImportProfile.Rgain.IsSupport = true;
                            }
                            else if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "GGAIN", true) == 0)
                            {
                                //標籤==綠
                                ImportProfile.Ggain.value = Convert.ToUInt32(aProfiles[0].ChildNodes.Item(i).InnerText.Trim(), 10);
                                ImportProfile.Ggain.IsSupport = true;
                            }
                            else if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "BGAIN", true) == 0)
                            {
                                //標籤==藍
                                ImportProfile.Bgain.value = Convert.ToUInt32(aProfiles[0].ChildNodes.Item(i).InnerText.Trim(), 10);
                                ImportProfile.Bgain.IsSupport = true;
                            }
                            else if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "SATURATION", true) == 0)
                            {
                                //標籤==飽和度
                                ImportProfile.Saturation.value = Convert.ToUInt32(aProfiles[0].ChildNodes.Item(i).InnerText.Trim(), 10);
                                ImportProfile.Saturation.IsSupport = true;
                            }
                            else if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "REFRESHRATE", true) == 0)
                            {
                                //標籤==刷新率
                                ImportProfile.RefeshRate.value = Convert.ToUInt32(aProfiles[0].ChildNodes.Item(i).InnerText.Trim(), 10);
                                ImportProfile.RefeshRate.IsSupport = true;
                            }
                            else if (string.Compare(aProfiles[0].ChildNodes.Item(i).Name, "OD", true) == 0)
                            {
                                //標籤==反應時間OD
                                ImportProfile.OD.value = Convert.ToUInt32(aProfiles[0].ChildNodes.Item(i).InnerText.Trim(), 10);
                                ImportProfile.OD.IsSupport = true;
                            }
                        }

                        // Writes follow in a fixed order, each followed by a
                        // DelayTime_of_SetEachItem pause whether or not the item was sent. On the
                        // 1080P set the ten unconditional pauses alone take 3000 ms. User colour
                        // temperature with blue light 0 adds four more, 1200 ms, and a game mode
                        // adds two DelayTime_of_SetMode pauses, 500 ms, for 4700 ms in total.
                        if (ImportProfile.BlueLight_Level.IsSupport == true)
                        {
                            AlririoMCCS_API.Monitor_Set_BlueLight(ImportProfile.BlueLight_Level.value);
                        }
                        Thread.Sleep(DelayTime_of_SetEachItem);

                        // Colour temperature, the RGB gains, brightness and contrast are written
                        // only when the imported blue-light level is 0. A profile with no
                        // BLUELIGHT element still passes this test, because ImportProfile is
                        // rebuilt before parsing and its value therefore starts at 0. The blue-light
                        // write comes first so that any level change on the monitor has already
                        // happened before these items are sent.
                        if (ImportProfile.ColorTemp.IsSupport == true && ImportProfile.BlueLight_Level.value == 0)
                        {//座標相對位置重要
                            AlririoMCCS_API.Monitor_Set_ColorTemp(ImportProfile.ColorTemp.value);
                            //必須在這裡delay後才能塞RGB
                            Thread.Sleep(DelayTime_of_SetEachItem);
                            // Gains are sent only for User colour temperature (4). A gain element
                            // missing from the file sends the fresh profile's 0.
                            if (ImportProfile.ColorTemp.value == 4)
                            {
                                AlririoMCCS_API.Monitor_SET_Rgain(ImportProfile.Rgain.value);
                                Thread.Sleep(DelayTime_of_SetEachItem);

                                AlririoMCCS_API.Monitor_SET_Ggain(ImportProfile.Ggain.value);
                                Thread.Sleep(DelayTime_of_SetEachItem);

                                AlririoMCCS_API.Monitor_SET_Bgain(ImportProfile.Bgain.value);
                                Thread.Sleep(DelayTime_of_SetEachItem);
                            }
                        }
                        Thread.Sleep(DelayTime_of_SetEachItem);

                        if (ImportProfile.Brightness.IsSupport == true && ImportProfile.BlueLight_Level.value == 0)
                        {
                            AlririoMCCS_API.Monitor_SET_Brightness(ImportProfile.Brightness.value);
                        }
                        Thread.Sleep(DelayTime_of_SetEachItem);

                        if (ImportProfile.Contrast.IsSupport == true && ImportProfile.BlueLight_Level.value == 0)
                        {
                            AlririoMCCS_API.Monitor_SET_Contrast(ImportProfile.Contrast.value);
                        }
                        Thread.Sleep(DelayTime_of_SetEachItem);

                        // Volume, black boost, gamma, saturation, refresh rate and OD are sent
                        // whenever the file has them, regardless of the blue-light level.
                        if (ImportProfile.SPK_Vol.IsSupport == true)
                        {
                            AlririoMCCS_API.Monitor_SET_SPK_Volume(ImportProfile.SPK_Vol.value);
                        }
                        Thread.Sleep(DelayTime_of_SetEachItem);

                        if (ImportProfile.BlackBoost.IsSupport == true)
                        {
                            AlririoMCCS_API.Monitor_Set_BlackBoost(ImportProfile.BlackBoost.value);
                        }
                        Thread.Sleep(DelayTime_of_SetEachItem);

                        if (ImportProfile.Gamma.IsSupport == true)
                        {
                            AlririoMCCS_API.Monitor_Set_Gamma(ImportProfile.Gamma.value);
                        }
                        Thread.Sleep(DelayTime_of_SetEachItem);

                        if (ImportProfile.Saturation.IsSupport == true)
                        {
                            AlririoMCCS_API.Monitor_SET_Saturation(ImportProfile.Saturation.value);
                        }
                        Thread.Sleep(DelayTime_of_SetEachItem);

                        if (ImportProfile.RefeshRate.IsSupport == true)
                        {
                            AlririoMCCS_API.Monitor_Set_RefreshRate(ImportProfile.RefeshRate.value);
                        }
                        Thread.Sleep(DelayTime_of_SetEachItem);

                        if (ImportProfile.OD.IsSupport == true)
                        {
                            AlririoMCCS_API.Monitor_Set_OD(ImportProfile.OD.value);
                        }
                        Thread.Sleep(DelayTime_of_SetEachItem);

                        //20180629 for mode 5,6,7 non support bug
                        if (DisplayMode == 5 || DisplayMode == 6 || DisplayMode == 7)
                        {
                            // Same save sequence as the OK button, for game modes 5–7 only: the
                            // mode plus SaveCommandOffset_VCP_value_Normal, a pause, then the
                            // plain mode, and a closing pause.
                            AlririoMCCS_API.Monitor_Set_DisplayMode((uint)(DisplayMode + AlririoMonitor_VCPCode_spec.SaveCommandOffset_VCP_value_Normal));
                            Thread.Sleep(DelayTime_of_SetMode);
                            AlririoMCCS_API.Monitor_Set_DisplayMode((uint)DisplayMode);
                            Thread.Sleep(DelayTime_of_SetMode);
                        }

                        String dt = (DateTime.Now - Rec_StartTime).TotalMilliseconds.ToString();
                    }
                    else
                    {
                        //應該都不會跑進來
                        return 0;
                    }
                }
                catch (Exception)
                {
                    // Any exception thrown inside the try block ends the import with 0; writes
                    // that were already sent are not undone.
                    return 0;
                }
            }
            else
            {
                // 2 tells the caller the user dismissed the open dialog.
                return 2;
            }
            // 1 is reached only after parsing and all the writes ran to completion.
            return 1;
        }
        #endregion
        #endregion
    }
}
