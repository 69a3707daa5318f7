/*
 * Backs the device-tools part of the main window with several jobs. Keyboard and joystick hotkey
 * choices are kept as strings in the shared arrays g_hotkey_kb_array and g_hotkey_js_array. Each
 * check rescans a whole array for duplicates and shows or hides one fixed warning label per slot.
 * Buttons and toggles forward to external display, serial-port, sensor and MCCS APIs. Slow device
 * calls run on pool threads, and their UI updates are marshalled back through the Dispatcher. The
 * overclock page needs administrator rights, and a registry flag carries the request across an
 * elevated relaunch.
 */
using System;
using System.Windows;
using System.Media;
using System.ComponentModel;
using System.Threading;
using System.Windows.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using BelveZa.Page;
using System.Windows.Media.Animation;
using System.Windows.Media;
using BelveZa.Alririo_Class;

using Microsoft.Win32;
using System.Windows.Interop;
using System.Speech.Synthesis;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using System.Drawing;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.InteropServices.ComTypes;

namespace WelmeTo
{
	public partial class MainWindow : System.Windows.Window, INotifyPropertyChanged
	{
		/// <summary>
		/// Compares the four keyboard slots pairwise and flags each slot whose value also appears
		/// in another slot. For example, {"A","B","A","0"} flags slots 0 and 2, so those labels
		/// show repeatedHotkeySetting while slots 1 and 3 are hidden. Every label is set one way or
		/// the other on each call, so a warning clears itself once its duplicate is gone.
		/// </summary>
		public void checkAllKeyboardHotkey()
		{
			string hotkey_kb_value_0 = g_hotkey_kb_array[0];
			string hotkey_kb_value_1 = g_hotkey_kb_array[1];
			string hotkey_kb_value_2 = g_hotkey_kb_array[2];
			string hotkey_kb_value_3 = g_hotkey_kb_array[3];

			// The method reads indexes 0 to 3 directly, so g_hotkey_kb_array must hold at least
			// four entries.
			string[] hotkey_kb_array = { hotkey_kb_value_0, hotkey_kb_value_1, hotkey_kb_value_2, hotkey_kb_value_3 };

			bool hotkey_kb_event_0 = false;
			bool hotkey_kb_event_1 = false;
			bool hotkey_kb_event_2 = false;
			bool hotkey_kb_event_3 = false;

			for (int i = 0; i < 4; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					// i != j stops a slot matching itself, and "0" marks an unassigned slot, so
					// any number of empty slots never count as duplicates; string == compares by
					// value.
					if (i != j && hotkey_kb_array[i] == hotkey_kb_array[j] && hotkey_kb_array[i] != "0")
					{
						// Only slot i is marked here; its partner j is marked when the outer loop
						// reaches it, so both sides of a pair end up flagged.
						if (i == 0)
						{
							hotkey_kb_event_0 = true;
						}
						else if (i == 1)
						{
							hotkey_kb_event_1 = true;
						}
						else if (i == 2)
						{
							hotkey_kb_event_2 = true;
						}
						else if (i == 3)
						{
							hotkey_kb_event_3 = true;
						}
					}
				}
			}

			if (hotkey_kb_event_0 == true)
			{
				showKeyboardWarningMessage(0, repeatedHotkeySetting, label_kb_AimPoint_warning);
			}
			else
			{
				hideKeyboardWarningMessage(0, label_kb_AimPoint_warning);
			}

			if (hotkey_kb_event_1 == true)
			{
				showKeyboardWarningMessage(1, repeatedHotkeySetting, label_kb_Sniper_warning);
			}
			else
			{
				hideKeyboardWarningMessage(1, label_kb_Sniper_warning);
			}

			if (hotkey_kb_event_2 == true)
			{
				showKeyboardWarningMessage(2, repeatedHotkeySetting, label_kb_NightVision_warning);
			}
			else
			{
				hideKeyboardWarningMessage(2, label_kb_NightVision_warning);
			}

			if (hotkey_kb_event_3 == true)
			{
				showKeyboardWarningMessage(3, repeatedHotkeySetting, label_kb_SplitScreen_warning);
			}
			else
			{
				hideKeyboardWarningMessage(3, label_kb_SplitScreen_warning);
			}
		}

		/// <summary>
		/// Joystick counterpart of the keyboard check with three slots and the same rules, reading
		/// indexes 0 to 2 of g_hotkey_js_array.
		/// </summary>
		public void checkAllJoystickHotkey()
		{
			string hotkey_js_value_0 = g_hotkey_js_array[0];
			string hotkey_js_value_1 = g_hotkey_js_array[1];
			string hotkey_js_value_2 = g_hotkey_js_array[2];

			string[] hotkey_js_array = { hotkey_js_value_0, hotkey_js_value_1, hotkey_js_value_2 };

			bool hotkey_js_event_0 = false;
			bool hotkey_js_event_1 = false;
			bool hotkey_js_event_2 = false;

			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					if (i != j && hotkey_js_array[i] == hotkey_js_array[j] && hotkey_js_array[i] != "0")
					{
						if (i == 0)
						{
							hotkey_js_event_0 = true;
						}
						else if (i == 1)
						{
							hotkey_js_event_1 = true;
						}
						else if (i == 2)
						{
							hotkey_js_event_2 = true;
						}
					}
				}
			}

			if (hotkey_js_event_0 == true)
			{
				showJoystickWarningMessage(0, repeatedHotkeySetting, label_js_AimPoint_warning);
			}
			else
			{
				hideJoystickWarningMessage(0, label_js_AimPoint_warning);
			}

			if (hotkey_js_event_1 == true)
			{
				showJoystickWarningMessage(1, repeatedHotkeySetting, label_js_Sniper_warning);
			}
			else
			{
				hideJoystickWarningMessage(1, label_js_Sniper_warning);
			}

			if (hotkey_js_event_2 == true)
			{
				showJoystickWarningMessage(2, repeatedHotkeySetting, label_js_NightVision_warning);
			}
			else
			{
				hideJoystickWarningMessage(2, label_js_NightVision_warning);
			}

		}

		/// <summary>
		/// Re-enables the box without touching its text.
		/// </summary>
		public void enableHotkeyTextbox(int keyboardHotkeyType, System.Windows.Controls.TextBox hotkeyTextbox)
		{
			hotkeyTextbox.Focusable = true;
			hotkeyTextbox.IsEnabled = true;
		}

		/// <summary>
		/// Clearing the text here means a box that is enabled again starts empty.
		/// </summary>
		public void disableHotKeyTextbox(int keyboardHotkeyType, System.Windows.Controls.TextBox hotkeyTextbox)
		{
			hotkeyTextbox.Focusable = false;
			hotkeyTextbox.IsEnabled = false;
			hotkeyTextbox.Text = "";
		}

		/// <summary>
		/// The message string becomes the label content each time, so one label can show different
		/// warnings.
		/// </summary>
		public void showKeyboardWarningMessage(int keyboardHotkeyType, String warningMessageType, System.Windows.Controls.Label warningLabel)
		{
			warningLabel.Visibility = System.Windows.Visibility.Visible;
			warningLabel.Content = warningMessageType;

		}

		/// <summary>
		/// Hidden, unlike Collapsed, keeps the label's layout space, so nearby controls do not
		/// shift when the warning toggles.
		/// </summary>
		public void hideKeyboardWarningMessage(int keyboardHotkeyType, System.Windows.Controls.Label warningLabel)
		{
			warningLabel.Visibility = System.Windows.Visibility.Hidden;
		}

		/// <summary>
		/// Resets the combobox to its first item and draws its text in opaque grey (51,51,51)
		/// alongside disabling it.
		/// </summary>
		public void disableSecondCombobox(int joystickHotkeyType, System.Windows.Controls.ComboBox combobox2)
		{
			combobox2.Focusable = false;
			combobox2.IsEnabled = false;
			combobox2.SelectedIndex = 0;
			combobox2.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 51, 51, 51));

		}

		public void showJoystickWarningMessage(int joystickHotkeyType, String warningMessageType, System.Windows.Controls.Label warningLabel)
		{
			warningLabel.Visibility = System.Windows.Visibility.Visible;
			warningLabel.Content = warningMessageType;
		}

		public void hideJoystickWarningMessage(int joystickHotkeyType, System.Windows.Controls.Label warningLabel)
		{
			warningLabel.Visibility = System.Windows.Visibility.Hidden;
		}


		/// <summary>
		/// Index 0 means no hotkey and is stored as "0", which the duplicate scan ignores. The full
		/// recheck also clears a warning on any other slot that only collided with the old value. A
		/// higher index is stored as its decimal string; for example, index 3 is stored as "3".
		/// </summary>
		private void AimPoint_Joystick_combobox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// With no selected item the array is left as it was, but JoystickHotkeyChanged below
			// still runs.
			if (Joystick_AimPoint_combobox.SelectedItem != null)
			{
				if (Joystick_AimPoint_combobox.SelectedIndex == 0)
				{
					hideJoystickWarningMessage(0, label_js_AimPoint_warning);
					g_hotkey_js_array[0] = "0";

					checkAllJoystickHotkey();
				}
				else if (Joystick_AimPoint_combobox.SelectedIndex > 0)
				{
					string sele_index = Convert.ToString(Joystick_AimPoint_combobox.SelectedIndex);
					g_hotkey_js_array[0] = sele_index;
					checkAndSetJoystickHotkey(0, Joystick_AimPoint_combobox, label_js_AimPoint_warning);
				}
			}
			JoystickHotkeyChanged();
		}
		/// <summary>
		/// Same flow as the AimPoint handler, for joystick slot 1 and its own label.
		/// </summary>
		private void Sniper_Joystick_combobox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (Joystick_Sniper_combobox1.SelectedItem != null)
			{
				if (Joystick_Sniper_combobox1.SelectedIndex == 0)
				{
					hideJoystickWarningMessage(1, label_js_Sniper_warning);
					g_hotkey_js_array[1] = "0";

					checkAllJoystickHotkey();
				}
				else if (Joystick_Sniper_combobox1.SelectedIndex > 0)
				{
					string sele_index = Convert.ToString(Joystick_Sniper_combobox1.SelectedIndex);
					g_hotkey_js_array[1] = sele_index;
					checkAndSetJoystickHotkey(1, Joystick_Sniper_combobox1, label_js_Sniper_warning);
				}
			}
			JoystickHotkeyChanged();
		}
		/// <summary>
		/// Same flow again, for joystick slot 2.
		/// </summary>
		private void NightVision_Joystick_combobox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (Joystick_NightVision_combobox1.SelectedItem != null)
			{
				if (Joystick_NightVision_combobox1.SelectedIndex == 0)
				{
					hideJoystickWarningMessage(2, label_js_NightVision_warning);
					g_hotkey_js_array[2] = "0";

					checkAllJoystickHotkey();
				}
				else if (Joystick_NightVision_combobox1.SelectedIndex > 0)
				{
					string sele_index = Convert.ToString(Joystick_NightVision_combobox1.SelectedIndex);
					g_hotkey_js_array[2] = sele_index;
					checkAndSetJoystickHotkey(2, Joystick_NightVision_combobox1, label_js_NightVision_warning);
				}
			}
			JoystickHotkeyChanged();
		}

		/// <summary>
		/// Records in IsShowNotSupport_message whether the general warning label was visible before
		/// hiding it while the USB display page is shown.
		/// </summary>
		private void Button_USBDisplay_Click(object sender, RoutedEventArgs e)
		{
			IsShowHotKeyHint = true;
			if (label_warning_message.Visibility == Visibility.Visible)
			{
				label_warning_message.Visibility = Visibility.Hidden;
				IsShowNotSupport_message = true;
			}
			else
			{
				IsShowNotSupport_message = false;
			}

			// The static flag is set before Navigate, so it already holds false when the page is
			// loaded.
			BelveZa.Page.USB_Display.IsNeedtoShowWaitingUI = false;
			frame_main_page.NavigationService.Navigate(new Uri("Page\\USB_Display.xaml", UriKind.Relative));
			frame_main_page.Visibility = Visibility.Visible;
			frame_main_page.NavigationUIVisibility = System.Windows.Navigation.NavigationUIVisibility.Hidden;
		}

		/// <summary>
		/// RunUSBDisplay runs on a pool thread. Because of ConfigureAwait(false), the rest may
		/// continue off the UI thread, hence the CheckAccess/Invoke split. The frame is refreshed
		/// only while the static IsLaunchUSBPage is set.
		/// </summary>
		private async Task Call_USB_Display()
		{

			await Task.Run(() => BelveZa.Alririo_Class.Alririo_USB_Display_API.RunUSBDisplay()).ConfigureAwait(continueOnCapturedContext: false);

			if (Dispatcher.CheckAccess())
			{
				if (BelveZa.Page.USB_Display.IsLaunchUSBPage)
				{
					frame_main_page.NavigationService.Refresh();
				}
			}
			else
			{
				this.Dispatcher.Invoke(delegate
				{
					if (BelveZa.Page.USB_Display.IsLaunchUSBPage)
					{
						frame_main_page.NavigationService.Refresh();
					}
				});

			}
		}

		/// <summary>
		/// The task is started and not awaited, so the caller continues at once.
		/// </summary>
		private void FireAndWait_Call_USB_Display()
		{
			Task.Run(() => Call_USB_Display());
		}

		/// <summary>
		/// Portrait sends "1" over the serial link and Landscape sends "0".
		/// </summary>
		private void Portrait_Click(object sender, RoutedEventArgs e)
		{
			BelveZa.Alririo_Class.Alririo_SerialPort_Communication.mySerial_SendDate("1");
		}

		private void Landscape_Click(object sender, RoutedEventArgs e)
		{
			BelveZa.Alririo_Class.Alririo_SerialPort_Communication.mySerial_SendDate("0");
		}

		/// <summary>
		/// Nothing is sent while no device ID has been recorded.
		/// </summary>
		private void WindowsRotate_Click(object sender, RoutedEventArgs e)
		{
			if (Curr_FullPath_Device_ID != null)
			{
				BelveZa.Alririo_Class.AlririoMCCS_API.Alririo_Set_Screen_Rotation(Curr_FullPath_Device_ID);
			}
		}

		/// <summary>
		/// Sets the screen to fixed coordinates, then blocks the calling thread for one second, so
		/// the handle lookup runs only after that pause.
		/// </summary>
		private void Button_Position_Click(object sender, RoutedEventArgs e)
		{
			int x = -1920;
			int y = -1080;
			BelveZa.Alririo_Class.AlririoMCCS_API.Alririo_Set_Screen_Position(Curr_FullPath_Device_ID, x, y);
			System.Threading.Thread.Sleep(1000);

			BelveZa.Alririo_Class.Alririo_SetWindowPos.FireAndWait_Get_TargetProcess_Handle();
		}

		private void Button_Position_Get_Click(object sender, RoutedEventArgs e)
		{
			int x = 0;
			int y = 0;
			BelveZa.Alririo_Class.AlririoMCCS_API.Alririo_Get_Screen_Position(Curr_FullPath_Device_ID, ref x, ref y);
		}

		/// <summary>
		/// Hands the window's native handle to the sensor layer, then takes one reading right away.
		/// </summary>
		private void Toggle_Sensor_Checked(object sender, RoutedEventArgs e)
		{
			Sensor_MUC_API.InitMCU(new System.Windows.Interop.WindowInteropHelper(this).Handle);
			ReadSensorData();
		}

		private void Toggle_Sensor_Unchecked(object sender, RoutedEventArgs e)
		{
			Sensor_MUC_API.UnregisterNotification();
		}

		/// <summary>
		/// Fills the CCT, LUX and Distance fields in place through ref arguments.
		/// </summary>
		public void ReadSensorData()
		{
			Sensor_MUC_API.Read_Sensor_CalData(ref CCT, ref LUX, ref Distance);
		}

		private void Button_ReadSensor_Click(object sender, RoutedEventArgs e)
		{
			frame_main_page.NavigationService.Navigate(new Uri("Page\\Sensor_Data.xaml", UriKind.Relative));
			frame_main_page.Visibility = Visibility.Visible;
			frame_main_page.NavigationUIVisibility = System.Windows.Navigation.NavigationUIVisibility.Hidden;
		}

		/// <summary>
		/// -------------------------------------------
		/// Toggle Rotation
		/// -------------------------------------------
		/// </summary>

		private async void Toggle_Rotation_Checked(object sender, RoutedEventArgs e)
		{
			// The toggle is disabled and dimmed to 0.3 opacity while the phone call runs, so it
			// cannot be flipped again mid-call. Full opacity and the new label text are restored
			// only after SetLandscapeMode_to_Phone returns.
			try
			{
				if (Dispatcher.CheckAccess())
				{

					Toggle_Rotation.IsEnabled = false;
					Toggle_Rotation.Opacity = 0.3;
				}
				else
				{
					this.Dispatcher.Invoke(delegate
					{
						Toggle_Rotation.IsEnabled = false;
						Toggle_Rotation.Opacity = 0.3;
					});
				}

				// ConfigureAwait(false) means the code below may run on a pool thread, which is
				// why the UI update is split on CheckAccess.
				await Task.Run(() => BelveZa.Alririo_Class.Alririo_USB_Display_API.SetLandscapeMode_to_Phone()).ConfigureAwait(continueOnCapturedContext: false);

				if (Dispatcher.CheckAccess())
				{
					Toggle_Rotation.IsEnabled = true;
					Toggle_Rotation.Opacity = 1;

					label_Rotation.Content = "Landscape";

				}
				else
				{
					this.Dispatcher.Invoke(delegate
					{
						Toggle_Rotation.IsEnabled = true;
						Toggle_Rotation.Opacity = 1;

						label_Rotation.Content = "Landscape";

					});
				}
			}
			catch
			{
			}
		}

		private async void Toggle_Rotation_Unchecked(object sender, RoutedEventArgs e)
		{
			// Mirror of the checked handler: SetPortraitMode_to_Phone runs with the toggle dimmed,
			// and the label ends as "Portrait".
			try
			{

				if (Dispatcher.CheckAccess())
				{
					Toggle_Rotation.IsEnabled = false;
					Toggle_Rotation.Opacity = 0.3;
				}
				else
				{
					this.Dispatcher.Invoke(delegate
					{
						Toggle_Rotation.IsEnabled = false;
						Toggle_Rotation.Opacity = 0.3;
					});
				}

				await Task.Run(() => BelveZa.Alririo_Class.Alririo_USB_Display_API.SetPortraitMode_to_Phone()).ConfigureAwait(continueOnCapturedContext: false);


				if (Dispatcher.CheckAccess())
				{
					Toggle_Rotation.IsEnabled = true;
					Toggle_Rotation.Opacity = 1;

					label_Rotation.Content = "Portrait";

				}
				else
				{
					this.Dispatcher.Invoke(delegate
					{
						Toggle_Rotation.IsEnabled = true;
						Toggle_Rotation.Opacity = 1;

						label_Rotation.Content = "Portrait";
					});
				}
			}
			catch
			{
			}
		}

		private void button_confirm_ok_Click(object sender, RoutedEventArgs e)
		{
			// Both dialog buttons are disabled at once, so the relaunch cannot be started twice.
			button_Confirm_OK.IsEnabled = false;
			button_Confirm_Cancel.IsEnabled = false;
			button_Confirm_OK.Opacity = 0.3;
			button_Confirm_Cancel.Opacity = 0.3;

			image_waiting_gif_Administrator.Visibility = Visibility;
			// The elevated copy opens the overclock page: App reads the flag under "Overclock",
			// GotoOverclockPage_AfterRelaunch under the model name.
			BelveZa.Alririo_Class.AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry("Overclock", "RelaunchOverclockPage", true);
			BelveZa.Alririo_Class.AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry(Get_Mondel_Name(), "RelaunchOverclockPage", true);
			BelveZa.Alririo_Class.Alririo_RunAsAdministrator.RunAsAdministrator();
			Grid_Confrim_Administator.Visibility = Visibility.Hidden;
			frame_main_page.Visibility = Visibility.Hidden;
		}

		private void button_confirm_cancel_Click(object sender, RoutedEventArgs e)
		{
			// Only the flag under the model name is cleared here; the one under "Overclock" is
			// left as it was.
			Grid_Confrim_Administator.Visibility = Visibility.Hidden;
			BelveZa.Alririo_Class.AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry(Get_Mondel_Name(), "RelaunchOverclockPage", false);
			frame_main_page.Visibility = Visibility.Hidden;
		}

		private void Button_Overclock_Click(object sender, RoutedEventArgs e)
		{
			// An elevated process opens the page directly. Otherwise the confirm dialog appears
			// with both buttons restored to enabled and full opacity, undoing what the OK handler
			// set.
			if (BelveZa.Alririo_Class.Alririo_RunAsAdministrator.IsRunningAsAdministrator())
			{
				OverClock overClockPage = new OverClock();
				frame_overclock_page.NavigationService.Navigate(overClockPage);
				frame_overclock_page.Visibility = Visibility.Visible;
				frame_overclock_page.NavigationUIVisibility = System.Windows.Navigation.NavigationUIVisibility.Hidden;
			}
			else
			{
				button_Confirm_OK.IsEnabled = true;
				button_Confirm_Cancel.IsEnabled = true;
				button_Confirm_OK.Opacity = 1.0;
				button_Confirm_Cancel.Opacity = 1.0;

				Grid_Confrim_Administator.Visibility = Visibility.Visible;
				frame_main_page.Visibility = Visibility.Visible;
			}
		}

		private void GotoOverclockPage_AfterRelaunch()
		{
			// The page opens only when the process is elevated and the model-name flag is set.
			if (BelveZa.Alririo_Class.Alririo_RunAsAdministrator.IsRunningAsAdministrator() && BelveZa.Alririo_Class.AlririoReadWriteRegistry.AlririoGetSupportFunction_from_Registry(Get_Mondel_Name(), "RelaunchOverclockPage"))
			{
				OverClock overClockPage = new OverClock();
				frame_overclock_page.NavigationService.Navigate(overClockPage);
				frame_overclock_page.Visibility = Visibility.Visible;
				frame_overclock_page.NavigationUIVisibility = System.Windows.Navigation.NavigationUIVisibility.Hidden;
			}

			// Both flags are cleared whatever the outcome, so a relaunch request opens the page at
			// most once.
			BelveZa.Alririo_Class.AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry(Get_Mondel_Name(), "RelaunchOverclockPage", false);
			BelveZa.Alririo_Class.AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry("Overclock", "RelaunchOverclockPage", false);
		}

		/// <summary>
		/// Reads the EDID for Curr_Model on a pool thread, and the boolean result decides whether
		/// the overclock button appears. Only when overclock is supported does
		/// GotoOverclockPage_AfterRelaunch run, so only then are the relaunch flags consumed and
		/// cleared.
		/// </summary>
		private async Task ReadEDIDfromFile()
		{

			bool IsSupportOverclock = await Task.Run(() => BelveZa.Alririo_Class.Alririo_ReadEDID.AlririoReadEDIDfromFile(Curr_Model)).ConfigureAwait(continueOnCapturedContext: false);


			if (Dispatcher.CheckAccess())
			{
				if (IsSupportOverclock)
				{
					button_Overclock.Visibility = Visibility.Visible;
					button_Overclock.IsEnabled = true;

					GotoOverclockPage_AfterRelaunch();
				}
				else
				{
					button_Overclock.Visibility = Visibility.Hidden;
					button_Overclock.IsEnabled = false;
				}
			}
			else
			{
				this.Dispatcher.Invoke(delegate
				{
					if (IsSupportOverclock)
					{
						button_Overclock.Visibility = Visibility.Visible;
						button_Overclock.IsEnabled = true;

						GotoOverclockPage_AfterRelaunch();
					}
					else
					{
						button_Overclock.Visibility = Visibility.Hidden;
						button_Overclock.IsEnabled = false;
					}
				});

			}

		}

		/// <summary>
		/// Starts the EDID read without awaiting it, so the caller returns at once.
		/// </summary>
		private void FireAndWai_ReadEDIDfromFile()
		{
			Task.Run(() => ReadEDIDfromFile());
		}


		/// <summary>
		/// The selected index is kept as uint for the Set button. With no selection the index is
		/// -1, which in the default unchecked context becomes 4294967295.
		/// </summary>
		private void comboBox_Lighting_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			Lighting_Value = (uint)comboBox_Lighting_Selection.SelectedIndex;
		}

		private void comboBox_ColorSense_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ColorSense_Value = (uint)comboBox_ColorSense_Selection.SelectedIndex;
		}

		private void comboBox_LightSense_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			LightSense_Value = (uint)comboBox_LightSense_Selection.SelectedIndex;
		}

		private void comboBox_ProxiSense_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ProxiSense_Value = (uint)comboBox_ProxiSense_Selection.SelectedIndex;
		}


		/// <summary>
		/// The test grid is shown only while this toggle is checked.
		/// </summary>
		private void Toggle_Test_Checked(object sender, RoutedEventArgs e)
		{
			Grid_Test.Visibility = Visibility.Visible;
		}

		private void Toggle_Test_Unchecked(object sender, RoutedEventArgs e)
		{
			Grid_Test.Visibility = Visibility.Hidden;
		}
		/// <summary>
		/// Both hint buttons load their page into the shared main frame and hide its navigation
		/// bar.
		/// </summary>
		private void Button_Hint_Joystick_Hotkey_Click(object sender, RoutedEventArgs e)
		{
			frame_main_page.NavigationService.Navigate(new Uri("Page\\JoystickHotkeyInfoMessage.xaml", UriKind.Relative));
			frame_main_page.Visibility = Visibility.Visible;
			frame_main_page.NavigationUIVisibility = System.Windows.Navigation.NavigationUIVisibility.Hidden;
		}

		private void Button_Hint_Keyboard_Hotkey_Click(object sender, RoutedEventArgs e)
		{
			frame_main_page.NavigationService.Navigate(new Uri("Page\\KeyboardHotkeyInfoMessage.xaml", UriKind.Relative));
			frame_main_page.Visibility = Visibility.Visible;
			frame_main_page.NavigationUIVisibility = System.Windows.Navigation.NavigationUIVisibility.Hidden;
		}

		/// <summary>
		/// Sends whatever index the lighting combobox last stored; the console line only echoes
		/// that value.
		/// </summary>
		private void Button_Lighting_Set_Click(object sender, RoutedEventArgs e)
		{
			BelveZa.Alririo_Class.AlririoMCCS_API.Monitor_Set_LightingSelection(Lighting_Value);
			System.Console.WriteLine("Set Lighting ==========> " + Lighting_Value.ToString());




		}

		private void Button_Lighting_Get_Click(object sender, RoutedEventArgs e)
		{
			// Lighting_Value and Max_Value are filled in place. Max_Value is shared by all four
			// Get handlers, so each read overwrites it.
			BelveZa.Alririo_Class.AlririoMCCS_API.Monitor_Get_LightingSelection(ref Lighting_Value, ref Max_Value);
			System.Console.WriteLine("Get Lighting ==========> " + Lighting_Value.ToString());

			// Setting SelectedIndex raises the combobox's SelectionChanged, which writes the same
			// value back into Lighting_Value.
			comboBox_Lighting_Selection.SelectedIndex = (int)Lighting_Value;
		}

		private void Button_LightSense_Set_Click(object sender, RoutedEventArgs e)
		{
			// Sends the index last stored by the LightSense combobox.
			BelveZa.Alririo_Class.AlririoMCCS_API.Monitor_Set_LightSense(LightSense_Value);
          
			System.Console.WriteLine("Set LightSense ==========> " + LightSense_Value.ToString());


		}

		private void Button_LightSense_Get_Click(object sender, RoutedEventArgs e)
		{
			// Same read-then-select flow as lighting, for LightSense.
			BelveZa.Alririo_Class.AlririoMCCS_API.Monitor_Get_LightSense(ref LightSense_Value, ref Max_Value);
			System.Console.WriteLine("Get LightSense ==========> " + LightSense_Value.ToString());

			comboBox_LightSense_Selection.SelectedIndex = (int)LightSense_Value;
		}

		private void Button_ColorSense_Set_Click(object sender, RoutedEventArgs e)
		{
			// Sends the index last stored by the ColorSense combobox.
			BelveZa.Alririo_Class.AlririoMCCS_API.Monitor_Set_ColorSense(ColorSense_Value);
			System.Console.WriteLine("Set ColorSense ==========> " + ColorSense_Value.ToString());

		}

		private void Button_ColorSense_Get_Click(object sender, RoutedEventArgs e)
		{
			// Same read-then-select flow, for ColorSense.
			BelveZa.Alririo_Class.AlririoMCCS_API.Monitor_Get_ColorSense(ref ColorSense_Value, ref Max_Value);
			System.Console.WriteLine("Get ColorSense ==========> " + ColorSense_Value.ToString());

			comboBox_ColorSense_Selection.SelectedIndex = (int)ColorSense_Value;
		}

		private void Button_ProxiSense_Set_Click(object sender, RoutedEventArgs e)
		{
			// Sends the index last stored by the ProxiSense combobox.
			BelveZa.Alririo_Class.AlririoMCCS_API.Monitor_Set_ProxiSense(ProxiSense_Value);
			System.Console.WriteLine("Set ProxiSense ==========> " + ProxiSense_Value.ToString());

		}

		private void Button_ProxiSense_Get_Click(object sender, RoutedEventArgs e)
		{
			// Same read-then-select flow, for ProxiSense; the combobox then shows the value the
			// device reported.
			BelveZa.Alririo_Class.AlririoMCCS_API.Monitor_Get_ProxiSense(ref ProxiSense_Value, ref Max_Value);
			System.Console.WriteLine("Get ProxiSense ==========> " + ProxiSense_Value.ToString());

			comboBox_ProxiSense_Selection.SelectedIndex = (int)ProxiSense_Value;

		}
	}
}
