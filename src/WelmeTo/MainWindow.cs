/*
 * Runs the main window of a display-control tool. It routes Win32 messages through its own hook
 * for display changes, focus, device arrival and gamepad raw input. It also manages the tray icon
 * and the shutdown path. It loads localized strings into lookup tables and drives two features,
 * AppSync and screen split. AppSync loads a per-model application list from the registry and
 * registers each entry with the monitor or projector API. Screen split sets up native split hooks
 * and overlay forms. Both features are switched on and off through toggle handlers that also save
 * the choice to the registry per model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using BelveZa.Alririo_Class;
using System.Windows.Interop;
using System.IO.Pipes;
using System.ComponentModel;
using System.Windows.Media.Animation;
using System.Windows.Forms;
using System.Drawing;
using System.Speech.Recognition;
using System.Threading;
using System.Collections.Concurrent;
using System.Runtime.InteropServices.ComTypes;
using System.Net.Sockets;
using AlririoRawInputHook;
using BelveZa.Alririo_Class.WindowsMessage_Define;


namespace WelmeTo
{
    public partial class MainWindow : Window, INotifyPropertyChanged
	{


		#region SetJoystickHotkeyLists_Language
		/// <summary>
		/// Fills slots 0 to 6 of the joystick hotkey name table from the window's resources. A key
		/// missing from the resources leaves that slot with whatever value it already held.
		/// </summary>
		private void SetJoystickHotkeyLists_Language()
		{
			if (this.Resources["Joystick_None"] != null) {
				JoystickHotkeyLists[0] = this.Resources["Joystick_None"].ToString();
			}
			if (this.Resources["Joystick_A"] != null) {
				JoystickHotkeyLists[1] = this.Resources["Joystick_A"].ToString();
			}
			if (this.Resources["Joystick_B"] != null) {
				JoystickHotkeyLists[2] = this.Resources["Joystick_B"].ToString();
			}
			if (this.Resources["Joystick_X"] != null) {
				JoystickHotkeyLists[3] = this.Resources["Joystick_X"].ToString();
			}
			if (this.Resources["Joystick_Y"] != null) {
				JoystickHotkeyLists[4] = this.Resources["Joystick_Y"].ToString();
			}
			if (this.Resources["Joystick_LeftBumper"] != null) {
				JoystickHotkeyLists[5] = this.Resources["Joystick_LeftBumper"].ToString();
			}
			if (this.Resources["Joystick_RightBumper"] != null) {
				JoystickHotkeyLists[6] = this.Resources["Joystick_RightBumper"].ToString();
			}
		}

		#endregion
		#region SetDisplayMode_Language
		/// <summary>
		/// Maps each display mode index to its localized name. Slot 8 is filled after slot 14 but
		/// still lands at index 8. Slots 36 and 37 are fixed literals rather than resource lookups.
		/// Any missing resource key leaves its slot unchanged.
		/// </summary>
		private void SetDisplayMode_Language()
		{
			if (this.Resources["Game1Mode"] != null) { DisplayModeString_Lists[0] = this.Resources["Game1Mode"].ToString(); }
			if (this.Resources["Game2Mode"] != null) { DisplayModeString_Lists[1] = this.Resources["Game2Mode"].ToString(); }
			if (this.Resources["Game3Mode"] != null) { DisplayModeString_Lists[2] = this.Resources["Game3Mode"].ToString(); }
			if (this.Resources["UserMode"] != null) { DisplayModeString_Lists[3] = this.Resources["UserMode"].ToString(); }
			if (this.Resources["StandardMode"] != null) { DisplayModeString_Lists[4] = this.Resources["StandardMode"].ToString(); }
			if (this.Resources["ECOMode"] != null) { DisplayModeString_Lists[5] = this.Resources["ECOMode"].ToString(); }
			if (this.Resources["GraphicMode"] != null) { DisplayModeString_Lists[6] = this.Resources["GraphicMode"].ToString(); }
			if (this.Resources["MovieMode"] != null) { DisplayModeString_Lists[7] = this.Resources["MovieMode"].ToString(); }
			if (this.Resources["AdobeRGBMode"] != null) { DisplayModeString_Lists[9] = this.Resources["AdobeRGBMode"].ToString(); }
			if (this.Resources["sRGBMode"] != null) { DisplayModeString_Lists[10] = this.Resources["sRGBMode"].ToString(); }
			if (this.Resources["REC709Mode"] != null) { DisplayModeString_Lists[11] = this.Resources["REC709Mode"].ToString(); }
			if (this.Resources["HDRMode"] != null) { DisplayModeString_Lists[12] = this.Resources["HDRMode"].ToString(); }
			if (this.Resources["ReadingMode"] != null) { DisplayModeString_Lists[13] = this.Resources["ReadingMode"].ToString(); }
			if (this.Resources["DarkRoomMode"] != null) { DisplayModeString_Lists[14] = this.Resources["DarkRoomMode"].ToString(); }
			if (this.Resources["Nochange"] != null) { DisplayModeString_Lists[8] = this.Resources["Nochange"].ToString(); }
			if (this.Resources["PJT_Bright_Mode"] != null) { DisplayModeString_Lists[15] = this.Resources["PJT_Bright_Mode"].ToString(); }
			if (this.Resources["PJT_Presentation_Mode"] != null) { DisplayModeString_Lists[16] = this.Resources["PJT_Presentation_Mode"].ToString(); }
			if (this.Resources["PJT_Standard_Mode"] != null) { DisplayModeString_Lists[17] = this.Resources["PJT_Standard_Mode"].ToString(); }
			if (this.Resources["PJT_Rec709_Mode"] != null) { DisplayModeString_Lists[18] = this.Resources["PJT_Rec709_Mode"].ToString(); }
			if (this.Resources["PJT_Movie_Mode"] != null) { DisplayModeString_Lists[19] = this.Resources["PJT_Movie_Mode"].ToString(); }
			if (this.Resources["PJT_DarkCinema_Mode"] != null) { DisplayModeString_Lists[20] = this.Resources["PJT_DarkCinema_Mode"].ToString(); }
			if (this.Resources["PJT_GameDark_Mode"] != null) { DisplayModeString_Lists[21] = this.Resources["PJT_GameDark_Mode"].ToString(); }
			if (this.Resources["PJT_GameBright_Mode"] != null) { DisplayModeString_Lists[22] = this.Resources["PJT_GameBright_Mode"].ToString(); }
			if (this.Resources["PJT_Game_Mode"] != null) { DisplayModeString_Lists[23] = this.Resources["PJT_Game_Mode"].ToString(); }
			if (this.Resources["PJT_Sports_Mode"] != null) { DisplayModeString_Lists[24] = this.Resources["PJT_Sports_Mode"].ToString(); }
			if (this.Resources["PJT_Football_Mode"] != null) { DisplayModeString_Lists[25] = this.Resources["PJT_Football_Mode"].ToString(); }
			if (this.Resources["PJT_User1_Mode"] != null) { DisplayModeString_Lists[26] = this.Resources["PJT_User1_Mode"].ToString(); }
			if (this.Resources["PJT_User2_Mode"] != null) { DisplayModeString_Lists[27] = this.Resources["PJT_User2_Mode"].ToString(); }
			if (this.Resources["PJT_User3_Mode"] != null) { DisplayModeString_Lists[28] = this.Resources["PJT_User3_Mode"].ToString(); }
			if (this.Resources["PJT_User_Mode"] != null) { DisplayModeString_Lists[29] = this.Resources["PJT_User_Mode"].ToString(); }
			if (this.Resources["PJT_Slient_Mode"] != null) { DisplayModeString_Lists[30] = this.Resources["PJT_Slient_Mode"].ToString(); }
			if (this.Resources["PJT_sRGB_Mode"] != null) { DisplayModeString_Lists[31] = this.Resources["PJT_sRGB_Mode"].ToString(); }
			if (this.Resources["PJT_EcoPro_Mode"] != null) { DisplayModeString_Lists[32] = this.Resources["PJT_EcoPro_Mode"].ToString(); }
			if (this.Resources["PJT_GameAuto_Mode"] != null) { DisplayModeString_Lists[33] = this.Resources["PJT_GameAuto_Mode"].ToString(); }
			if (this.Resources["PJT_DarkFPS_Mode"] != null) { DisplayModeString_Lists[34] = this.Resources["PJT_DarkFPS_Mode"].ToString(); }
			if (this.Resources["PJT_BrightFPS_Mode"] != null) { DisplayModeString_Lists[35] = this.Resources["PJT_BrightFPS_Mode"].ToString(); }
			DisplayModeString_Lists[36] = "DCI-P3";
			DisplayModeString_Lists[37] = "CAD/CAM";
			if (this.Resources["Calibration1Mode"] != null) { DisplayModeString_Lists[38] = this.Resources["Calibration1Mode"].ToString(); }
			if (this.Resources["Calibration2Mode"] != null) { DisplayModeString_Lists[39] = this.Resources["Calibration2Mode"].ToString(); }
		}

		#endregion

		
		
		#region   // WndProc
		/// <summary>
		/// Window message hook added in OnSourceInitialized. It never sets handled and always
		/// returns zero, so every message still reaches WPF's normal processing after this code
		/// reacts to it.
		/// </summary>
		private IntPtr Alririo_WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			// The signed message id is cast through uint so it can be matched against the
			// WindowMessage enumeration.
			WindowMessage message = (WindowMessage)(uint)msg;
			int wParamValue = wParam.ToInt32();

			switch (message)
            {
                case WindowMessage.WM_DISPLAYCHANGE:

               
                    // When the display layout changes, an open settings window is closed and the
                    // main window is re-enabled and made fully opaque again.
                    if (if_enable_SystemInfo)
                    {
                        if (win_setting.IsLoaded)
                        {
                            win_setting.Close();
                            if (frame_main_page.Visibility == Visibility.Visible)
                            {
                                frame_main_page.Visibility = Visibility.Hidden;
                            }
                            button_SystemSetting.IsEnabled = true;
                            this.IsEnabled = true;
                            this.Opacity = 1;
                        }
                    }
                    // Any open sub-page or confirmation panel is dismissed. The main frame first
                    // goes back one step when it can, so it is not left on a page built for the
                    // old layout.
                    if (frame_main_page.Visibility == Visibility.Visible)
                    {
                        if (frame_main_page.NavigationService.CanGoBack)
                        { frame_main_page.NavigationService.GoBack(); }
                        frame_main_page.Visibility = Visibility.Hidden; }
                    if (frame_overclock_page.Visibility == Visibility.Visible) { frame_overclock_page.Visibility = Visibility.Hidden; }
                    if (Grid_Confrim_Administator.Visibility == Visibility.Visible) { Grid_Confrim_Administator.Visibility = Visibility.Hidden; }
                    // Monitor info is detected again before the split reset, so the reset loop
                    // counts the monitors now attached.
                    Detect_Current_Monitor_Info();
                    // Reset_ScreenSplit unchecks the toggle, so its state is saved here first.
                    // Checking it again afterwards raises the Checked event, which turns split
                    // screen back on for the new layout.
                    bool if_enable_split = false;
                    if (Toggle_ScreenSplit.IsChecked == true)
                    {
                        if_enable_split = true;
                    }

                    Reset_ScreenSplit();

                    if (if_enable_split == true)
                    {
                        Toggle_ScreenSplit.IsChecked = true;
                    }
                    break;
                case WindowMessage.WM_SETFOCUS:
          
                    // The current display mode is re-read on refocus only in these cases: the main
                    // frame is hidden, the Game view tab is selected, this is not the first focus
                    // message, and MMCS communication works.
                    if (frame_main_page.Visibility == Visibility.Hidden && Game_view.IsSelected == true && if1stFocus == false && if_MMCS_workable == true)
                    {
                        FireAndWai_ReFreshGUI_CurrentDisplayMode();
                    }
 
                    // Cleared on every focus message, so only the very first WM_SETFOCUS skips the
                    // refresh.
                    if1stFocus = false;
                    break;

                case WindowMessage.WM_DEVICECHANGE:
                    // DBT_DEVICEARRIVAL: a newly plugged device starts the USB display when the
                    // user chose to connect it automatically.
                    if (wParamValue == 0x8000 && Is_Enable_Auto_USB_Display)
                    {
                        FireAndWait_Call_USB_Display();
                    }
                    break;
            
                case WindowMessage.WM_INPUT:
                    // Gamepad input is acted on only while the joystick hotkey toggle is on.
                    if(Toggle_Joystick_Hotkey.IsChecked == true)
                    {
                        RawInputData raw = RawInputData.FromHandle(lParam);
                       
                        // Only reports with exactly one active button are handled; chords are
                        // ignored.
                        if (raw.GetActiveButton().Length == 1)
                        {
                         
                            string L_BtnKeyCode = Convert.ToString(raw.GetActiveButton()[0]);
                            // A single active value of "0" triggers no action, but the assignment
                            // below still records it as the previous code. That re-arms the
                            // hotkeys for the next press.
                            if (L_BtnKeyCode != "0")
                            {
                                // Each check also requires the previous code to be 0, so a held
                                // button fires once per press and not on every repeated report.
                                if (g_hotkey_js_array[0] == L_BtnKeyCode && Previos_GamepadKeycode == 0)
                                {
                                    Toggle_AimPoint.IsChecked = !Toggle_AimPoint.IsChecked;
                                }
                                // Hotkey slot 1 toggles sniper mode. Slot 2 toggles night vision
                                // only while sniper mode is on. Otherwise it stores night vision
                                // as enabled in the registry for this model and switches sniper
                                // mode on.
                                if (g_hotkey_js_array[1] == L_BtnKeyCode && Previos_GamepadKeycode == 0)
                                {
                                    Toggle_Sniper.IsChecked = !Toggle_Sniper.IsChecked;

                                }
                                else if (g_hotkey_js_array[2] == L_BtnKeyCode && Previos_GamepadKeycode == 0)
                                {
                                    if (Toggle_Sniper.IsChecked == true)
                                    {
                                        Toggle_NightVision.IsChecked = !Toggle_NightVision.IsChecked;
                                    }
                                    else
                                    {
                                        BelveZa.Alririo_Class.AlririoReadWriteRegistry.AlririoSetGameSniper_NightVision_to_Registry(Curr_Model,true);
                                        Toggle_Sniper.IsChecked = true;
                                    }
                                    
                                }
                                
                            }
                            // Remembers this report's button so the next report can tell a fresh
                            // press from a held one.
                            Previos_GamepadKeycode = raw.GetActiveButton()[0];
                        }
	
						
                    }
                  
                break;
				
            }
            return IntPtr.Zero;
        }

		#endregion

		/// <summary>
		/// The HWND exists only from this point on, so the message hook and both device
		/// registrations are done here rather than in the constructor.
		/// </summary>
		protected override void OnSourceInitialized(EventArgs e)
		{
			base.OnSourceInitialized(e);
			var source = PresentationSource.FromVisual(this) as HwndSource;
			if (source != null)
			{
				source.AddHook(Alririo_WndProc);
				// Registers for USB device notifications on this window, which is what brings
				// WM_DEVICECHANGE arrivals to the hook.
				Alririo_USBNotification.RegisterUsbDeviceNotification(source.Handle);
				// InputSink makes Windows deliver gamepad WM_INPUT to this window even when it is
				// not in the foreground, so hotkeys work while a game has focus.
				RawInputDevice.RegisterDevice(HidUsageAndPage.GamePad, RawInputDeviceFlags.InputSink, source.Handle);
			}
		}
        
  
        /// <summary>
        /// Releases the tray icon, keyboard hotkey, launched-process tracking, DXGI pipe server and
        /// gamepad raw input registration. The DXGI callback is detached after the pipe server
        /// closes.
        /// </summary>
        private void OnClosing(object sender, CancelEventArgs cancelEventArgs)
		{
			AlririoNotifyIcon.Dispose();
			Alririo_KB_Hotkey.Dispose();

			Alririo_LaunchProcess.Disable_Specific_Process();

			namePiped_DXGI.Close_NamePiped_Server();
			namePiped_DXGI.DXGI_Recieve_event -= DXGI_Event_Callback;


			RawInputDevice.UnregisterDevice(HidUsageAndPage.GamePad);

			// The close is not cancelled, because the tray icon, keyboard hotkey, pipe server and
			// gamepad registration have all just been released; quitting through
			// Application.Shutdown also passes here.
			cancelEventArgs.Cancel = false;
		}

		/// <summary>
		/// Lets the window be dragged by the area above the tab control. A left-button drag whose
		/// pointer Y, relative to the tab control, is negative (for example -5) starts DragMove;
		/// presses inside the tabs do not.
		/// </summary>
		private void Move_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
		{
			if (e.LeftButton == MouseButtonState.Pressed)
			{
				if ((Mouse.GetPosition(tabControl_MainPage).Y) < 0)
				{
					DragMove();
				}
			}
		}

		#region  Alririo notification AlririoNotifyIcon 
		/// <summary>
		/// Sets up the tray icon's tooltip, its icon taken from the packed application resources,
		/// and a click handler that restores the window. It also adds a context menu whose single
		/// Exit item falls back to the text "Exit" when no localized string exists.
		/// </summary>
		private void Alririo_Notification_config()
		{
			AlririoNotifyIcon.Text = "Alririo Display Widget";
			AlririoNotifyIcon.Icon = new System.Drawing.Icon(System.Windows.Application.GetResourceStream(new Uri("pack://application:,,,/UI/DisplayWidget.ico")).Stream);
			AlririoNotifyIcon.Click += new EventHandler(AlririoNotifyIcon_Click);

			System.Windows.Forms.ContextMenu contextMenu = new System.Windows.Forms.ContextMenu();
			System.Windows.Forms.MenuItem menuItem0 = new System.Windows.Forms.MenuItem();
			menuItem0.Index = 0;
			if (this.Resources["Exit"] != null)
			{
				menuItem0.Text = this.Resources["Exit"].ToString();
			}
			else
			{
				menuItem0.Text = "Exit";
			}
			menuItem0.Click += new EventHandler(AlririoDsiplayWidget_Exit);
			contextMenu.MenuItems.Add(menuItem0);

			
			AlririoNotifyIcon.ContextMenu = contextMenu;
			AlririoNotifyIcon.Visible = true;

		}

		/// <summary>
		/// Restoring from the tray shows the window again, since minimizing to tray also hides it.
		/// </summary>
		void AlririoNotifyIcon_Click(Object sender, EventArgs e)
		{
			Show();
			WindowState = WindowState.Normal;
			WindowStartupLocation = WindowStartupLocation.CenterScreen;
		}

		/// <summary>
		/// Exiting goes through Application.Shutdown, which closes the window and runs the
		/// OnClosing cleanup.
		/// </summary>
		void AlririoDsiplayWidget_Exit(object sender, EventArgs e)
		{
			System.Windows.Application.Current.Shutdown();
		}
		#endregion
		/// <summary>
		/// Minimizes and hides the window so it leaves the taskbar and stays reachable only from
		/// the tray icon. MCCS_DETECT_DELAYTIME is passed as the balloon tip timeout in
		/// milliseconds.
		/// </summary>
		private void button_min_app_Click(object sender, RoutedEventArgs e)
		{

			WindowState = WindowState.Minimized;
			Hide();
			AlririoNotifyIcon.BalloonTipText = "Alririo Display Widget";
			AlririoNotifyIcon.ShowBalloonTip(MCCS_DETECT_DELAYTIME);

		}

		private void button_close_app_Click(object sender, RoutedEventArgs RouteEventArgs)
		{
			System.Windows.Application.Current.Shutdown();
           
        }

		/// <summary>
		/// After the window closes, the AppSync, projector and split event hooks are removed only
		/// if AppSync was on. The physical monitor handles are then freed through the API that
		/// matches the detected device category; when no device was found, nothing is freed.
		/// </summary>
		private void MainWindow_Closed(object sender, EventArgs e)
		{
			if(Toggle_AppSync.IsChecked == true)
			{
				BelveZa.Alririo_Class.AlririoMCCS_API.alririo_unhook_windows_event();
				BelveZa.Alririo_Class.AlririoMCCS_Projector_API.alririo_unhook_windows_event();
				BelveZa.Alririo_Class.Alririo_ScreenSplit.alririo_unhook_windows_event();
			}

			if (Device_Category == (int)EM_DEVICE_CATAGORY_ID.NOT_FOUND_DEVICE)
			{

			}else if(Device_Category == (int)EM_DEVICE_CATAGORY_ID.MONITOR)
			{ 
				AlririoMCCS_API.FreePhysicalMonitor();
			}else if (Device_Category == (int)EM_DEVICE_CATAGORY_ID.PJT) 
			{
				AlririoMCCS_Projector_API.FreePhysicalMonitor();	
			}
		}

		/// <summary>
		/// Runs after each navigation of the main frame. The display mode is refreshed only when
		/// advanced settings were left with OK and MMCS works. The flag is then cleared so later
		/// navigations do not refresh again.
		/// </summary>
		private void EnterToMainPage_Navigated(object sender, System.Windows.Navigation.NavigationEventArgs e)
		{
			if1stInit = false;
			if (IsExitAdvancedSetting_byOK)
			{
				if (if_MMCS_workable == true)
				{
					FireAndWai_ReFreshGUI_CurrentDisplayMode();
				}
			
				IsExitAdvancedSetting_byOK = false; 	
			
			}
		}

		#region AppSync

		
		/// <summary>
		/// Projectors and monitors use separate native APIs, and curr_Device_if_PJT picks which one
		/// initializes AppSync.
		/// </summary>
		private void init_AppSync()
		{
			if(curr_Device_if_PJT == true)
			{
				BelveZa.Alririo_Class.AlririoMCCS_Projector_API.init_AppSync();
			}
			else
			{
				BelveZa.Alririo_Class.AlririoMCCS_API.init_AppSync();
			}
		}


		/// <summary>
		/// Static getters expose the current device's model, serial number, timing, resolution,
		/// coordinate and EDID device ID to code that holds no window instance.
		/// </summary>
		static public string Get_Mondel_Name()
        {
          return Curr_Model;
        }

        static public string Get_SN()
        {
          return Curr_SN;
        }


        static public string Get_Timing()
        {
            return Curr_Timing;
        }

        static public System.Windows.Point Get_Resolution()
        {
            return Curr_Resolution;
        }


        static public System.Windows.Point Get_Corrdinate()
        {
            return Curr_Coordinate;
        }

        static public string Get_DeviceIDFromEDID()
        {
            return curr_Device_ID;
        }
        /// <summary>
        /// Removes the window event hook of the active device API. It then dims and disables the
        /// add button and app list, clearing the selection so nothing stays selected while the list
        /// is inactive.
        /// </summary>
        private void Disable_AppSync()
		{
			if (curr_Device_if_PJT == true)
 			{
				BelveZa.Alririo_Class.AlririoMCCS_Projector_API.alririo_unhook_windows_event();
			}
			else
			{
				BelveZa.Alririo_Class.AlririoMCCS_API.alririo_unhook_windows_event();
			}

			button_AddApp.IsEnabled = false;
			button_AddApp.Opacity = 0.3;

			AppList_DataGrid.SelectedItem = null;
			AppList_DataGrid.IsEnabled = false;
			AppList_DataGrid.Opacity = 0.3;

			if (this.Resources["Off"] != null)
			{
				label_AppSync_OnOff.Content = this.Resources["Off"].ToString();
			}
		}

        /// <summary>
        /// Order matters here. AppSync is initialized first, then the window event hook is
        /// installed with the current display mode VCP code, then the callback is set before it is
        /// started. The enabled state is saved per model.
        /// </summary>
        private void Enable_AppSync()
		{
			
			if (curr_Device_if_PJT == true)
			{
				BelveZa.Alririo_Class.AlririoMCCS_Projector_API.init_AppSync();
				BelveZa.Alririo_Class.AlririoMCCS_Projector_API.alririo_init_windows_evenet_hook(current_display_mode_VCPCode);
				Alririo_PJT_SetCallback();
				Alririo_PJT_StartCallback();
			}
			else
			{
				BelveZa.Alririo_Class.AlririoMCCS_API.init_AppSync();
				BelveZa.Alririo_Class.AlririoMCCS_API.alririo_init_windows_evenet_hook(current_display_mode_VCPCode);
				AlririoSetCallback();
				AlririoStartCallback();
			}
			
			
			AlririoReadWriteRegistry.Alririo_Set_GameViewSync_to_Registry(Curr_Model, true);
		}


		/// <summary>
		/// Loads the saved application list for the current model on a worker thread. Each entry is
		/// registered with the device API and turned into a row in AlririoAppList_Recover. The
		/// registry lists for file name, display mode, icon path and app name are parallel and
		/// share the index i.
		/// </summary>
		private Task Task_ReadAppListFromReg()
		{
			return Task.Run(() =>
			{
				BelveZa.Alririo_Class.Retrival_AppIcon App_ICON;
				bool return_value = AlririoReadWriteRegistry.AlririoGetAppList_from_Registry_with_ICON(Curr_Model);

				
				
				// Cleared before filling, so a failed registry read leaves an empty list rather
				// than stale rows.
				AlririoAppList_Recover.Clear();
			

				ImageSource imgSource = null;

				if (return_value == true)
				{
					for (int i = 0; i < AlririoReadWriteRegistry.AppList_FileName.Count; i++)
                    {
						// The stored display mode text is converted to the numeric mode before the
						// file name is registered with the API.
						int temp_mode = ParsingDisplayMode(AlririoReadWriteRegistry.AppList_DisplayMode[i]);
                        if(curr_Device_if_PJT == true)
						{
							BelveZa.Alririo_Class.AlririoMCCS_Projector_API.alririo_set_app_string(AlririoReadWriteRegistry.AppList_FileName[i], temp_mode, 0);
						}
						else
						{
							BelveZa.Alririo_Class.AlririoMCCS_API.alririo_set_app_string(AlririoReadWriteRegistry.AppList_FileName[i], temp_mode, 0);
						}
						
						if (AlririoReadWriteRegistry.AppList_IconPath[i] != null)
						{
							// The icon is built on the UI thread through a blocking Invoke.
							// imgSource is therefore set before the Add below reads it, and i
							// still holds the current index.
							this.Dispatcher.Invoke((Action)(() =>
							{
								App_ICON = new BelveZa.Alririo_Class.Retrival_AppIcon(AlririoReadWriteRegistry.AppList_IconPath[i]);


								imgSource = App_ICON.Icon;
							}));
						}
						else
						{
							imgSource = null;
						}

						AlririoAppList_Recover.Add(new BelveZa.Alririo_Class.AlririoDisplayMode_List() { FileIcon = imgSource, ApplicationName = AlririoReadWriteRegistry.AppList_AppName[i], Executable = AlririoReadWriteRegistry.AppList_FileName[i], Lenth = 0, ModeList = AlririoReadWriteRegistry.AppList_DisplayMode[i] });

						// Pauses 2 ms between entries, so a list of 50 apps adds about 100 ms to
						// the load.
						System.Threading.Thread.Sleep(2);
					}
				}

			});
		}

        #endregion

        #region ScreenSpilt


        // HexColor
        public System.Drawing.Color HexColor(String hex)
		{
			// Accepts "RRGGBB" or "AARRGGBB" with an optional "#". For "#80FF0000" the alpha is
			// 0x80 = 128, with red 255, green 0 and blue 0. For "#000000" the alpha stays 255 and
			// the colour is opaque black.
			hex = hex.Replace("#", "");

			byte a = 255;
			byte r = 255;
			byte g = 255;
			byte b = 255;

			int start = 0;

			//handle ARGB strings (8 characters long)
			if (hex.Length == 8)
			{
				a = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
				start = 2;
			}

			//convert RGB characters to bytes
			r = byte.Parse(hex.Substring(start, 2), System.Globalization.NumberStyles.HexNumber);
			g = byte.Parse(hex.Substring(start + 2, 2), System.Globalization.NumberStyles.HexNumber);
			b = byte.Parse(hex.Substring(start + 4, 2), System.Globalization.NumberStyles.HexNumber);

			return System.Drawing.Color.FromArgb(a, r, g, b);
		}

		private void Detect_OS_version()
		{
			// Passes the detected OS version to the split library, which takes a Windows 10 flag.
			BelveZa.Alririo_Class.Alririo_ScreenSplit.alririo_detect_if_Win10(Detect_CurrentOS());
		}

		private void ScreenSplit_Remind_Form_initial()
		{
			// Reading Handle forces the WinForms window to be created, so the split library can be
			// given a valid handle before the form is ever shown.
			handle = form1_RemindRegion.Handle;
			// Both overlay forms are 40% opaque black, topmost, borderless and kept out of the
			// taskbar, so they sit over the screen as region markers.
			form1_RemindRegion.Opacity = 0.4;
			//hex to RGB
			form1_RemindRegion.BackColor = HexColor("#000000");
			form1_RemindRegion.TopMost = true;
			form1_RemindRegion.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			form1_RemindRegion.ShowInTaskbar = false;

			form_ShowPreview.Opacity = 0.4;
			//hex to RGB
			form_ShowPreview.BackColor = HexColor("#000000");
			form_ShowPreview.TopMost = true;
			form_ShowPreview.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			form_ShowPreview.ShowInTaskbar = false;


		}

		/// <summary>
		/// Fills the partition combo box with the partition type names. It then zeroes every stored
		/// partition and leaves the split controls disabled and dimmed until the feature is
		/// switched on.
		/// </summary>
		private void Init_SplitScreen()
		{
			List<string> Screen_Split_Name_Lists;
			Screen_Split_Name_Lists = Partition_Type_Define();

			comboBox_ScreenPartitionSetting.ItemsSource = Screen_Split_Name_Lists;

			System.Array.Clear(ScreenSplit_Partition, 0, ScreenSplit_Partition.Length);
			ScreenSplit_Control_Grid.IsEnabled = false;
			button_ShowPreview.Opacity = 0.4;
			Disable_ScreenSplit_button_UI();

			if (this.Resources["Off_withHotKey"] != null)
			{
				string temp;
				temp = this.Resources["Off_withHotKey"].ToString();
				label_ScreenSplit_OnOff.Content = temp;
			}
		}

        private void Enable_ScreenSplit()
        {
            // The native split setting is initialized for the selected monitor and partition type
            // before the overlay forms and button borders are set up. The partition setting saved
            // for this monitor is then read back from the registry last.
            Alririo_ScreenSplit.alririo_init_screensplit_setting(comboBox_list_model.SelectedIndex, current_select_PartitionType);

            ScreenSplit_Remind_Form_initial();

            ScreenSplit_Control_Grid.IsEnabled = true;
            button_ShowPreview.Opacity = 1;

            SplitScreen_partition_changed();
            Detect_OS_version();



            Enable_ScreenSplit_button_UI();
            ScreenSplit_Button_Border(current_select_PartitionType);

            if (this.Resources["On_withHotKey"] != null)
            {
                string temp;
                temp = this.Resources["On_withHotKey"].ToString();
                label_ScreenSplit_OnOff.Content = temp;
            }

            // Read Monitor Screensplit setting from Registry.
            Get_Cur_Monitor_Partition_setting_from_Registry();
        }

        private void Disable_ScreenSplit()
        {
            // Removes both the split hook and the mouse hook before the controls are disabled.
            BelveZa.Alririo_Class.Alririo_ScreenSplit.alririo_unhook_ScreenSplit_event();
            BelveZa.Alririo_Class.Alririo_ScreenSplit.alririo_unhook_Mouse_event();

            ScreenSplit_Control_Grid.IsEnabled = false;
            button_ShowPreview.Opacity = 0.4;

            Disable_ScreenSplit_button_UI();

            if (this.Resources["Off_withHotKey"] != null)
            {
                string temp;
                temp = this.Resources["Off_withHotKey"].ToString();
                label_ScreenSplit_OnOff.Content = temp;
            }
        }

        /// <summary>
        /// Returns screen split to a clean state. Every detected monitor model gets partition 0,
        /// the toggle is unchecked, the first partition entry is selected and the preview is
        /// closed. The hotkey flag and all custom shift offsets and template indexes are cleared.
        /// </summary>
        private void Reset_ScreenSplit()
        {

            Disable_ScreenSplit();

            // The partition reset covers one slot per model name read from EDID, while the shift
            // reset below covers MCCS_DETECT_COUNT monitors.
            int Multi_Monitor_Total_ModelName_Count = read_EDID_class.Get_Monitor_ModelName_List().Count;

            for (int Monitor_ModelIndex = 0; Monitor_ModelIndex < Multi_Monitor_Total_ModelName_Count; Monitor_ModelIndex++)
            {
                ScreenSplit_Partition[Monitor_ModelIndex] = 0;
                Alririo_ScreenSplit.alririo_set_screensplit(Monitor_ModelIndex, 0);
            }

            // Unchecking raises the toggle's Unchecked event if it was checked, which also saves
            // the off state to the registry.
            Toggle_ScreenSplit.IsChecked = false;
            comboBox_ScreenPartitionSetting.SelectedIndex = 0;

            Close_Preview_Window();

            ScreenSplit_hotkey = false;

            //shift value.
            Remind_shift_value_1 = 0;
            Remind_shift_value_2 = 0;

            int K_MAX_Monitor = MCCS_DETECT_COUNT;
            for (int Monitor_Index = 0; Monitor_Index < K_MAX_Monitor; Monitor_Index++)
            {
                BelveZa.Alririo_Class.Alririo_ScreenSplit.alririo_set_Customize_shift_1(Monitor_Index, 0, 0);
                BelveZa.Alririo_Class.Alririo_ScreenSplit.alririo_set_Customize_shift_2(Monitor_Index, 0, 0);
            }

            // Clears the first 20 custom template reference indexes.
            int CustomizeMode_Max = 20;
            for (int Mode_Index = 0; Mode_Index < CustomizeMode_Max; Mode_Index++)
            {
                Customize_Ref_template_index[Mode_Index] = 0;
            }

        }

        #endregion
        #region Run_Function

        /// <summary>
        /// The toggle is disabled and dimmed while the app list loads, so it cannot be switched
        /// again mid-load. It is re-enabled only after every row has been added.
        /// </summary>
        private async void checkBox_AppSync_Checked(object sender, RoutedEventArgs e)
		{
			if (this.Dispatcher.CheckAccess())
			{
				Toggle_AppSync.IsEnabled = false;
				Toggle_AppSync.Opacity = 0.3;
			}
			else
			{
				this.Dispatcher.Invoke((Action)(() =>
				{
					Toggle_AppSync.IsEnabled = false;
					Toggle_AppSync.Opacity = 0.3;
				}));
			}
			Enable_AppSync();

			// Awaiting keeps the UI responsive during the registry read and icon loading. Rows are
			// added to the grid only after the whole list is built.
			await Task_ReadAppListFromReg();


			// Both branches do the same work. The Invoke branch covers the case where this
			// continuation is not running on the UI thread.
			if (this.Dispatcher.CheckAccess())
			{
				for (int i = 0; i < AlririoAppList_Recover.Count; i++)
				{
					AppList_DataGrid.Items.Add(AlririoAppList_Recover[i]);
				}
				button_AddApp.IsEnabled = true;
				button_AddApp.Opacity = 1;

				AppList_DataGrid.IsEnabled = true;
				AppList_DataGrid.Opacity = 1;

				Toggle_AppSync.IsEnabled = true;
				Toggle_AppSync.Opacity = 1;

				if (this.Resources["On"] != null)
				{
					label_AppSync_OnOff.Content = this.Resources["On"].ToString();
				}

			}
			else
			{
				this.Dispatcher.Invoke((Action)(() =>
				{
					for (int i = 0; i < AlririoAppList_Recover.Count; i++)
					{
						AppList_DataGrid.Items.Add(AlririoAppList_Recover[i]);
					}
					button_AddApp.IsEnabled = true;
					button_AddApp.Opacity = 1;

					AppList_DataGrid.IsEnabled = true;
					AppList_DataGrid.Opacity = 1;

					Toggle_AppSync.IsEnabled = true;
					Toggle_AppSync.Opacity = 1;

					if (this.Resources["On"] != null)
					{
						label_AppSync_OnOff.Content = this.Resources["On"].ToString();
					}

				}));
			}

		}

		/// <summary>
		/// Turns AppSync off, empties the grid so the next Checked event reloads it from the
		/// registry, and saves the off state for this model.
		/// </summary>
		private void checkBox_AppSync_Unchecked(object sender, RoutedEventArgs e)
		{
			Disable_AppSync();
			AppList_DataGrid.Items.Clear();

			AlririoReadWriteRegistry.Alririo_Set_GameViewSync_to_Registry(Curr_Model, false);
		}

		/// <summary>
		/// The split state is saved per model and driver ID. The display change handler relies on
		/// this event firing again when it re-checks the toggle.
		/// </summary>
		private void checkBox_ScreenSplit_Checked(object sender, RoutedEventArgs e)
		{
			ScreenSplit_Checked();
			AlririoReadWriteRegistry.Alririo_Set_Split_to_Registry(Curr_Model, Curr_DriverID, true);
		}

		private void ScreenSplit_Checked()
		{
			// Sets the hotkey flag before enabling split, so split behaviour is active as soon as
			// the hooks exist.
			ScreenSplit_hotkey = true;

				Enable_ScreenSplit();
		}

		/// <summary>
		/// Clears the split hotkey state and hooks, then saves the off state per model and driver
		/// ID.
		/// </summary>
		private void checkBox_ScreenSplit_Unchecked(object sender, RoutedEventArgs e)
		{
			ScreenSplit_Unchecked();
			AlririoReadWriteRegistry.Alririo_Set_Split_to_Registry(Curr_Model, Curr_DriverID, false);

		}

		private void ScreenSplit_Unchecked()
		{
			ScreenSplit_hotkey = false;

				Disable_ScreenSplit();
		}

		#endregion // End Run Function Region
	}
}
