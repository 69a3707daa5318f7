/*
 * Runs a settings window that shows the monitor's model, serial number, timing and software
 * version, and lets the user switch monitor functions (power mode, power indicator, power-key
 * lock, key lock, USB port select) plus two app preferences (run at startup, always on top). On
 * opening, if the registry already holds a support record for the model, only the functions marked
 * supported are queried, right away on the UI thread. If no record exists, a background worker
 * reads the VCP support list and the serial, then the completion handler queries all four
 * functions and writes each result back to the registry. Later openings can then take the faster
 * registry path. A shared IsQuerryMode flag keeps the change handlers from sending set commands
 * while query code is filling in control states.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Text;
using WelmeTo;
using System.Security.Principal;
using BelveZa.Alririo_Class;
using System.Reflection;

namespace BelveZa.Page

{
    /// <summary>
    /// Interaction logic for SystemSetting.xaml
    /// </summary>
    public partial class WindowSetting : Window
    {


        /// <summary>
        /// Maximum-value out argument shared by every MCCS get call; each call overwrites it, so
        /// read it right after the call that filled it.
        /// </summary>
        uint MCCS_Max_Val;
        /// <summary>
        /// Current-value out argument shared by all MCCS get calls, including those made by
        /// start_get_22_digital_number on a worker thread.
        /// </summary>
        uint MCCS_Cur_Val;
        /// <summary>
        /// Result of the most recent MCCS get call; each query block sets it and then tests it.
        /// </summary>
        Boolean IsQuerryMCCS_Success;
        /// <summary>
        /// Result of the most recent MCCS set call made by a change handler.
        /// </summary>
        Boolean IsSetMCCS_Success;

        /// <summary>
        /// True when the registry already holds a support record for this model, which selects the
        /// registry path in showAppInfo.
        /// </summary>
        Boolean IsFindSetting_fromReg;
        Boolean IsSupportPowerKeyLock_FromReg;
        Boolean IsSupportKeyLock_FromReg;
        Boolean IsSupportPowerIndicator_FromReg;
        Boolean IsSupportUSBPortSelect_FromReg;

        /// <summary>
        /// Starts true so that control states assigned during construction send nothing to the
        /// monitor; only the two query methods set it to false once they finish.
        /// </summary>
        Boolean IsQuerryMode = true;

        /// <summary>
        /// The first application window, cast to MainWindow; the close handler uses it to re-enable
        /// the main window's controls.
        /// </summary>
        MainWindow MainForm = Application.Current.Windows[0] as MainWindow;
        /// <summary>
        /// Runs the first-time query (VCP support list and serial) off the UI thread when no
        /// registry record exists for the model.
        /// </summary>
        System.ComponentModel.BackgroundWorker background_QuerryMCCSforSystemSetting = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Reads only the serial in the background when the registry path finds no stored serial.
        /// </summary>
        System.ComponentModel.BackgroundWorker background_Read_SN = new BackgroundWorker();

        /// <summary>
        /// Supplies the per-monitor model name and driver ID lists; an entry picked by the monitor
        /// index is used as the registry key for the serial.
        /// </summary>
        Alririo_ReadEDID read_EDID_class = new Alririo_ReadEDID();

        /// <summary>
        /// Holds the serial text produced on a worker thread until the completion handler shows it
        /// and stores it.
        /// </summary>
        string cur_SN = "string cur_SN";

        /// <summary>
        /// Builds the window, shows the static device information, wires both background workers
        /// and then runs showAppInfo, which may start a worker.
        /// </summary>
        public WindowSetting()
        {
            InitializeComponent();

            // Merges the main window's shared resource dictionary so this window uses the same
            // styles.
            this.Resources.MergedDictionaries.Add(MainWindow.ResourceDic);


            /*get model name*/
            Model_data1.Content = MainWindow.Get_Mondel_Name();
            /*get model name*/

            /*get SN*/
            SN_data1.Content = "00000000";
            /*get SN*/

            /*get timing*/
            Resolution_data1.Content = MainWindow.Get_Timing();
            /*get timing*/

            IsSupportPowerKeyLock_FromReg = false;
            // All support flags start false and change only when the registry path reads a stored
            // record.
            IsSupportKeyLock_FromReg = false;
            IsSupportPowerIndicator_FromReg = false;
            IsSupportUSBPortSelect_FromReg = false;


            // Restore starts enabled; the background query path greys it out until its results
            // arrive.
            button_Restore.Opacity = 1;
            button_Restore.IsEnabled = true;

            // The handlers must be attached before showAppInfo runs, because showAppInfo can call
            // RunWorkerAsync right away.
            background_QuerryMCCSforSystemSetting.DoWork += background_QuerryMCCSforSystemSetting_working;
            background_QuerryMCCSforSystemSetting.RunWorkerCompleted += background_QuerryMCCSforSystemSetting_WorkerCompleted;
            background_QuerryMCCSforSystemSetting.WorkerSupportsCancellation = true;

            // Serial-only worker, started from MCCS_QueryMode_by_registry when the registry holds
            // no serial.
            background_Read_SN.DoWork += new DoWorkEventHandler(background_Read_SN_working);
            background_Read_SN.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_Read_SN__WorkerCompleted);
            background_Read_SN.WorkerSupportsCancellation = true;

            // Reads the version, decides which controls apply to the connected device and loads
            // the saved app preferences.
            showAppInfo();

            // Hides the updater busy animation until a check for updates is started.
            image_waiting_gif_Alririo.Visibility = System.Windows.Visibility.Hidden;
            image_waiting_gif_Alririo.IsEnabled = false;

        }

        /// <summary>
        /// Shows the software version, then picks one of three control layouts by device type: an
        /// EDID device ID without "ACR", a projector-type device, or any other device. Only the
        /// last case queries the monitor, either from the registry record or through the background
        /// worker, and shows the Restore button.
        /// </summary>
        private  void showAppInfo()
        {
            // The version comes from the file version resource of the running assembly.
            var fvi = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            if (fvi.FileVersion != null)
            {
                SW_verion.Content = fvi.FileVersion;
            }
            else
            {
                // Fallback text when the assembly carries no file version.
                SW_verion.Content = "1.0.0.0";
            }

            // Only devices whose EDID device ID contains "ACR" can get enabled controls; every
            // other device falls through to the fully disabled layout.
            if(MainWindow.Get_DeviceIDFromEDID().Contains("ACR"))
            {
                // For a projector-type device all five monitor controls are disabled, power mode
                // included, and no query is started.
                if (MainWindow.curr_Device_if_PJT)
                {
                    Toggle_PowerModeControl.IsEnabled = false;
                    Toggle_PowerModeControl.IsChecked = false;
                    Toggle_PowerModeControl.Opacity = 0.3;
                    label_PowerModeControl.Opacity = 0.3;

                    Toggle_PowerIndicator.IsEnabled = false;
                    Toggle_PowerIndicator.IsChecked = false;
                    Toggle_PowerIndicator.Opacity = 0.3;
                    label_PowerIndicator.Opacity = 0.3;

                    Toggle_PowerKeyLock.IsEnabled = false;
                    Toggle_PowerKeyLock.IsChecked = false;
                    Toggle_PowerKeyLock.Opacity = 0.3;
                    label_PowerKeyLock.Opacity = 0.3;

                    Toggle_KeyLock.IsEnabled = false;
                    Toggle_KeyLock.IsChecked = false;
                    Toggle_KeyLock.Opacity = 0.3;
                    label_KeyLock.Opacity = 0.3;

                    USBPortSelect_combobox.IsEnabled = false;
                    USBPortSelect_combobox.SelectedIndex = 0;
                    USBPortSelect_combobox.Opacity = 0.2;
                    label_USBPortSelect.Opacity = 0.3;
                }
                else
                {
                    // Every function control starts disabled and unchecked; the query that follows
                    // re-enables each one whose get call succeeds. Power mode is not touched here
                    // because detect_Power_Status sets it during the query.
                    Toggle_PowerIndicator.IsEnabled = false;
                    Toggle_PowerIndicator.IsChecked = false;
                    Toggle_PowerIndicator.Opacity = 0.3;
                    label_PowerIndicator.Opacity = 0.3;

                    Toggle_PowerKeyLock.IsEnabled = false;
                    Toggle_PowerKeyLock.IsChecked = false;
                    Toggle_PowerKeyLock.Opacity = 0.3;
                    label_PowerKeyLock.Opacity = 0.3;

                    Toggle_KeyLock.IsEnabled = false;
                    Toggle_KeyLock.IsChecked = false;
                    Toggle_KeyLock.Opacity = 0.3;
                    label_KeyLock.Opacity = 0.3;


                    USBPortSelect_combobox.IsEnabled = false;
                    USBPortSelect_combobox.SelectedIndex = 0;
                    USBPortSelect_combobox.Opacity = 0.2;
                    label_USBPortSelect.Opacity = 0.3;


                    // A stored record means support was already probed on an earlier opening, so
                    // no background probe is needed.
                    IsFindSetting_fromReg = AlririoReadWriteRegistry.FindSupportMonitor_fromReg(MainWindow.Get_Mondel_Name());
                    if (IsFindSetting_fromReg)
                    {
                        IsSupportKeyLock_FromReg = AlririoReadWriteRegistry.AlririoGetSupportFunction_from_Registry(MainWindow.Get_Mondel_Name(), "KeyLock");
                        IsSupportPowerKeyLock_FromReg = AlririoReadWriteRegistry.AlririoGetSupportFunction_from_Registry(MainWindow.Get_Mondel_Name(), "PowerKeyLock");
                        IsSupportPowerIndicator_FromReg = AlririoReadWriteRegistry.AlririoGetSupportFunction_from_Registry(MainWindow.Get_Mondel_Name(), "PowerIndicator");
                        IsSupportUSBPortSelect_FromReg = AlririoReadWriteRegistry.AlririoGetSupportFunction_from_Registry(MainWindow.Get_Mondel_Name(), "USBPortSelect");
                        // The current monitor index selects the model name and driver ID that key
                        // the stored serial.
                        int Mon_Index = Alririo_Class.AlririoMCCS_API.Alririo_get_Monitor_index();
                        string Device_Model_Name = read_EDID_class.Get_Monitor_ModelName_List()[Mon_Index];
                        string Monitor_PNPID = read_EDID_class.Get_Monitor_DriverID_List()[Mon_Index];
                        // A stored serial of "00000000" means none was read, and
                        // MCCS_QueryMode_by_registry then starts the serial worker.
                        SN_data1.Content = AlririoReadWriteRegistry.Alririo_Get_SN_from_Registry(Device_Model_Name, Monitor_PNPID);
                        // Runs synchronously on the UI thread and queries only the functions the
                        // registry marks as supported.
                        MCCS_QueryMode_by_registry();
                    }
                    else
                    {
                        // IsBusy keeps a second RunWorkerAsync from being issued while a query is
                        // still running.
                        if (!background_QuerryMCCSforSystemSetting.IsBusy)
                        {
                            image_waiting_gif_MCCS_PowerIndicator.Visibility = System.Windows.Visibility.Visible;
                            image_waiting_gif_MCCS_PowerIndicator.IsEnabled = true;
                            image_waiting_gif_MCCS_PowerKeyLock.Visibility = System.Windows.Visibility.Visible;
                            image_waiting_gif_MCCS_PowerKeyLock.IsEnabled = true;
                            image_waiting_gif_MCCS_KeyLock.Visibility = System.Windows.Visibility.Visible;
                            image_waiting_gif_MCCS_KeyLock.IsEnabled = true;
                            image_waiting_gif_MCCS_USBPortSelect.Visibility = System.Windows.Visibility.Visible;
                            image_waiting_gif_MCCS_USBPortSelect.IsEnabled = true;

                            // Restore stays disabled until the query's completion handler
                            // re-enables it.
                            button_Restore.Opacity = 0.3;
                            button_Restore.IsEnabled = false;

                            // The worker runs background_QuerryMCCSforSystemSetting_working; its
                            // completion handler fills the controls and writes the registry.
                            background_QuerryMCCSforSystemSetting.RunWorkerAsync();
                        }
                    }


                    // Restore is shown for any non-projector device in this branch, whichever path
                    // was taken.
                    button_Restore.Visibility = Visibility.Visible;

                }
            }
            else
            {
                // Devices without "ACR" in the EDID device ID get every monitor control disabled
                // and no Restore button.
                Toggle_PowerIndicator.IsEnabled = false;
                Toggle_PowerIndicator.IsChecked = false;
                Toggle_PowerIndicator.Opacity = 0.3;
                label_PowerIndicator.Opacity = 0.3;

                Toggle_PowerKeyLock.IsEnabled = false;
                Toggle_PowerKeyLock.IsChecked = false;
                Toggle_PowerKeyLock.Opacity = 0.3;
                label_PowerKeyLock.Opacity = 0.3;

                Toggle_KeyLock.IsEnabled = false;
                Toggle_KeyLock.IsChecked = false;
                Toggle_KeyLock.Opacity = 0.3;
                label_KeyLock.Opacity = 0.3;

                Toggle_PowerModeControl.IsEnabled = false;
                Toggle_PowerModeControl.IsChecked = false;
                Toggle_PowerModeControl.Opacity = 0.3;
                label_PowerModeControl.Opacity = 0.3;


                USBPortSelect_combobox.IsEnabled = false;
                USBPortSelect_combobox.SelectedIndex = 0;
                USBPortSelect_combobox.Opacity = 0.2;
                label_USBPortSelect.Opacity = 0.3;

                button_Restore.Visibility = Visibility.Hidden;
            }



            /* Toggle GUI management */


            Boolean RunAtStartup = false;
            // Reads the saved preference into RunAtStartup through a ref argument; false is the
            // value used if the read leaves the argument unchanged.
            AlririoReadWriteRegistry.AlririoAppSetting_Get_from_Registry("RunatStartup", ref RunAtStartup);
            if (RunAtStartup)
            {
                Toggle_RunatStartup.IsChecked = true;
            }
            else
            {
                Toggle_RunatStartup.IsChecked = false;
            }

            // AlwaysOnTop starts with the RunAtStartup value, which stays as the result if the
            // read leaves the ref argument unchanged.
            Boolean AlwaysOnTop = RunAtStartup;
            AlririoReadWriteRegistry.AlririoAppSetting_Get_from_Registry("AlwaysOnTop", ref AlwaysOnTop);
            if (AlwaysOnTop)
            {
                Toggle_AlwaysOnTop.IsChecked = true;
            }
            else
            {
                Toggle_AlwaysOnTop.IsChecked = false;
            }
        }

        /// <summary>
        /// Worker-thread body for the serial-only read; the result goes through cur_SN to the
        /// completion handler.
        /// </summary>
        private void background_Read_SN_working(object sender, DoWorkEventArgs e)
        {
            // start_get_22_digital_number checks the other worker's cancellation flag, not this
            // one's, between rounds.
            cur_SN = start_get_22_digital_number();
        }

        /// <summary>
        /// Runs on the UI thread after the serial read: shows the serial, stores it under the
        /// current monitor's model name and driver ID, and re-lays out the information rows.
        /// </summary>
        private void background_Read_SN__WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SN_data1.Content = cur_SN;

            int Mon_Index = Alririo_Class.AlririoMCCS_API.Alririo_get_Monitor_index();
            string Device_Model_Name = read_EDID_class.Get_Monitor_ModelName_List()[Mon_Index];
            string Monitor_PNPID = read_EDID_class.Get_Monitor_DriverID_List()[Mon_Index];

            // Stores the value even when it is "00000000", so a later opening through the registry
            // path will start the serial read again.
            AlririoReadWriteRegistry.Alririo_Set_SN_to_Registry(Device_Model_Name, Monitor_PNPID, cur_SN);
            Set_Information_Location();
        }

        /// <summary>
        /// Worker-thread body of the first-time query: reads the VCP support list and then the
        /// serial, checking for cancellation between the steps. Projector-type devices skip all of
        /// it.
        /// </summary>
        private void background_QuerryMCCSforSystemSetting_working(object sender, DoWorkEventArgs e)
        {
            if (!MainWindow.curr_Device_if_PJT)
            {

                // Cancellation checked before any monitor traffic; setting e.Cancel makes
                // RunWorkerCompleted report Cancelled, and the completion handler then does
                // nothing.
                if (background_QuerryMCCSforSystemSetting.CancellationPending)
                {
                    /*hide gif animation*/
                    image_waiting_gif_MCCS_PowerIndicator.Visibility = Visibility.Hidden;
                    image_waiting_gif_MCCS_PowerIndicator.IsEnabled = false;

                    image_waiting_gif_MCCS_PowerKeyLock.Visibility = Visibility.Hidden;
                    image_waiting_gif_MCCS_PowerKeyLock.IsEnabled = false;

                    image_waiting_gif_MCCS_KeyLock.Visibility = Visibility.Hidden;
                    image_waiting_gif_MCCS_KeyLock.IsEnabled = false;


                    image_waiting_gif_MCCS_USBPortSelect.Visibility = Visibility.Hidden;
                    image_waiting_gif_MCCS_USBPortSelect.IsEnabled = false;

                    e.Cancel = true;
                    return;
                }

                DateTime TimeStart;
                DateTime TimeEnd;

                TimeStart = System.DateTime.Now;

                // The support list is read before the serial, and the completion handler queries
                // the individual functions only after both steps.
                Alririo_Class.AlririoMCCS_API.Monitor_Get_VCP_Support_List();

                if (background_QuerryMCCSforSystemSetting.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                /*get SN and Firmware version*/
                cur_SN = start_get_22_digital_number();

                if (background_QuerryMCCSforSystemSetting.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                /*get SN and Firmware version*/

                TimeEnd = System.DateTime.Now;
                (TimeEnd - TimeStart).TotalMilliseconds.ToString();
            }
        }

        /// <summary>
        /// Runs on the UI thread when the first-time query ends. A cancelled run or a
        /// projector-type device leaves the window as it is; otherwise it queries all four
        /// functions while writing support to the registry, restores the Restore button, hides the
        /// per-function waiting animations, and shows and stores the serial.
        /// </summary>
        private void background_QuerryMCCSforSystemSetting_WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((e.Cancelled == true) || (MainWindow.curr_Device_if_PJT))
            {

            }
            else
            {
                // Sets each control from a live query and records which functions answered, so the
                // next opening can use the registry path.
                MCCS_QueryMode_with_writeReg();

                button_Restore.Opacity = 1;
                button_Restore.IsEnabled = true;


                /*hide gif animation*/
                image_waiting_gif_MCCS_PowerIndicator.Visibility = Visibility.Hidden;
                image_waiting_gif_MCCS_PowerIndicator.IsEnabled = false;

                image_waiting_gif_MCCS_PowerKeyLock.Visibility = Visibility.Hidden;
                image_waiting_gif_MCCS_PowerKeyLock.IsEnabled = false;

                image_waiting_gif_MCCS_KeyLock.Visibility = Visibility.Hidden;
                image_waiting_gif_MCCS_KeyLock.IsEnabled = false;


                image_waiting_gif_MCCS_USBPortSelect.Visibility = Visibility.Hidden;
                image_waiting_gif_MCCS_USBPortSelect.IsEnabled = false;


                // The current monitor index picks the model name and driver ID used as the
                // registry key for the serial.
                int Mon_Index = Alririo_Class.AlririoMCCS_API.Alririo_get_Monitor_index();
                string Device_Model_Name = read_EDID_class.Get_Monitor_ModelName_List()[Mon_Index];
                string Monitor_PNPID = read_EDID_class.Get_Monitor_DriverID_List()[Mon_Index];

                /*get SN and Firmware version*/
                SN_data1.Content = cur_SN;
                // Saving the serial here lets later openings read it from the registry instead of
                // the monitor.
                AlririoReadWriteRegistry.Alririo_Set_SN_to_Registry(Device_Model_Name, Monitor_PNPID, cur_SN);
                /*get SN and Firmware version*/

                Set_Information_Location();
            }
        }



        /// <summary>
        /// Closes the window after stopping any updater server query and the first-time query
        /// worker, then gives control back to the main window.
        /// </summary>
        private void button_close_systemsetting_Click(object sender, RoutedEventArgs e)
        {
            /*cancel update software*/
            AutoUpgradeLib.AutoUpdater.Cancel_QueryServer_backgroundwoker();

            /*hide gif animation*/
            image_waiting_gif_Alririo.Visibility = Visibility.Hidden;
            image_waiting_gif_Alririo.IsEnabled = false;

            // CancelAsync only raises CancellationPending; the worker checks it between its steps
            // and at the start of each serial round.
            if (background_QuerryMCCSforSystemSetting.IsBusy)
            {
                background_QuerryMCCSforSystemSetting.CancelAsync();
            }
            background_QuerryMCCSforSystemSetting.Dispose();
            this.Close();
            // Re-enables the main window's settings button and hides its frame, which the main
            // window uses while this window is open.
            MainForm.button_SystemSetting.IsEnabled = true;
            MainForm.frame_main_page.Visibility = Visibility.Hidden;
            MainForm.IsEnabled = true;
        }


        /// <summary>
        /// Adds or removes a value named after the assembly under the current user's Run key, which
        /// Windows reads at logon to start programs. Any exception is swallowed, so the toggle and
        /// the stored preference can differ from the Run key.
        /// </summary>
        private void SetStartup(Boolean Is_Run_As_StartUp)
        {
            try
            {
                RegistryKey reg = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                var asm = Assembly.GetExecutingAssembly();

                if (Is_Run_As_StartUp)
                {
                    // The value holds the assembly's file path so the program starts from its
                    // current location.
                    reg.SetValue(asm.GetName().Name, asm.Location);
                }
                else
                {
                    // Passing false means a missing value is not an error when removing it.
                    reg.DeleteValue(asm.GetName().Name, false);
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Lays out the information rows by whether a serial is known: "00000000" hides the serial
        /// row and moves the resolution and version rows up by 30 units (140 to 110 and 170 to
        /// 140).
        /// </summary>
        private void Set_Information_Location()
        {
            /*22 Byte data display location*/
            if (SN_data1.Content.ToString() == "00000000")
            {
                SN_title1.Visibility = Visibility.Hidden;
                SN_data1.Visibility = Visibility.Hidden;

                // Resolution takes the place of the serial row, 110, and version takes the
                // resolution row's place, 140.
                Resolution_title1.Margin = new System.Windows.Thickness(383, 110, 0, 0);
                Resolution_data1.Margin = new System.Windows.Thickness(480, 110, 0, 0);

                SW_version_title.Margin = new System.Windows.Thickness(383, 140, 0, 0);
                SW_verion.Margin = new System.Windows.Thickness(480, 140, 0, 0);
            }
            else
            {
                // With a serial present, resolution sits at 140 and version at 170, one 30-unit
                // row lower.
                SN_title1.Visibility = Visibility.Visible;
                SN_data1.Visibility = Visibility.Visible;

                Resolution_title1.Margin = new System.Windows.Thickness(383, 140, 0, 0);
                Resolution_data1.Margin = new System.Windows.Thickness(480, 140, 0, 0);

                SW_version_title.Margin = new System.Windows.Thickness(383, 170, 0, 0);
                SW_verion.Margin = new System.Windows.Thickness(480, 170, 0, 0);
            }
        }

        /// <summary>
        /// Registry path of the query: reads power mode, then each function the registry marks as
        /// supported, sets each control from the reply, then shows the serial or starts reading it.
        /// IsQuerryMode is held true throughout so that the handlers send nothing.
        /// </summary>
        private void MCCS_QueryMode_by_registry()
        {
            IsQuerryMode = true;
            // Power mode is queried whatever the registry says; detect_Power_Status enables or
            // disables its toggle by whether the get call succeeds.
            detect_Power_Status();
            // A function not marked as supported is treated like a failed query, so its control is
            // disabled without any monitor traffic.
            if (IsSupportPowerIndicator_FromReg)
            {
                IsQuerryMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_GET_PowerIndicator(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            }
            else
            {
                IsQuerryMCCS_Success = false;
            }


            if (IsQuerryMCCS_Success)
            {
                Toggle_PowerIndicator.IsEnabled = true;
                Toggle_PowerIndicator.Opacity = 1;
                label_PowerIndicator.Opacity = 1;

                // A current value of 1 means on; any other value, 0 or otherwise, leaves the
                // toggle unchecked.
                if (MCCS_Cur_Val == 1)
                {
                    Toggle_PowerIndicator.IsChecked = true;
                }
                else
                {
                    Toggle_PowerIndicator.IsChecked = false;
                }
            }
            else
            {
                Toggle_PowerIndicator.IsEnabled = false;
                Toggle_PowerIndicator.IsChecked = false;
                Toggle_PowerIndicator.Opacity = 0.3;
                label_PowerIndicator.Opacity = 0.3;
            }




            // Same pattern as the power indicator, using the power-key lock support flag and get
            // call.
            if (IsSupportPowerKeyLock_FromReg)
            {
                IsQuerryMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_GET_PowerKey(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            }
            else
            {
                IsQuerryMCCS_Success = false;
            }


            if (IsQuerryMCCS_Success)
            {
                Toggle_PowerKeyLock.IsEnabled = true;
                Toggle_PowerKeyLock.Opacity = 1;
                label_PowerKeyLock.Opacity = 1;

                if (MCCS_Cur_Val == 1)
                {
                    Toggle_PowerKeyLock.IsChecked = true;
                }
                else
                {
                    Toggle_PowerKeyLock.IsChecked = false;
                }
            }
            else
            {
                Toggle_PowerKeyLock.IsEnabled = false;
                Toggle_PowerKeyLock.IsChecked = false;
                Toggle_PowerKeyLock.Opacity = 0.3;
                label_PowerKeyLock.Opacity = 0.3;
            }


            // Same pattern for key lock.
            if (IsSupportKeyLock_FromReg)
            {
                IsQuerryMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_GET_KeyLock(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            }
            else
            {
                IsQuerryMCCS_Success = false;
            }


            if (IsQuerryMCCS_Success)
            {
                Toggle_KeyLock.IsEnabled = true;
                Toggle_KeyLock.Opacity = 1;
                label_KeyLock.Opacity = 1;

                if (MCCS_Cur_Val == 1)
                {
                    Toggle_KeyLock.IsChecked = true;
                }
                else
                {
                    Toggle_KeyLock.IsChecked = false;
                }
            }
            else
            {
                Toggle_KeyLock.IsEnabled = false;
                Toggle_KeyLock.IsChecked = false;
                Toggle_KeyLock.Opacity = 0.3;
                label_KeyLock.Opacity = 0.3;
            }

            // Same pattern for USB port select, but the reply chooses a combobox index rather than
            // a check state.
            if (IsSupportUSBPortSelect_FromReg)
            {
                IsQuerryMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Get_USBPortSelect(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            }
            else
            {
                IsQuerryMCCS_Success = false;
            }

            if (IsQuerryMCCS_Success)
            {
                USBPortSelect_combobox.IsEnabled = true;
                USBPortSelect_combobox.Opacity = 1;
                label_USBPortSelect.Opacity = 1;

                // Values 0, 1 and 2 map to the combobox index with the same number; for example a
                // reply of 2 selects the third item.
                switch (MCCS_Cur_Val)
                {
                    case 0:
                        USBPortSelect_combobox.SelectedIndex = 0;
                        break;
                    case 1:
                        USBPortSelect_combobox.SelectedIndex = 1;
                        break;
                    case 2:
                        USBPortSelect_combobox.SelectedIndex = 2;
                        break;
                    // Any value above 2, for example 3, falls back to index 0.
                    default:
                        USBPortSelect_combobox.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                USBPortSelect_combobox.IsEnabled = false;
                USBPortSelect_combobox.SelectedIndex = 0;
                USBPortSelect_combobox.Opacity = 0.2;
                label_USBPortSelect.Opacity = 0.3;
            }
            // From here on, user changes to the controls send set commands to the monitor.
            IsQuerryMode = false;

            /*get SN and Firmware version*/
            if (SN_data1.Content.ToString() == "00000000")
            {
                // "00000000" means no serial was stored, so the serial is read in the background;
                // IsBusy prevents a second start. The serial worker's completion handler runs
                // Set_Information_Location.
                if (!background_Read_SN.IsBusy)
                {
                    background_Read_SN.RunWorkerAsync();
                }
            }
            else
            {
                // A stored serial is already shown, so only the layout needs updating.
                Set_Information_Location();

            }


            /*get SN and Firmware version*/

        }

        /// <summary>
        /// First-time query run from the worker's completion handler: queries every function with
        /// no support check, records each success or failure in the registry as that function's
        /// support flag, and sets the controls from the replies.
        /// </summary>
        private void MCCS_QueryMode_with_writeReg()
        {
            IsQuerryMode = true;
            detect_Power_Status();
            // Unlike the registry path, each function is queried regardless of support; the
            // success result is then what gets stored.
            IsQuerryMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_GET_PowerIndicator(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            // A failed query is stored as unsupported, so on later openings the registry path
            // disables this control without asking the monitor.
            AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry(MainWindow.Get_Mondel_Name(), "PowerIndicator", IsQuerryMCCS_Success);

            if (IsQuerryMCCS_Success)
            {
                Toggle_PowerIndicator.IsEnabled = true;
                Toggle_PowerIndicator.Opacity = 1;
                label_PowerIndicator.Opacity = 1;

                if (MCCS_Cur_Val == 1)
                {
                    Toggle_PowerIndicator.IsChecked = true;
                }
                else
                {
                    Toggle_PowerIndicator.IsChecked = false;
                }
            }
            else
            {
                Toggle_PowerIndicator.IsEnabled = false;
                Toggle_PowerIndicator.IsChecked = false;
                Toggle_PowerIndicator.Opacity = 0.3;
                label_PowerIndicator.Opacity = 0.3;
            }

            // Same query-then-record pattern for the power-key lock.
            IsQuerryMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_GET_PowerKey(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry(MainWindow.Get_Mondel_Name(), "PowerKeyLock", IsQuerryMCCS_Success);

            if (IsQuerryMCCS_Success)
            {
                Toggle_PowerKeyLock.IsEnabled = true;
                Toggle_PowerKeyLock.Opacity = 1;
                label_PowerKeyLock.Opacity = 1;

                if (MCCS_Cur_Val == 1)
                {
                    Toggle_PowerKeyLock.IsChecked = true;
                }
                else
                {
                    Toggle_PowerKeyLock.IsChecked = false;
                }
            }
            else
            {
                Toggle_PowerKeyLock.IsEnabled = false;
                Toggle_PowerKeyLock.IsChecked = false;
                Toggle_PowerKeyLock.Opacity = 0.3;
                label_PowerKeyLock.Opacity = 0.3;
            }


            // Same query-then-record pattern for key lock.
            IsQuerryMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_GET_KeyLock(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry(MainWindow.Get_Mondel_Name(), "KeyLock", IsQuerryMCCS_Success);
            if (IsQuerryMCCS_Success)
            {
                Toggle_KeyLock.IsEnabled = true;
                Toggle_KeyLock.Opacity = 1;
                label_KeyLock.Opacity = 1;

                if (MCCS_Cur_Val == 1)
                {
                    Toggle_KeyLock.IsChecked = true;
                }
                else
                {
                    Toggle_KeyLock.IsChecked = false;
                }
            }
            else
            {
                Toggle_KeyLock.IsEnabled = false;
                Toggle_KeyLock.IsChecked = false;
                Toggle_KeyLock.Opacity = 0.3;
                label_KeyLock.Opacity = 0.3;
            }

            // Same pattern for USB port select; the reply-to-index mapping matches the registry
            // path, with values above 2 going to index 0.
            IsQuerryMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Get_USBPortSelect(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry(MainWindow.Get_Mondel_Name(), "USBPortSelect", IsQuerryMCCS_Success);
            if (IsQuerryMCCS_Success)
            {
                USBPortSelect_combobox.IsEnabled = true;
                USBPortSelect_combobox.Opacity = 1;
                label_USBPortSelect.Opacity = 1;

                switch (MCCS_Cur_Val)
                {
                    case 0:
                        USBPortSelect_combobox.SelectedIndex = 0;
                        break;
                    case 1:
                        USBPortSelect_combobox.SelectedIndex = 1;
                        break;
                    case 2:
                        USBPortSelect_combobox.SelectedIndex = 2;
                        break;
                    default:
                        USBPortSelect_combobox.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                USBPortSelect_combobox.IsEnabled = false;
                USBPortSelect_combobox.SelectedIndex = 0;
                USBPortSelect_combobox.Opacity = 0.2;
                label_USBPortSelect.Opacity = 0.3;
            }
            // Only after this do control changes reach the monitor.
            IsQuerryMode = false;
        }

        /// <summary>
        /// Sends the power mode to the monitor when the user changes the toggle, ignoring changes
        /// made while a query is filling the controls.
        /// </summary>
        private void Toggle_PowerModeControl_Change(object sender, RoutedEventArgs e)
        {
            if (!IsQuerryMode)
            {
                // Checked sends 0x01 and unchecked sends 0x05; detect_Power_Status reads 0x04 or
                // 0x05 back as unchecked, so the stored state and the toggle agree.
                if (Toggle_PowerModeControl.IsChecked.Value)
                {
                    IsSetMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Set_PowerModeControl(0x01);
                }
                else
                {
                    IsSetMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Set_PowerModeControl(0x05);
                }
            }
        }


        /// <summary>
        /// Sends 0x01 when checked and 0x00 when unchecked, matching the query side, which treats
        /// only a value of 1 as on.
        /// </summary>
        private void Toggle_PowerIndicator_Change(object sender, RoutedEventArgs e)
        {

            if (!IsQuerryMode)
            {
                if (Toggle_PowerIndicator.IsChecked.Value)
                {
                    IsSetMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Set_PowerIndicator(0x01);
                }
                else
                {
                    IsSetMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Set_PowerIndicator(0x00);
                }
            }

        }


        /// <summary>
        /// Same 0x01/0x00 mapping for the power-key lock, guarded by IsQuerryMode.
        /// </summary>
        private void Toggle_PowerKeyLock_Change(object sender, RoutedEventArgs e)
        {
            if (!IsQuerryMode)
            {

                if (Toggle_PowerKeyLock.IsChecked.Value)
                {
                    IsSetMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Set_PowerKey(0x01);
                }
                else
                {
                    IsSetMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Set_PowerKey(0x00);
                }
            }
        }


        /// <summary>
        /// Same 0x01/0x00 mapping for key lock, guarded by IsQuerryMode.
        /// </summary>
        private void Toggle_KeyLock_Change(object sender, RoutedEventArgs e)
        {

            if (!IsQuerryMode)
            {
                if (Toggle_KeyLock.IsChecked.Value)
                {
                    IsSetMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Set_KeyLock(0x01);
                }
                else
                {
                    IsSetMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Set_KeyLock(0x00);
                }
            }

        }


        /// <summary>
        /// Updates the Run key through SetStartup and records the preference in the app settings;
        /// neither step checks IsQuerryMode.
        /// </summary>
        private void Toggle_RunatStartup_Change(object sender, RoutedEventArgs e)
        {
            if (Toggle_RunatStartup.IsChecked.Value)
            {
                SetStartup(true);
                AlririoReadWriteRegistry.AlririoAppSetting_Set_to_Registry("RunatStartup", true);
            }
            else
            {
                SetStartup(false);
                AlririoReadWriteRegistry.AlririoAppSetting_Set_to_Registry("RunatStartup", false);
            }
        }


        /// <summary>
        /// Applies topmost to the application's main window right away and stores the preference
        /// that showAppInfo reads back on the next opening.
        /// </summary>
        private void Toggle_AlwaysOnTop_Change(object sender, RoutedEventArgs e)
        {
            if (Toggle_AlwaysOnTop.IsChecked.Value)
            {
                // Only the application's main window is changed; the updater is told separately
                // through SetIsTopmost when an update check starts.
                System.Windows.Application.Current.MainWindow.Topmost = true;
                AlririoReadWriteRegistry.AlririoAppSetting_Set_to_Registry("AlwaysOnTop", true);
            }
            else
            {
                System.Windows.Application.Current.MainWindow.Topmost = false;
                AlririoReadWriteRegistry.AlririoAppSetting_Set_to_Registry("AlwaysOnTop", false);
            }
        }

        /// <summary>
        /// Sends the selected USB port to the monitor, mapping index 0, 1 or 2 to the same value,
        /// unless a query is filling the controls.
        /// </summary>
        private void USBPortSelect_combobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!IsQuerryMode)
            {

                switch (USBPortSelect_combobox.SelectedIndex)
                {
                    case 0:
                        IsSetMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Set_USBPortSelect(0x00);
                        break;
                    case 1:
                        IsSetMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Set_USBPortSelect(0x01);
                        break;
                    case 2:
                        IsSetMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Set_USBPortSelect(0x02);
                        break;
                    // Any other index, including -1 when nothing is selected, sends 0x00.
                    default:
                        IsSetMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Set_USBPortSelect(0x00);
                        break;
                }


            }
        }

        /// <summary>
        /// Shows the reset confirmation panel and dims and disables the main settings grid until
        /// yes, no or close is pressed.
        /// </summary>
        private void button_Restore_Click(object sender, RoutedEventArgs e)
        {
            Reset_all_setting_grid.Visibility = Visibility.Visible;
            Grid_systemsettin_GUI.Opacity = 0.3;
            Grid_systemsettin_GUI.IsEnabled = false;
        }



        /// <summary>
        /// Updater event handler that greys out the window; Dispatcher.Invoke runs the body on the
        /// window's UI thread whichever thread raises the event.
        /// </summary>
        public void ShowWaitingUI(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {

                this.IsEnabled = false;

                Grid_systemsettin_GUI.Opacity = 0.3;
                Grid_systemsettin_GUI.IsEnabled = false;
            }

            ));


        }

        /// <summary>
        /// Updater event handler that undoes the update-check state: hides the animation and
        /// re-enables the buttons, the window and the settings grid on the UI thread.
        /// </summary>
        public void Reback_MainPage(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                /*hide gif animation*/
                image_waiting_gif_Alririo.Visibility = Visibility.Hidden;
                image_waiting_gif_Alririo.IsEnabled = false;

                button_Restore.IsEnabled = true;
                button_Restore.Opacity = 1;
                button_CheckUpdate.IsEnabled = true;
                button_CheckUpdate.Opacity = 1;

                this.IsEnabled = true;
                Grid_systemsettin_GUI.IsEnabled = true;
                Grid_systemsettin_GUI.Opacity = 1;

            }
            ));

        }

        /// <summary>
        /// Starts a foreground update check: disables Restore and Check Update, shows the busy
        /// animation, sets this window as the updater's owner and subscribes ShowWaitingUI and
        /// Reback_MainPage to the updater's state events.
        /// </summary>
        private void button_CheckUpdate_Click(object sender, RoutedEventArgs e)
        {
            /*process auto update actions*/
            button_Restore.IsEnabled = false;
            button_Restore.Opacity = 0.3;
            button_CheckUpdate.IsEnabled = false;
            button_CheckUpdate.Opacity = 0.3;

            /*show gif animation*/
            image_waiting_gif_Alririo.Visibility = Visibility.Visible;
            image_waiting_gif_Alririo.IsEnabled = true;

            // Setting background mode off before Start makes this a user-started check with this
            // window as owner.
            AutoUpgradeLib.AutoUpdater.SetbackgroundUpdate = false;
            AutoUpgradeLib.AutoUpdater.SetFormOwner(this);
            AutoUpgradeLib.AutoUpdater.Start("https://downloads.example/support/sourcefile/MonitorTool_version.xml");
            AutoUpgradeLib.AutoUpdater.ServerStateChanged += new EventHandler(ShowWaitingUI);
            AutoUpgradeLib.AutoUpdater.UpdateFormCloseChanged += new EventHandler(Reback_MainPage);
            // Passes the always-on-top toggle's state so the updater's window stacks like the main
            // window; the cast assumes the toggle holds a value, not null.
            AutoUpgradeLib.AutoUpdater.SetIsTopmost((Boolean)Toggle_AlwaysOnTop.IsChecked);

        }

        /// <summary>
        /// Confirmed reset: sends the factory reset command to the monitor, clears the stored
        /// registry data so support and serial are probed again on the next opening, then closes
        /// the confirmation panel.
        /// </summary>
        private void button_yes_Click(object sender, RoutedEventArgs e)
        {
            AlririoMCCS_API.Monitor_Set_FactoryReset();
            AlririoReadWriteRegistry.Alririo_Reset_All_Registry();
            Reset_all_setting_grid.Visibility = Visibility.Hidden;
            Grid_systemsettin_GUI.Opacity = 1;
            Grid_systemsettin_GUI.IsEnabled = true;
        }

        /// <summary>
        /// Declines the reset and restores the settings grid without touching the monitor or the
        /// registry.
        /// </summary>
        private void button_no_Click(object sender, RoutedEventArgs e)
        {
            Reset_all_setting_grid.Visibility = Visibility.Hidden;
            Grid_systemsettin_GUI.Opacity = 1;
            Grid_systemsettin_GUI.IsEnabled = true;
        }

        /// <summary>
        /// Closing the confirmation panel has the same effect as declining.
        /// </summary>
        private void button_close_reset_page_Click(object sender, RoutedEventArgs e)
        {

            Reset_all_setting_grid.Visibility = Visibility.Hidden;
            Grid_systemsettin_GUI.Opacity = 1;
            Grid_systemsettin_GUI.IsEnabled = true;
        }

        /// <summary>
        /// Reads the 22-character serial and firmware string in up to six rounds (indexes 0 through
        /// 5) of 50 ms reads. Each round's two 32-bit values are turned into ASCII, firmware part
        /// first, and added to the text. Any failed read, a first round that returns two zeros,
        /// cancellation of the first-time query, or a total length other than 22 gives "00000000".
        /// </summary>
        private string start_get_22_digital_number()
        {

            DateTime TimeStart;
            DateTime TimeEnd;

            TimeStart = DateTime.Now;

            // Each round overwrites these two parts; only temp keeps the running text.
            string Serial_Number_Data = "";
            string Firmware_Version_Data = "";
            string cur_HexValue = "";
            string max_HexValue = "";
            string temp = "";

            /*detect alririo monitor*/

            if (MainWindow.Get_DeviceIDFromEDID().Contains("ACR"))
            {
                /*get monitor index*/
                Int32 i;
                // The index is read here but the get call below receives only the round number and
                // the wait time.
                int Mon_Index = Alririo_Class.AlririoMCCS_API.Alririo_get_Monitor_index();
                /*get monitor index*/

                Int32 final_loop_round = 5;
                // The same 50 ms is passed to the get call and used as the pause between rounds.
                Int32 wait_time = 50;

                // The loop runs while i is at most final_loop_round, so rounds 0 to 5, six in all.
                for (i = 0; i <= final_loop_round; i++)
                {
                    // Checks the first-time query worker's flag, so closing the window stops the
                    // read between rounds even when it runs on the serial-only worker.
                    if (!background_QuerryMCCSforSystemSetting.CancellationPending)
                    {
                        /*22 bytes SN and FW version return format check*/
                        if (Alririo_Class.AlririoMCCS_API.Monitor_Get_SN(ref MCCS_Cur_Val, ref MCCS_Max_Val, i, wait_time))
                        {
                            // Two zero values in the first round are taken to mean the monitor has
                            // no serial, so reading stops at once.
                            if (i == 0 && MCCS_Cur_Val == 0 && MCCS_Max_Val == 0)
                            {
                                return "00000000";
                            }

                            // Each value is written in lowercase hex without leading zeros; for
                            // example 0x41424344 gives "41424344".
                            cur_HexValue = Convert.ToString(MCCS_Cur_Val, 16);
                            max_HexValue = Convert.ToString(MCCS_Max_Val, 16);

                            // Each pair of hex digits becomes one character; "41424344" gives
                            // "ABCD".
                            Serial_Number_Data = HexString2Ascii(cur_HexValue);
                            Firmware_Version_Data = HexString2Ascii(max_HexValue);

                            // Pauses 50 ms before the next round's read.
                            System.Threading.Thread.Sleep(wait_time);
                            // The firmware text comes before the serial text in each round, so the
                            // parts alternate in temp.
                            temp = temp + Firmware_Version_Data + Serial_Number_Data;

                        }
                        else
                        {
                            // A failed read in any round drops the text collected so far.
                            return "00000000";
                        }       
                    }
                    else
                    {
                        return "00000000";
                    }

                }
            }

            TimeEnd = DateTime.Now;
            (TimeEnd - TimeStart).TotalMilliseconds.ToString();

            // Only an exact 22-character result is accepted; shorter or longer text, including the
            // empty text left for a device without "ACR", yields "00000000".
            if (temp.Length == 22)
            {
                return temp;
            }
            else
            {
                return "00000000";
            }
        }


        /// <summary>
        /// Turns pairs of hex digits into characters, for example "4142" into "AB". A trailing odd
        /// digit is skipped, so "414" gives "A", and an empty string gives an empty result.
        /// </summary>
        private string HexString2Ascii(string hexString)
        {
            StringBuilder sb = new StringBuilder();

            // The bound Length - 2 keeps the last Substring call within the string; with length 1
            // or 0 the loop body never runs.
            for (int i = 0; i <= hexString.Length - 2; i += 2)
            {
                // int.Parse with HexNumber reads the two digits as a number from 0 to 255, which
                // Convert.ToChar turns into a single character.
                sb.Append(Convert.ToString(Convert.ToChar(int.Parse(hexString.Substring(i, 2),
                   System.Globalization.NumberStyles.HexNumber))));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads VCP code 214 and sets the power mode toggle: a reply of 0x04 or 0x05 shows
        /// unchecked, any other successful reply shows checked, and a failed read disables the
        /// toggle. Callers set IsQuerryMode first so these assignments send nothing back.
        /// </summary>
        private void detect_Power_Status()
        {
            IsQuerryMCCS_Success = Alririo_Class.AlririoMCCS_API.Monitor_Get_VCP_code(214, ref MCCS_Cur_Val, ref MCCS_Max_Val);

            if (IsQuerryMCCS_Success)
            {
                // For example a reply of 0x01 leaves the toggle checked, matching the 0x01 that
                // Toggle_PowerModeControl_Change sends when checked.
                if (MCCS_Cur_Val == 0x04 || MCCS_Cur_Val == 0x05)
                {
                    Toggle_PowerModeControl.IsEnabled = true;
                    Toggle_PowerModeControl.IsChecked = false;
                    Toggle_PowerModeControl.Opacity = 1;
                    label_PowerModeControl.Opacity = 1;
                }
                else
                {
                    Toggle_PowerModeControl.IsEnabled = true;
                    Toggle_PowerModeControl.IsChecked = true;
                    Toggle_PowerModeControl.Opacity = 1;
                    label_PowerModeControl.Opacity = 1;
                }

            }
            else
            {
                // A failed read greys out the toggle so no power mode command can be sent.
                Toggle_PowerModeControl.IsEnabled = false;
                Toggle_PowerModeControl.IsChecked = false;
                Toggle_PowerModeControl.Opacity = 0.3;
                label_PowerModeControl.Opacity = 0.3;
            }

        }

    }
}
