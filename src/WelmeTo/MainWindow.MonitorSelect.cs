/*
 * Handles a change of display in the model combo box, the app sync list, tab switches and the
 * left-panel mode buttons of the main window. On selection, it reads the chosen display's
 * EDID-derived data by combo index. It enables or dims the feature grids depending on whether any
 * attached display's device ID contains "ACR", frees the previous MCCS handle and opens either the
 * projector or the monitor path. Both paths retry queries for supported and current display modes.
 * Its results are left in shared fields such as Curr_Model, curr_Device_if_PJT, if_MMCS_workable,
 * IsShowNotSupport_Message, IsConnect_AlririoMonitor, IsSupportAlririoVCP and
 * Connect_Monitor_Catgory, which the app list, tab and mode-button handlers read later, so a
 * selection must run before those handlers give meaningful results.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Linq;
using BelveZa.Page;
using BelveZa.Alririo_Class;
using System.Drawing;
using System.Web.Script.Serialization;
using Microsoft.Win32;

namespace WelmeTo
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary> Monitor combobox selected if change event  </summary>
        public async void SetComboBox_Event_for_MoniotrSelect()
        {
            // USB man-touch active button
            button_USBDisplay.Visibility = Visibility.Hidden;

            // Advance Setting button
            button_AdvanceSetting_Lite.Visibility = Visibility.Hidden;
            // Both advance-setting buttons are reset to the full version first; only the monitor
            // path where MCCS opens but the supported-mode query fails switches back to the Lite
            // button.
            button_AdvanceSetting.Visibility = Visibility.Visible;

            // The same index is used into every list returned by read_EDID_class, so those lists
            // must stay in the same order and length as the combo box items.
            int monitor_Index = comboBox_list_model.SelectedIndex;

            // SelectedIndex is -1 when nothing is selected; then only the button visibility above
            // changes and the previous device's fields and MCCS handle are left as they were.
            if (monitor_Index > -1)
            {
                // Check monitor is support for screen split function or not
                ScreenSplit_detect_if_Monitor_Exist();

                //Read from EDID
                Curr_Timing = read_EDID_class.Get_Monitor_Timing_List()[monitor_Index];
                // Each getter is indexed with the combo index, so a list shorter than the combo
                // item count makes this indexing throw before any UI state below is touched.
                Curr_Resolution = read_EDID_class.Get_Monitor_Resolution_List()[monitor_Index];
                Curr_Coordinate = read_EDID_class.Get_Monitor_Coordinate_List()[monitor_Index];

                Curr_Model = read_EDID_class.Get_Monitor_ModelName_List()[monitor_Index];
                Curr_SN = read_EDID_class.Get_Monitor_SN_num_List()[monitor_Index];
                Curr_DeviceName = read_EDID_class.Get_Monitor_DeviceName_List()[monitor_Index];

                // curr_Device_ID is tested further down for "ACR" to choose between opening an
                // MCCS connection and the non-supported branch.
                curr_Device_ID = read_EDID_class.Get_Monitor_DeviceID_List()[monitor_Index];

                // The clone flag and clone index are handed to init_MCCS on the monitor path so
                // the connection can address a display that shares its output with another.
                curr_Device_IsCloneMode = read_EDID_class.Get_Monitor_IsClone_List()[monitor_Index];
                curr_Device_Clone_index = read_EDID_class.Get_Monitor_CloneIndex_List()[monitor_Index];


                Curr_DriverID = read_EDID_class.Get_Monitor_DriverID_List()[monitor_Index];

                // This path is passed to the USB display API just below, before any grid or toggle
                // is reset.
                Curr_FullPath_Device_ID = read_EDID_class.Get_Monitor_FullPath_DeviceID_List()[monitor_Index];

                // Get current resolution and DPI value for Advance setting
                Curr_DPI = Alririo_GetDPI.GetCurrentScreenDPI(Curr_Resolution, Curr_Coordinate);

                // Set FullPath Device ID into USB Display API
                /// For monitor panel protection
                Alririo_USB_Display_API.Set_FullIDPath_ScreenRotation(Curr_FullPath_Device_ID);

                //Reset all function grid on right page to deisable mode
                /// App Sync
                bool flag_appsync = AlririoReadWriteRegistry.Alririo_Get_GameViewSync_from_Registry(Curr_Model);
                // The saved App Sync value is read before the toggle is cleared; it is written
                // back only at the end of the fully successful monitor path, so the toggle stays
                // off on every other path.
                Toggle_AppSync.IsChecked = false;

                /// Game Plus
                bool flag_aimpoint = AlririoReadWriteRegistry.Alririo_Get_IsGameAimPoint_from_Registry(Curr_Model);
                Toggle_AimPoint.IsChecked = false;

                // This per-model flag gates the one-time GameWindowMessage page, both here and in
                // TabControl_SelectionChanged.
                IsGameAssistantFirstSelect = AlririoReadWriteRegistry.AlririoGetFirstShowGameAssistant_Reg(Curr_Model);

                // flag is the aim point value that is restored into Toggle_AimPoint further down
                // once the Game Plus grid turns out to be enabled.
                bool flag = AlririoReadWriteRegistry.Alririo_Get_IsGameAimPoint_from_Registry(Curr_Model);
                Toggle_AimPoint.IsChecked = false;
                bool flag_sniper = AlririoReadWriteRegistry.Alririo_Get_IsGameSniper_from_Registry(Curr_Model);
                Toggle_Sniper.IsChecked = false;

                /// Hotkey
                bool flag_hotkey_keyboard = AlririoReadWriteRegistry.Alririo_Get_IsHotkeyKeyboard_from_Registry();
                // Unlike the other settings, the hotkey values are read without a model name, so
                // they are shared by all displays.
                Toggle_Keyboard_Hotkey.IsChecked = false;

                bool flag_hotkey_joystick = AlririoReadWriteRegistry.Alririo_Get_IsHotkeyJoystick_from_Registry();
                Toggle_Joystick_Hotkey.IsChecked = false;

                // Screen Split
                ScreenSplit_Grid.IsEnabled = false;
                // All three function grids start disabled at 0.3 opacity; only the "ACR" scan
                // below brings them back to full opacity.
                ScreenSplit_Grid.Opacity = 0.3;

                // Game Plus
                GamePlus_Grid.IsEnabled = false;
                GamePlus_Grid.Opacity = 0.3;

                // Hotkey
                HotKey_Grid.IsEnabled = false;
                HotKey_Grid.Opacity = 0.3;

                // New screen split / game plus uninstall function ready to disable
                IsConnect_AlririoMonitor = false;
                // Removing the handler before the scan may add it again keeps at most one
                // Hotkey_Callback subscription, however often the selection changes.
                Alririo_KB_Hotkey.Hotkey_event -= new EventHandler(Hotkey_Callback);

                // Reset for every selection; only the monitor path sets it true, when the
                // supported-mode query succeeds.
                IsSupportAlririoVCP = false;


                // Check Alririo monitor Exist
                for (int i = 0; i < read_EDID_class.Get_Monitor_DeviceID_List().Count; i++)
                {
                    // The scan covers every detected display, not only the selected one, and stops
                    // at the first match. Example: with two displays where only the second ID
                    // contains "ACR", selecting the first still enables the three grids and the
                    // hotkey callback.
                    if (read_EDID_class.Get_Monitor_DeviceID_List()[i].Contains("ACR"))
                    {
                        // Function grid enable to function
                        ScreenSplit_Grid.IsEnabled = true;
                        ScreenSplit_Grid.Opacity = 1;

                        GamePlus_Grid.IsEnabled = true;
                        GamePlus_Grid.Opacity = 1;

                        HotKey_Grid.IsEnabled = true;
                        HotKey_Grid.Opacity = 1;

                        IsConnect_AlririoMonitor = true;
                        Alririo_KB_Hotkey.Hotkey_event += new EventHandler(Hotkey_Callback);
                        break;
                    }
                }


                // Processing Game asisstant message window
                if (Screen_Split.IsSelected)
                {
                    // The warning label is updated for whichever tab is open now;
                    // TabControl_SelectionChanged applies the same rule on later tab switches.
                    if (IsConnect_AlririoMonitor == false)
                    {
                        label_warning_message.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        label_warning_message.Visibility = Visibility.Hidden;
                    }
                }
                else if (GamePlus.IsSelected)
                {
                    if (IsConnect_AlririoMonitor == false)
                    {
                        label_warning_message.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        label_warning_message.Visibility = Visibility.Hidden;

                        // Using IsGameAisstant to detect game plus function
                        if (IsGameAssistantFirstSelect)
                        {
                            // Show first time game plus message window to navigate the short cut
                            frame_main_page.NavigationService.Navigate(new Uri("Page\\GameWindowMessage.xaml", UriKind.Relative));
                            // The page is shown once per model: the flag is cleared and saved to
                            // the registry right after navigating, so later selections of the same
                            // model skip it.
                            frame_main_page.Visibility = Visibility.Visible;
                            frame_main_page.NavigationUIVisibility = NavigationUIVisibility.Hidden;
                            IsGameAssistantFirstSelect = false;
                            AlririoReadWriteRegistry.AlririoSetFirstShowGameAssistant_Reg(Curr_Model, IsGameAssistantFirstSelect);
                        }
                    }
                }
                else if (Hotkey.IsSelected)
                {
                    if (IsConnect_AlririoMonitor == false)
                    {
                        label_warning_message.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        label_warning_message.Visibility = Visibility.Hidden;
                    }
                }


                // Update UI
                if (ScreenSplit_Grid.IsEnabled)
                {
                    // Split-screen state is reloaded from the registry only when the scan above
                    // enabled the grid.
                    Get_SplitScreen_Status_from_Registry();
                }

                if (IsAutoAimPoint)
                {
                    // This call runs on every selection change while IsAutoAimPoint is set,
                    // whatever display was chosen.
                    Alririo_LaunchProcess.Disable_Specific_Process();
                }

                // Saved Game Plus toggles are restored only when the grid is enabled; otherwise
                // they keep the false set above.
                if (GamePlus_Grid.IsEnabled)
                {
                    if (flag)
                    {
                        Toggle_AimPoint.IsChecked = true;
                    }
                    else
                    {
                        Toggle_AimPoint.IsChecked = false;
                    }

                    // Sniper follows the same rule as aim point: registry value when enabled, off
                    // otherwise.
                    if (flag_sniper)
                    {
                        Toggle_Sniper.IsChecked = true;
                    }
                    else
                    {
                        Toggle_Sniper.IsChecked = false;
                    }
                }




                if (HotKey_Grid.IsEnabled)
                {
                    // Hotkey toggles are restored from the shared registry values under the same
                    // enabled-grid rule.
                    if (flag_hotkey_keyboard)
                    {
                        Toggle_Keyboard_Hotkey.IsChecked = true;
                    }
                    else
                    {
                        Toggle_Keyboard_Hotkey.IsChecked = false;
                    }

                    if (flag_hotkey_joystick)
                    {
                        Toggle_Joystick_Hotkey.IsChecked = true;
                    }
                    else
                    {
                        Toggle_Joystick_Hotkey.IsChecked = false;
                    }
                }


                // Free old monitor handle callback
                if (curr_Device_ID.Contains("ACR"))
                {
                    // Device_Category still holds the category of the previously opened device, so
                    // the matching API's handle is freed before a new one is opened; 0 means
                    // nothing was open and nothing is freed.
                    if (Device_Category == 0)
                    { }
                    else if (Device_Category == 1)                       // Monitor
                    {
                        AlririoMCCS_API.FreePhysicalMonitor();
                    }
                    else if (Device_Category == 2)                       // Projector
                    {
                        AlririoMCCS_Projector_API.FreePhysicalMonitor();
                    }


                    // parameter initial
                    curr_Device_if_PJT = false;

                    // determine project
                    bool pre_check_if_PJT = false;
                    // The model name is checked by substring against each entry of
                    // SpecialModel_Array; the first hit marks the device as a projector and ends
                    // the loop.
                    for (int i = 0; i < AlririoProjector_VCPCode_spec.SpecialModel_Array.Count; i++)
                    {
                        if (Get_Mondel_Name().Contains(AlririoProjector_VCPCode_spec.SpecialModel_Array[i]))
                        {
                            pre_check_if_PJT = true;
                            break;
                        }
                    }

                    if (pre_check_if_PJT)                                // Projector
                    {
                        // Special model => parameter setting => must be initial before this step
                        curr_Device_if_PJT = detect_device_is_Alririo_PJT();
                        // Set before the MCCS checks so the next selection frees the projector
                        // handle even if the queries below fail.
                        Device_Category = 2;

                        // No init call precedes this test on the projector path, so it reads
                        // whatever MCCS_status currently holds.
                        if (MCCS_status)
                        {
                            // Waiting message box for closing MCCS checking
                            window_wating_message = new WaitingMCCS();
                            // On this path if_MMCS_workable is not cleared when the later queries
                            // fail, so TabControl_SelectionChanged still tries to refresh the
                            // current mode.
                            if_MMCS_workable = true;

                            // Category 3 is the value this path leaves for code that reads
                            // Connect_Monitor_Catgory.
                            Connect_Monitor_Catgory = 3;

                            //Get support displaymode by VCP code list
                            int i = 0;
                            MCCS_status = Alririo_Query_PJT_SupportDisplayMode();
                            // Up to MCCS_DETECT_COUNT retries follow the first query, each
                            // followed by a sleep. Example: with a count of 3 and a delay of 100
                            // ms, a device that never answers costs 4 queries and about 300 ms of
                            // sleeping.
                            while ((!MCCS_status) && (i < MCCS_DETECT_COUNT))
                            {
                                // The wait window and the dimmed grids appear only on the first
                                // failed attempt; once the window has been shown and rendered,
                                // IsLoaded is true and later iterations skip this block.
                                if (!window_wating_message.IsLoaded)
                                {
                                    VisualModes_Grid.IsEnabled = false;
                                    VisualModes_Grid.Opacity = 0.3;

                                    AppSync_Grid.IsEnabled = false;
                                    AppSync_Grid.Opacity = 0.3;

                                    window_wating_message.Show();
                                    // Lets the wait window and the dimmed grids paint before this thread
                                    // sleeps.
                                    Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() => { }));
                                }

                                // The sleep comes after each retry, so a success on a retry still
                                // pays one delay before the loop exits.
                                MCCS_status = Alririo_Query_PJT_SupportDisplayMode();
                                System.Threading.Thread.Sleep(MCCS_DETECT_DELAYTIME);
                                i++;
                            }

                            // Get Current display mode by VCP code
                            System.Threading.Thread.Sleep(50);

                            // Re-check current display mode third times
                            i = 0;

                            // Get current display mode for mccs monitor
                            if (MCCS_status)
                            {
                                // The current mode is queried only when the supported-mode list
                                // was obtained, with the same retry count and delay.
                                MCCS_status = Alririo_Query_CurrentDisplayMode();
                                while ((!MCCS_status) && (i < MCCS_DETECT_COUNT))
                                {
                                    MCCS_status = Alririo_Query_CurrentDisplayMode();
                                    System.Threading.Thread.Sleep(MCCS_DETECT_DELAYTIME);
                                    i++;
                                }
                            }

                            // Close is called whether or not the window was ever shown, so the
                            // wait window never outlives this block.
                            window_wating_message.Close();

                            // On success the grids are re-enabled and EcoPro is shown per the
                            // device; on failure the grids keep whatever state they had, dimmed if
                            // the wait loop ran.
                            if (MCCS_status)
                            {
                                VisualModes_Grid.IsEnabled = true;
                                VisualModes_Grid.Opacity = 1;
                                AppSync_Grid.IsEnabled = true;
                                AppSync_Grid.Opacity = 1;
                                label_warning_message.Visibility = Visibility.Hidden;
                                IsShowNotSupport_Message = false;
                                // The EcoPro switch shows only for a projector that reports it.
                                Grid_PJT_EcoPro_OnOff.Visibility = Toggle_EcoPro.Visibility = label_EcoPro.Visibility = Alririo_Query_PJT_Support_EcoPro() ? Visibility.Visible : Visibility.Hidden;
                            }
                        }

                    }
                    else                                                 // Monitor
                    {
                        // Set last time edid to target monitor
                        FireAndWai_ReadEDIDfromFile();


                        // Category 1 makes the next selection free the monitor handle through
                        // AlririoMCCS_API.
                        Device_Category = 1;
                        // EcoPro controls belong to projectors only and are always hidden on this
                        // path.
                        Grid_PJT_EcoPro_OnOff.Visibility = Toggle_EcoPro.Visibility = label_EcoPro.Visibility = Visibility.Hidden;

                        DateTime start = DateTime.Now;

                        // Initial MCCS connection
                        MCCS_status = AlririoMCCS_API.init_MCCS(monitor_Index, Curr_DeviceName, curr_Device_IsCloneMode, curr_Device_Clone_index);

                        TimeSpan duration = DateTime.Now - start;

                        duration.TotalMilliseconds.ToString();


                        // A failed init skips all queries and goes to the not-supported branch
                        // further down, which clears if_MMCS_workable and dims the grids.
                        if (MCCS_status)
                        {
                            // Waiting message box for closing MCCS checking
                            window_wating_message = new WaitingMCCS();
                            // Set before the queries; the failure branch below clears it again
                            // when the current-mode query does not succeed.
                            if_MMCS_workable = true; 

                            //Get support displaymode by VCP code list
                            int i = 0;
                            // Same retry pattern as on the projector path, but with the monitor
                            // query method.
                            MCCS_status = Alririo_Query_SupportDisplayMode();
                            while ((!MCCS_status) && (i < MCCS_DETECT_COUNT))
                            {
                                // As on the projector path, this block runs only once, on the
                                // first failed attempt.
                                if (!window_wating_message.IsLoaded)
                                {
                                    VisualModes_Grid.IsEnabled = false;
                                    VisualModes_Grid.Opacity = 0.3;

                                    AppSync_Grid.IsEnabled = false;
                                    AppSync_Grid.Opacity = 0.3;

                                    window_wating_message.Show();
                                    // Lets the wait window and the dimmed grids paint before this thread
                                    // sleeps.
                                    Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() => { }));
                                }

                                MCCS_status = Alririo_Query_SupportDisplayMode();
                                System.Threading.Thread.Sleep(MCCS_DETECT_DELAYTIME);
                                i++;
                            }

                            // Get Current display mode by VCP code
                            System.Threading.Thread.Sleep(50);

                            // Re-check current display mode third times
                            i = 0;

                            // Get current display mode for mccs monitor
                            if (MCCS_status)
                            {
                                // Reached only when the supported-mode list was read; a failure
                                // here still counts as no support for the grids below.
                                MCCS_status = Alririo_Query_CurrentDisplayMode();
                                while ((!MCCS_status) && (i < MCCS_DETECT_COUNT))
                                {
                                    MCCS_status = Alririo_Query_CurrentDisplayMode();
                                    System.Threading.Thread.Sleep(MCCS_DETECT_DELAYTIME);
                                    i++;
                                }

                                // IsSupportAlririoVCP tracks only whether the supported-mode query
                                // succeeded; a later failure to read the current mode still leaves
                                // it true.
                                IsSupportAlririoVCP = true;

                            }
                            else
                            {
                                // The supported-mode query failed even after all retries.
                                IsSupportAlririoVCP = false;
                            }

                            // Closed on every path through this block, shown or not.
                            window_wating_message.Close();
                            // Here MCCS_status is true only if init, supported-mode and
                            // current-mode queries all succeeded.
                            if (MCCS_status)
                            {
                                VisualModes_Grid.IsEnabled = true;
                                VisualModes_Grid.Opacity = 1;
                                AppSync_Grid.IsEnabled = true;
                                AppSync_Grid.Opacity = 1;

                                // Check special model device is or not
                                bool pre_special_model_check = false;
                                i = 0;
                                // Fills MCCS_Cur and MCCS_Max by reference, retrying with the same
                                // count and delay; on failure they keep their previous values and
                                // are not used.
                                pre_special_model_check = AlririoMCCS_API.Monitor_Query_ModelCategory(ref MCCS_Cur, ref MCCS_Max);
                                while ((!pre_special_model_check) && (i < MCCS_DETECT_COUNT))
                                {
                                    pre_special_model_check = AlririoMCCS_API.Monitor_Query_ModelCategory(ref MCCS_Cur, ref MCCS_Max);
                                    System.Threading.Thread.Sleep(MCCS_DETECT_DELAYTIME);
                                    i++;
                                }


                                label_warning_message.Visibility = Visibility.Hidden;
                                IsShowNotSupport_Message = false;
                                // Replace device category with MCCS_Cur index
                                if (pre_special_model_check)
                                {
                                    // MCCS_Cur 3 maps to category 2; 1, 2 and any other value map
                                    // to 1, as does a failed query. Example: MCCS_Cur 3 gives
                                    // Connect_Monitor_Catgory 2.
                                    if (MCCS_Cur == 1)
                                    { Connect_Monitor_Catgory = 1; }
                                    else if (MCCS_Cur == 2)
                                    { Connect_Monitor_Catgory = 1; }
                                    else if (MCCS_Cur == 3)
                                    { Connect_Monitor_Catgory = 2; }
                                    else
                                    { Connect_Monitor_Catgory = 1; }
                                }
                                else
                                {
                                    Connect_Monitor_Catgory = 1;
                                }

                                /// App Sync
                                if (flag_appsync)
                                {
                                    // The saved App Sync value is restored only on this fully
                                    // successful monitor path.
                                    Toggle_AppSync.IsChecked = true;
                                }
                                else
                                {
                                    Toggle_AppSync.IsChecked = false;
                                }
                            }
                            else
                            {
                                // Gameview sync not support also need to show unsupport message window
                                if (Gameview_sync.IsSelected)
                                {
                                    // The label is shown if the Gameview_sync tab is open and
                                    // hidden if the Game_view tab is open; other tabs keep the
                                    // value set earlier.
                                    label_warning_message.Visibility = Visibility.Visible;
                                }
                                else if (Game_view.IsSelected)
                                {
                                    // Hide not support message => because gameview swich in the GUI
                                    label_warning_message.Visibility = Visibility.Hidden;
                                }
                                // TabControl_SelectionChanged reads this flag to show the label on
                                // later switches to the Game_view or Gameview_sync tab.
                                IsShowNotSupport_Message = true;

                                // disable MCCS function to handle window message update
                                if_MMCS_workable = false;

                                VisualModes_Grid.IsEnabled = false;
                                VisualModes_Grid.Opacity = 0.3;

                                AppSync_Grid.IsEnabled = false;
                                AppSync_Grid.Opacity = 0.3;
                                // The toggle is cleared because the App Sync grid is unusable
                                // without the display-mode queries.
                                Toggle_AppSync.IsChecked = false;

                                // URSA Vision concept monitor
                                button_AdvanceSetting_Lite.Visibility = Visibility.Visible;
                                // Category 1 here, together with IsSupportAlririoVCP, decides in
                                // TabControl_SelectionChanged whether the Game_view warning is
                                // hidden.
                                button_AdvanceSetting.Visibility = Visibility.Hidden;
                                Connect_Monitor_Catgory = 1;
                            }

                        }
                        else
                        {
                            // For not alririo monitor message
                            if ((Gameview_sync.IsSelected) || (Game_view.IsSelected))
                            {
                                // Init failed, so the warning shows on either display-mode tab.
                                label_warning_message.Visibility = Visibility.Visible;
                            }
                            IsShowNotSupport_Message = true;

                            Toggle_AppSync.IsChecked = false;
                            VisualModes_Grid.IsEnabled = false;
                            VisualModes_Grid.Opacity = 0.3;

                            AppSync_Grid.IsEnabled = false;
                            AppSync_Grid.Opacity = 0.3;

                            if_MMCS_workable = false;

                            // Initial button UI image
                            button_mode1.SetResourceReference(Control.BackgroundProperty, "Game1_normal");
                            // Each mode button is pointed back to its normal-state resource so
                            // none appears selected; SetResourceReference resolves the key
                            // dynamically, so later resource changes still apply.
                            button_mode2.SetResourceReference(Control.BackgroundProperty, "Game2_normal");
                            button_mode3.SetResourceReference(Control.BackgroundProperty, "Game3_normal");
                            button_mode4.SetResourceReference(Control.BackgroundProperty, "User_normal");
                            button_mode5.SetResourceReference(Control.BackgroundProperty, "Standard_normal");
                            button_mode6.SetResourceReference(Control.BackgroundProperty, "Graphic_normal");
                            button_mode7.SetResourceReference(Control.BackgroundProperty, "ECO_normal");
                            button_mode8.SetResourceReference(Control.BackgroundProperty, "Movie_normal");

                            // Category 1 with IsSupportAlririoVCP false hides the Game_view
                            // warning in TabControl_SelectionChanged even though it is shown here.
                            Connect_Monitor_Catgory = 1;
                        }
                    }
                }
                else
                {
                    // A selected display without "ACR" opens no device, so the next selection has
                    // nothing to free.
                    Device_Category = 0;
                    // For non hook monitor device message
                    if ((Gameview_sync.IsSelected) || (Game_view.IsSelected))
                    {
                        label_warning_message.Visibility = Visibility.Visible;
                    }
                    // Stays set so later tab switches keep showing the warning for this display.
                    IsShowNotSupport_Message = true;

                    Toggle_AppSync.IsChecked = false;
                    VisualModes_Grid.IsEnabled = false;
                    VisualModes_Grid.Opacity = 0.3;

                    AppSync_Grid.IsEnabled = false;
                    AppSync_Grid.Opacity = 0.3;

                    if_MMCS_workable = false;

                    // Initial button UI image
                    button_mode1.SetResourceReference(Control.BackgroundProperty, "Game1_normal");
                    // Same reset of the mode button images as in the failed-init monitor branch.
                    button_mode2.SetResourceReference(Control.BackgroundProperty, "Game2_normal");
                    button_mode3.SetResourceReference(Control.BackgroundProperty, "Game3_normal");
                    button_mode4.SetResourceReference(Control.BackgroundProperty, "User_normal");
                    button_mode5.SetResourceReference(Control.BackgroundProperty, "Standard_normal");
                    button_mode6.SetResourceReference(Control.BackgroundProperty, "Graphic_normal");
                    button_mode7.SetResourceReference(Control.BackgroundProperty, "ECO_normal");
                    button_mode8.SetResourceReference(Control.BackgroundProperty, "Movie_normal");

                    // Category 0 keeps the Game_view warning visible in
                    // TabControl_SelectionChanged, unlike the category 1 cases.
                    Connect_Monitor_Catgory = 0;
                }
            }
        }



        /// <summary> comboBox selected index changed evenet handler  </summary>
        private void comboBox_list_model_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every selection change reruns the whole detection, including the blocking MCCS
            // retries.
            SetComboBox_Event_for_MoniotrSelect();
        }


        /// <summary> appSync add new application  </summary>
        public bool AddNewApp_Manually()
        {
            #region App
            // Configure open file dialog box
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            // Only .exe files can be chosen in the dialog.
            dialog.Filter = "Executable File|*.exe";

            // Show open file dialog box
            Nullable<bool> result = dialog.ShowDialog();

            // Process open file dialog box results
            if (result == true)
            {
                // SafeFileName is the bare file name; it is stored as Executable and sent to the
                // device, while the full path is used for the icon, version info and registry.
                string appFileName = dialog.SafeFileName;
                string appFullPath = dialog.FileName;

                // Get app icon
                Retrival_AppIcon appIconForAppSync;
                ImageSource appICON;

                appIconForAppSync = new Retrival_AppIcon(appFullPath);
                // The icon is taken from the chosen file's full path.
                appICON = appIconForAppSync.Icon;


                // Get's the description of the file.
                // If no description found, it will use the selected file name.
                string description = FileVersionInfo.GetVersionInfo(appFullPath).FileDescription;
                // FileDescription is null when the file has no description, so the bare file name
                // is used instead.
                if (description == null)
                {
                    description = appFileName;
                }

                // The widget itself cannot be added to the list
                if (string.Compare(description, "Alririo Display Widget", true) == 0)
                {
                    // The comparison above ignores case, so any casing of this description is
                    // rejected without touching the device, grid or registry.
                    return false;
                }
                else
                {
                    // A new collection is built for every added app, and that whole collection,
                    // not the single row, becomes the DataGrid item.
                    AlririoAppList_Preset = new ObservableCollection<AlririoDisplayMode_List>();
                    // The new app gets the last entry of ModeLists as its mode, so ModeLists must
                    // hold at least one entry.
                    AlririoAppList_Preset.Add(new AlririoDisplayMode_List() { FileIcon = appICON, ApplicationName = description, Executable = appFileName, ModeList = ModeLists[ModeLists.Count - 1] });

                    // Replace original function to Alririo_Mccs_API_Projector
                    if (curr_Device_if_PJT)
                    {
                        // The grid row and registry entry are added only when
                        // alririo_set_app_string returns false, so a true result leaves the
                        // program out of the list while the method still returns true.
                        if (!AlririoMCCS_Projector_API.alririo_set_app_string(appFileName, AlririoProjector_VCPCode_spec.NotDefine_VCP_value, 1))
                        {
                            AppList_DataGrid.Items.Add(AlririoAppList_Preset);
                            AlririoReadWriteRegistry.AlririoSetAppList_to_Registry_with_ICON(Curr_Model, description, appFileName, appFullPath, ModeLists[ModeLists.Count - 1]);
                            // app_index grows only when a row was actually added.
                            app_index++;
                        }
                    }
                    else
                    {
                        // Monitor counterpart of the projector call above, with the same rule on
                        // its result.
                        if (!AlririoMCCS_API.alririo_set_app_string(appFileName, AlririoMonitor_VCPCode_spec.NotDefine_VCP_value, 1))
                        {
                            AppList_DataGrid.Items.Add(AlririoAppList_Preset);
                            AlririoReadWriteRegistry.AlririoSetAppList_to_Registry_with_ICON(Curr_Model, description, appFileName, appFullPath, ModeLists[ModeLists.Count - 1]);
                            app_index++;
                        }
                    }

                    // True means the dialog was confirmed and the name was accepted, not that the
                    // app reached the list.
                    return true;
                }
            }
            else
            { return false; }
            #endregion
        }

        #region Delete App
        /// <summary>
        /// Removes the selected app from the device list, the grid and the registry, in that order.
        /// </summary>
        private void button_Click_DeleteApp(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing happens when no row is selected.
                if ((AppList_DataGrid.SelectedItem != null) && (AppList_DataGrid.SelectedIndex >= 0))
                {
                    object item = AppList_DataGrid.SelectedItem;
                    // The second and third selected cells are read as the app name and the
                    // executable, so the selection must cover those columns of the row; fewer
                    // selected cells make the indexing throw.
                    String AppName = (AppList_DataGrid.SelectedCells[1].Column.GetCellContent(item) as TextBlock).Text;
                    String BinaryName = (AppList_DataGrid.SelectedCells[2].Column.GetCellContent(item) as TextBlock).Text;


                    if (curr_Device_if_PJT)
                    {
                        // The device call gets the executable name and the row index, so grid
                        // order is expected to match the device list.
                        AlririoMCCS_Projector_API.alririo_delete_AppfromList(BinaryName, AppList_DataGrid.SelectedIndex);
                    }
                    else
                    {
                        AlririoMCCS_API.alririo_delete_AppfromList(BinaryName, AppList_DataGrid.SelectedIndex);
                    }

                    // The row is removed after the device call, and SelectedIndex is read again
                    // before removal.
                    AppList_DataGrid.Items.RemoveAt(AppList_DataGrid.SelectedIndex);

                    // The registry entry is found by model and display name, not by executable
                    // name.
                    AlririoReadWriteRegistry.AlririoDeleteAppList_from_Registry(Curr_Model, AppName);
                }
            }
            catch (Exception ex)
            {
                // Any failure above is passed on to the caller.
                throw ex;
            }
        }
        #endregion

        #region Init AppList item
        public void Alririo_Init_ReadAppList_From_Registry()
        {
            // Refills the static AppList_* lists of AlririoReadWriteRegistry; the result is unused.
            AlririoReadWriteRegistry.AlririoGetAppList_from_Registry_with_ICON(Curr_Model);
        }
        #endregion


        #region Tab selection
        /// <summary> UI refresh with current display mode read from MCCS </summary>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Handle TabControl Event
            if (e.Source is System.Windows.Controls.TabControl)
            {
                // handle for game vistual mode 
                if (Game_view.IsSelected)
                {
                    // Read monitor current display mode
                    if (if_MMCS_workable)
                    {
                        // SelectionChanged also bubbles up from inner selectors such as the combo
                        // box and data grid, so the e.Source check above limits this handler to
                        // the tab control. Only the Game_view tab rereads the device, and only
                        // while if_MMCS_workable is set.
                        FireAndWai_ReFreshGUI_CurrentDisplayMode();
                    }

                    // While if1stInit is true, the warning label is left as it is.
                    if (if1stInit == false)
                    {
                        if (IsShowNotSupport_Message)
                        {
                            label_warning_message.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            label_warning_message.Visibility = Visibility.Hidden;
                        }


                        // Test for URSA Vision concept monitor - USB Touch monitor
                        if ((IsSupportAlririoVCP == false) && (Connect_Monitor_Catgory == 1))
                        {
                            // This overrides the line above. Example: a monitor whose MCCS init
                            // failed (category 1, no VCP support) hides the warning on this tab,
                            // while a display without "ACR" (category 0) keeps it visible.
                            label_warning_message.Visibility = Visibility.Hidden;

                        }
                    }
                }
                // handle for gameview sync
                else if (Gameview_sync.IsSelected)
                {
                    if (if1stInit == false)
                    {
                        if (IsShowNotSupport_Message)
                        {
                            label_warning_message.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            label_warning_message.Visibility = Visibility.Hidden;
                        }
                    }
                }
                else if (Screen_Split.IsSelected)
                {
                    if (if1stInit == false)
                    {
                        // Same rule as in the combo selection handler: the label depends on
                        // whether any attached display matched "ACR".
                        if (IsConnect_AlririoMonitor == false)
                        {
                            label_warning_message.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            label_warning_message.Visibility = Visibility.Hidden;
                        }
                    }
                }
                else if (GamePlus.IsSelected)
                {
                    if (if1stInit == false)
                    {
                        if (IsConnect_AlririoMonitor == false)
                        {
                            label_warning_message.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            label_warning_message.Visibility = Visibility.Hidden;

                            // Using IsGameAisstant to detect game plus function
                            if (IsGameAssistantFirstSelect)
                            {
                                // Show first time game plus message window to navigate the short cut
                                frame_main_page.NavigationService.Navigate(new Uri("Page\\GameWindowMessage.xaml", UriKind.Relative));
                                // As in the selection handler, the page shows once per model and
                                // the cleared flag is saved right away.
                                frame_main_page.Visibility = Visibility.Visible;
                                frame_main_page.NavigationUIVisibility = NavigationUIVisibility.Hidden;
                                IsGameAssistantFirstSelect = false;
                                AlririoReadWriteRegistry.AlririoSetFirstShowGameAssistant_Reg(Curr_Model, IsGameAssistantFirstSelect);
                            }
                        }
                    }
                }
                else if (Hotkey.IsSelected)
                {
                    if (if1stInit == false)
                    {
                        if (IsConnect_AlririoMonitor == false)
                        {
                            label_warning_message.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            // Hotkey follows the same rule as Screen Split.
                            label_warning_message.Visibility = Visibility.Hidden;
                        }
                    }
                }
            }
        }
        #endregion

        #region left panel event
        private void button_game1_Click(object sender, RoutedEventArgs e)
        {
            // Every mode button first turns App Sync off and announces the new state, so a manual
            // mode choice is not overridden by app-based switching.
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                // With null-conditional access, a missing header or label content becomes an empty
                // part of the text instead of throwing.
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            // Change UI
            set_game1_button_UI();

            // The code goes through AlririoMCCS_API whatever the device type. It is stored in
            // current_display_mode_VCPCode even when the call fails, with the failure kept only in
            // MCCS_status.
            MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(5);
            current_display_mode_VCPCode = 5;
        }

        private void button_game2_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            // Change UI
            set_game2_button_UI();

            // Same pattern as the first game button, with its own mode code.
            MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(6);
            current_display_mode_VCPCode = 6;
        }

        private void button_game3_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            // Change UI
            set_game3_button_UI();

            // Same pattern, with the third game mode code.
            MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(7);
            current_display_mode_VCPCode = 7;
        }

        private void button_mode10_sRGB_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            // Change UI
            set_sRGB_button_UI();

            // The sRGB button sends code 9, which the AdobeRGB and sRGB2 buttons also send for
            // some models.
            MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(9);
            current_display_mode_VCPCode = 9;
        }

        private void button_mode13_reading_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            // Change UI
            set_Reading_button_UI();

            // Same pattern, with the reading mode code.
            MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(12);
            current_display_mode_VCPCode = 12;
        }

        private void button_mode14_darkroom_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            // Change UI
            set_Darkroom_button_UI();

            // Same pattern, with the dark-room mode code.
            MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(13);
            current_display_mode_VCPCode = 13;
        }

        private void button_mode9_AdobeRGB_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            // Change UI
            set_AdobeRGB_button_UI();

            // The AdobeRGB image is shown in either case; with Is_CP3271K_P set, code 9 is sent
            // instead of 8, so current_display_mode_VCPCode holds the sRGB code afterwards.
            if (Alririo_Special_Model_List.Is_CP3271K_P)
            {
                // For CP3271K_P - force AdobeRGB send to sRGB key code
                MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(9);
                current_display_mode_VCPCode = 9;
            }
            else
            {
                MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(8);
                current_display_mode_VCPCode = 8;
            }
        }

        private void button_mode10_sRGB2_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            // Change UI
            set_sRGB_button_UI();

            // Code 14 is sent only when IsConceptD_Model is true and Is_CM2241W is false. In every
            // other case this button acts exactly like the sRGB button and sends 9.
            if ((Alririo_Special_Model_List.IsConceptD_Model) && (!Alririo_Special_Model_List.Is_CM2241W))
            {
                //sRGB2 is for concept D monitor only
                MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(14);
                current_display_mode_VCPCode = 14;
            }
            else
            {
                MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(9);
                current_display_mode_VCPCode = 9;
            }
        }
        #endregion
    }
}
