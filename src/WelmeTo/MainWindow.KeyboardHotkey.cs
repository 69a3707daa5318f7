// ----------------------------------------
#region USING DIRECTIVES
// ----------------------------------------
using System;
using System.Windows;
using System.Timers;
using System.Diagnostics;
using System.Windows.Controls;
using System.ComponentModel;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;
using AlririoRawInputHook;
using System.Linq;
using System.Media;
using System.Web;
using System.Windows.Interop;
using System.Xml.Linq;
using System.IO.Pipes;
using System.Threading;
using Process = System.Diagnostics.Process;
using Application = System.Windows.Application;
using Window = System.Windows.Window;
using Control = System.Windows.Controls.Control;
using ComboBox = System.Windows.Controls.ComboBox;
using TextBox = System.Windows.Controls.TextBox;
using Label = System.Windows.Controls.Label;
using BelveZa.Alririo_Class;
using System.Speech.Synthesis;
using System.Speech.AudioFormat;

// ----------------------------------------
#endregion
// ----------------------------------------

namespace WelmeTo
{
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        public void SetHotkeyKeyboardUI()
        {
            // The slot's first character is read as the function index, so each entry must hold at
            // least one character and that character must be a digit; an empty entry makes
            // Substring throw and a non-digit makes Convert.ToInt32 throw. For example "2A" yields
            // function 2 and "0" yields function 0.
            int functionTypeIndex1 = Convert.ToInt32(g_hotkey_kb_array[HOTKEY_AIMPOINT_INDEX].Substring(0, 1));
            String hotkeyIndex1 = "";
            // A one-character entry such as "0" or "3" has a function but no key, so the key stays
            // empty and no hotkey is registered for this slot.
            if (g_hotkey_kb_array[HOTKEY_AIMPOINT_INDEX].Length > 1)
            {
                // Only the character at position 1 is taken as the key, so anything after the
                // second character of the stored entry is ignored here. For "2A" the key is "A".
                hotkeyIndex1 = Convert.ToString(g_hotkey_kb_array[HOTKEY_AIMPOINT_INDEX].Substring(1, 1));
                // Registration happens here, before any control is touched, so the user hotkey
                // exists even if the later UI updates raise handlers that change the slot again.
                Add_User_Hotkey(HOTKEY_AIMPOINT_INDEX, functionTypeIndex1, hotkeyIndex1);
            }

            int functionTypeIndex2 = Convert.ToInt32(g_hotkey_kb_array[HOTKEY_SNIPER_INDEX].Substring(0, 1));
            String hotkeyIndex2 = "";
            if (g_hotkey_kb_array[HOTKEY_SNIPER_INDEX].Length > 1)
            {
                hotkeyIndex2 = Convert.ToString(g_hotkey_kb_array[HOTKEY_SNIPER_INDEX].Substring(1, 1));
                Add_User_Hotkey(HOTKEY_SNIPER_INDEX, functionTypeIndex2, hotkeyIndex2);
            }

            int functionTypeIndex3 = Convert.ToInt32(g_hotkey_kb_array[HOTKEY_NIGHTVISION_INDEX].Substring(0, 1));
            String hotkeyIndex3 = "";
            if (g_hotkey_kb_array[HOTKEY_NIGHTVISION_INDEX].Length > 1)
            {
                hotkeyIndex3 = Convert.ToString(g_hotkey_kb_array[HOTKEY_NIGHTVISION_INDEX].Substring(1, 1));
                Add_User_Hotkey(HOTKEY_NIGHTVISION_INDEX, functionTypeIndex3, hotkeyIndex3);
            }

            // Split screen is read the same way as the other three slots; it is the only one whose
            // disabled branch below also clears a second piece of state.
            int functionTypeIndex4 = Convert.ToInt32(g_hotkey_kb_array[HOTKEY_SPLITSCREEN_INDEX].Substring(0, 1));
            String hotkeyIndex4 = "";
            if (g_hotkey_kb_array[HOTKEY_SPLITSCREEN_INDEX].Length > 1)
            {
                hotkeyIndex4 = Convert.ToString(g_hotkey_kb_array[HOTKEY_SPLITSCREEN_INDEX].Substring(1, 1));
                Add_User_Hotkey(HOTKEY_SPLITSCREEN_INDEX, functionTypeIndex4, hotkeyIndex4);
            }

            #region AIMPOINT
            // Each region sets the textbox text before the combobox index. A text change can raise
            // the TextChanged handler, which composes the slot from whatever index the combobox
            // holds at that moment. The following SelectedIndex change can raise SelectionChanged,
            // which recomposes the slot from the new index and the text just written.
            if (functionTypeIndex1 == 0)
            { 
                textbox_AimPoint_hotkey.IsEnabled = false;
                textbox_AimPoint_hotkey.Text = "";
                // With function 0 the combobox is still set to index 0, so a combobox that held
                // another index is moved to the empty item and its SelectionChanged handler can
                // run the disable path.
                AimPoint_combobox.SelectedIndex = functionTypeIndex1;
            }
            else
            {
                textbox_AimPoint_hotkey.IsEnabled = true;
                // The key shown is the single character parsed above, not the whole stored entry.
                textbox_AimPoint_hotkey.Text = hotkeyIndex1;
                AimPoint_combobox.SelectedIndex = functionTypeIndex1;
            }
            #endregion

            #region SNIPER
            if (functionTypeIndex2 == 0)
            {
                textbox_Sniper_hotkey.IsEnabled = false;
                textbox_Sniper_hotkey.Text = "";
                Sniper_combobox.SelectedIndex = functionTypeIndex2;
            }
            else
            {
                textbox_Sniper_hotkey.IsEnabled = true;
                textbox_Sniper_hotkey.Text = hotkeyIndex2;
                Sniper_combobox.SelectedIndex = functionTypeIndex2;
            }
            #endregion

            #region NIGHTVISION
            if (functionTypeIndex3 == 0)
            {
                textbox_NightVision_hotkey.IsEnabled = false;
                textbox_NightVision_hotkey.Text = "";
                NightVision_combobox.SelectedIndex = functionTypeIndex3;
            }
            else
            {
                textbox_NightVision_hotkey.IsEnabled = true;
                textbox_NightVision_hotkey.Text = hotkeyIndex3;
                NightVision_combobox.SelectedIndex = functionTypeIndex3;
            }
            #endregion

            #region SPLITSCREEN
            if (functionTypeIndex4 == 0)
            {
                textbox_SplitScreen_hotkey.IsEnabled = false;
                textbox_SplitScreen_hotkey.Text = "";
                // Only the split screen slot also blanks element 1 of g_hotkey_kb_SplitScreen when
                // no function is chosen; the other three slots have no matching second store here.
                g_hotkey_kb_SplitScreen[1] = "";
                SplitScreen_combobox.SelectedIndex = functionTypeIndex4;
            }
            else
            {
                textbox_SplitScreen_hotkey.IsEnabled = true;
                textbox_SplitScreen_hotkey.Text = hotkeyIndex4;
                SplitScreen_combobox.SelectedIndex = functionTypeIndex4;
            }
            #endregion           
        }

        /// <summary>
        /// Pushes the stored aim point style, colour and offsets into the settings controls. Style
        /// and colour values are matched only from 1 to 6 and from 1 to 4; any other value leaves
        /// those buttons as they were.
        /// </summary>
        public void SetAimPointUI()
        {
            if (g_AimpointStyle == 1)
            {
                radioButton_AimPoint1.IsChecked = true;
            }
            else if (g_AimpointStyle == 2)
            {
                radioButton_AimPoint2.IsChecked = true;
            }
            else if (g_AimpointStyle == 3)
            {
                radioButton_AimPoint3.IsChecked = true;
            }
            else if (g_AimpointStyle == 4)
            {
                radioButton_AimPoint4.IsChecked = true;
            }
            else if (g_AimpointStyle == 5)
            {
                radioButton_AimPoint5.IsChecked = true;
            }
            else if (g_AimpointStyle == 6)
            {
                radioButton_AimPoint6.IsChecked = true;
            }

            // Colour values 1 to 3 select the three fixed colour buttons, and value 4 selects the
            // automatic colour button handled below.
            if (g_AimpointColor == 1)
            {
                Color_Button1.IsChecked = true;
            }
            else if (g_AimpointColor == 2)
            {
                Color_Button2.IsChecked = true;
            }
            else if (g_AimpointColor == 3)
            {
                Color_Button3.IsChecked = true;
            }
            else if (g_AimpointColor == 4)
            {
                // Setting IsChecked to true on a button that is already checked raises no Checked
                // event. So when button 4 is already checked, automatic colour mode is switched on
                // here directly through IsAutoAimPoint and AutoAimPoint_OnOff, since no event
                // would do it.
                if (Color_Button4.IsChecked != true)
                {
                    Color_Button4.IsChecked = true;
                }
                else
                {
                    IsAutoAimPoint = true;
                    AutoAimPoint_OnOff();
                }

            }

            // The horizontal and vertical sliders take the stored offsets as they are;
            // SwitchAimPointSetting turns the same offsets into pixels by multiplying by 20.
            slider_AimPointPositionH.Value = g_AimpointPositionH;

            slider_AimPointPositionV.Value = g_AimpointPositionV;
        }

        /// <summary>
        /// Chooses the overlay's background resource from the style (1 to 6) and colour (1 red, 2
        /// green, 3 white) and then positions the overlay window. The key is built as
        /// AimPoint_{style}_{colour}, with a _Min_ form used in one sniper case. Colour 4 hands
        /// drawing to the automatic colour profile instead. A combination that matches no branch
        /// leaves the current background in place, but the window is still repositioned.
        /// </summary>
        public void SwitchAimPointSetting()
        {
            // The _Min_ resources are used only when the sniper toggle is checked and the sniper
            // ratio is exactly 4. Any other ratio, or an unchecked toggle, uses the normal
            // resources.
            if (Toggle_Sniper.IsChecked == true && CurrSniperRatio == 4)
            {
                if (g_AimpointStyle == 1 && g_AimpointColor == 1)
                {
                    // SetResourceReference looks the key up dynamically, so the grid follows the
                    // resource if it is replaced later; a key that cannot be found leaves the
                    // background unset rather than throwing.
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_1_Red");
                }
                else if (g_AimpointStyle == 1 && g_AimpointColor == 2)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_1_Green");
                }
                else if (g_AimpointStyle == 1 && g_AimpointColor == 3)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_1_White");
                }
                else if (g_AimpointStyle == 2 && g_AimpointColor == 1)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_2_Red");
                }
                else if (g_AimpointStyle == 2 && g_AimpointColor == 2)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_2_Green");
                }
                else if (g_AimpointStyle == 2 && g_AimpointColor == 3)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_2_White");
                }
                else if (g_AimpointStyle == 3 && g_AimpointColor == 1)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_3_Red");
                }
                else if (g_AimpointStyle == 3 && g_AimpointColor == 2)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_3_Green");
                }
                else if (g_AimpointStyle == 3 && g_AimpointColor == 3)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_3_White");
                }
                else if (g_AimpointStyle == 4 && g_AimpointColor == 1)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_4_Red");
                }
                else if (g_AimpointStyle == 4 && g_AimpointColor == 2)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_4_Green");
                }
                else if (g_AimpointStyle == 4 && g_AimpointColor == 3)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_4_White");
                }
                else if (g_AimpointStyle == 5 && g_AimpointColor == 1)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_5_Red");
                }
                else if (g_AimpointStyle == 5 && g_AimpointColor == 2)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_5_Green");
                }
                else if (g_AimpointStyle == 5 && g_AimpointColor == 3)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_5_White");
                }
                else if (g_AimpointStyle == 6 && g_AimpointColor == 1)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_6_Red");
                }
                else if (g_AimpointStyle == 6 && g_AimpointColor == 2)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_6_Green");
                }
                else if (g_AimpointStyle == 6 && g_AimpointColor == 3)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_Min_6_White");
                }
                else if (g_AimpointColor == 4)
                {
                    // Colour 4 reuses the profile last received in DXGI_Event_Callback, so a
                    // change of style or sniper state keeps the automatic colour without waiting
                    // for the next callback.
                    win_AimPoint.SetAimPointAutoColor(CurrAutoColorProfile);
                }
            }
            else
            {
                // The same style and colour table as above, mapped to the full-size resources.
                if (g_AimpointStyle == 1 && g_AimpointColor == 1)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_1_Red");
                }
                else if (g_AimpointStyle == 1 && g_AimpointColor == 2)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_1_Green");
                }
                else if (g_AimpointStyle == 1 && g_AimpointColor == 3)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_1_White");
                }
                else if (g_AimpointStyle == 2 && g_AimpointColor == 1)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_2_Red");
                }
                else if (g_AimpointStyle == 2 && g_AimpointColor == 2)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_2_Green");
                }
                else if (g_AimpointStyle == 2 && g_AimpointColor == 3)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_2_White");
                }
                else if (g_AimpointStyle == 3 && g_AimpointColor == 1)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_3_Red");
                }
                else if (g_AimpointStyle == 3 && g_AimpointColor == 2)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_3_Green");
                }
                else if (g_AimpointStyle == 3 && g_AimpointColor == 3)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_3_White");
                }
                else if (g_AimpointStyle == 4 && g_AimpointColor == 1)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_4_Red");
                }
                else if (g_AimpointStyle == 4 && g_AimpointColor == 2)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_4_Green");
                }
                else if (g_AimpointStyle == 4 && g_AimpointColor == 3)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_4_White");
                }
                else if (g_AimpointStyle == 5 && g_AimpointColor == 1)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_5_Red");
                }
                else if (g_AimpointStyle == 5 && g_AimpointColor == 2)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_5_Green");
                }
                else if (g_AimpointStyle == 5 && g_AimpointColor == 3)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_5_White");
                }
                else if (g_AimpointStyle == 6 && g_AimpointColor == 1)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_6_Red");
                }
                else if (g_AimpointStyle == 6 && g_AimpointColor == 2)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_6_Green");
                }
                else if (g_AimpointStyle == 6 && g_AimpointColor == 3)
                {
                    win_AimPoint.Grid_AimPoint.SetResourceReference(Control.BackgroundProperty, "AimPoint_6_White");
                }
                else if (g_AimpointColor == 4)
                {
                    win_AimPoint.SetAimPointAutoColor(CurrAutoColorProfile);
                }
            }

            // The window is centred on the current screen area in DPI-scaled units and then
            // shifted by 20 units per horizontal step. Example: coordinate X 0, resolution X 1920,
            // DPI factor 1.25, grid width 40 and offset 0 give 0 + 768 - 16 + 0 = 752. An offset
            // of 2 adds 40, which is not divided by the DPI factor.
            win_AimPoint.Left = (Curr_Coordinate.X / PrimaryScreen_DPI)
                + ((float)Curr_Resolution.X / PrimaryScreen_DPI / 2)
                - win_AimPoint.Grid_AimPoint.Width / PrimaryScreen_DPI / 2
                + g_AimpointPositionH * 20;

            // This uses the same centring as Left, but the vertical offset is subtracted. Because
            // Top grows downward, a positive offset moves the aim point up. Example: resolution Y
            // 1080, DPI 1.0, grid height 40 and offset 1 give 540 - 20 - 20 = 500.
            win_AimPoint.Top = (Curr_Coordinate.Y / PrimaryScreen_DPI)
                + ((float)Curr_Resolution.Y / PrimaryScreen_DPI / 2)
                - win_AimPoint.Grid_AimPoint.Height / PrimaryScreen_DPI / 2
                - g_AimpointPositionV * 20;
        }

        // 2020-12-10 AimPoint Auto Color ++
        private void DXGI_Event_Callback(Object sender, EventArgs e)
        {
            // UI Thread to execute
            if (Dispatcher.CheckAccess())
            {
                // The event can arrive on a thread other than the UI thread, so the work runs
                // directly when the dispatcher already has access and is otherwise marshalled. In
                // both paths the event argument is cast to DXGIArgs, so any other argument type
                // throws. The profile is applied only while the overlay exists, is loaded and
                // automatic colour mode is on.
                if ((win_AimPoint != null) &&
                     win_AimPoint.IsLoaded &&
                     IsAutoAimPoint)
                {
                    // The profile is stored before it is applied so that SwitchAimPointSetting can
                    // apply the same profile again when it rebuilds the overlay with colour 4.
                    CurrAutoColorProfile = ((DXGIArgs)e).Color_profile;
                    win_AimPoint.SetAimPointAutoColor(((DXGIArgs)e).Color_profile);
                }
            }
            else
            {
                // Dispatcher.Invoke is synchronous. The raising thread waits until the UI thread
                // has stored and applied the profile, so callbacks are handled one at a time in
                // arrival order.
                Dispatcher.Invoke(new System.Action(() =>
                {
                    if ((win_AimPoint != null) &&
                         win_AimPoint.IsLoaded &&
                         IsAutoAimPoint)
                    {
                        CurrAutoColorProfile = ((DXGIArgs)e).Color_profile;
                        win_AimPoint.SetAimPointAutoColor(((DXGIArgs)e).Color_profile);
                    }
                }
                    ));
            }
        }

        /// <summary>
        /// Starts or stops the automatic colour helper according to IsAutoAimPoint. That flag must
        /// be set before this call, as SetAimPointUI does. Turning the mode on starts the named
        /// pipe server and then launches the helper process; turning it off only stops the process
        /// and leaves the pipe server as it is.
        /// </summary>
        public void AutoAimPoint_OnOff()
        {
            if (IsAutoAimPoint == true)
            {
                // The pipe server is started before the helper process is launched.
                namePiped_DXGI.Start_NamePiped_Server();
                Alririo_LaunchProcess.Eanble_Specific_Process("CAAP\\CAAP.exe", "CAAP", "CAAP");
            }
            else
            {
                // No process name is passed, so which process is stopped is decided entirely
                // inside Disable_Specific_Process.
                Alririo_LaunchProcess.Disable_Specific_Process();
            }
        }
        // 2020-12-10 AimPoint Auto Color --

        #region hotkey setting

        public void hideAllKeyboardWarningLabel()
        {
            // Hides the keyboard warning for each of the four slots, whatever state each slot is
            // in.
            label_kb_AimPoint_warning.Visibility = Visibility.Hidden;
            label_kb_Sniper_warning.Visibility = Visibility.Hidden;
            label_kb_NightVision_warning.Visibility = Visibility.Hidden;
            label_kb_SplitScreen_warning.Visibility = Visibility.Hidden;
        }
        public void hideJoystickWarningLabel()
        {
            // The joystick side has three warning labels; it has none for split screen, matching
            // the three joystick slots written to the registry below.
            label_js_AimPoint_warning.Visibility = Visibility.Hidden;
            label_js_Sniper_warning.Visibility = Visibility.Hidden;
            label_js_NightVision_warning.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Returns true when any other one of the first four rows of g_hotkey_kb_List holds exactly
        /// the pair (hotkey1, hotkey2). The row at functionType is skipped, so a slot never clashes
        /// with itself. Example: with functionType 1 and the pair ("2","A"), a row 3 holding
        /// ("2","A") gives true, while a match only in row 1 gives false.
        /// </summary>
        public bool checkKeyboardHotkeyReg(int functionType, string hotkey1, string hotkey2)
        {
            for (int i = 0; i < 4; i++)
            {
                // String == compares values, so two separately built strings with the same
                // characters count as equal. Both parts must match exactly; a match on the first
                // part alone does not count.
                if (g_hotkey_kb_List[i, 0] == hotkey1)
                {
                    if (g_hotkey_kb_List[i, 1] == hotkey2)
                    {
                        if (i != functionType)  // 排除自己被判重的情況...
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public bool checkJoystickHotkeyReg(int functionType, string hotkey1, string hotkey2)
        {
            for (int i = 0; i < 3; i++)
            {
            }
            // Logs and returns false for every input, so callers never see a joystick clash from
            // this method.
            Console.WriteLine("checkJoystickHotkeyReg ==========>" + false);
            return false;
        }

        public void KeyboardHotkeyChanged()
        {
            // Writes all four keyboard slots for the current model in one call. Every keyboard
            // handler below calls this at its end, so the registry follows each change, including
            // slots that hold only a function digit while their warning is shown.
            AlririoReadWriteRegistry.Alririo_Set_Keyboard_Hotkey_to_Registry(Curr_Model, g_hotkey_kb_array[HOTKEY_AIMPOINT_INDEX],
                                                                                   g_hotkey_kb_array[HOTKEY_SNIPER_INDEX],
                                                                                   g_hotkey_kb_array[HOTKEY_NIGHTVISION_INDEX],
                                                                                   g_hotkey_kb_array[HOTKEY_SPLITSCREEN_INDEX]);
        }

        public void JoystickHotkeyChanged()
        {
            // Writes the three joystick slots for the current model; split screen has no joystick
            // entry.
            AlririoReadWriteRegistry.Alririo_Set_Joystick_Hotkey_to_Registry(Curr_Model, g_hotkey_js_array[HOTKEY_AIMPOINT_INDEX],
                                                                                   g_hotkey_js_array[HOTKEY_SNIPER_INDEX],
                                                                                   g_hotkey_js_array[HOTKEY_NIGHTVISION_INDEX]);
        }
        #endregion

        #region keyboard hotkey changed
        /// <summary>
        /// Keeps the aim point slot, its textbox, its warning and the user hotkey in line with the
        /// combobox. Index 0 clears everything and stores "0". A higher index stores the index
        /// followed by the textbox text, then either warns about an empty key or checks for clashes
        /// and registers the hotkey. Both paths end by saving to the registry.
        /// </summary>
        private void AimPoint_combobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null and SelectedIndex is -1 when nothing is selected. In that case
            // neither branch runs, and only the save at the end happens.
            if ((AimPoint_combobox.SelectedItem != null) && (AimPoint_combobox.SelectedIndex == 0))
            {
                disableHotKeyTextbox(HOTKEY_AIMPOINT_INDEX, textbox_AimPoint_hotkey);
                hideKeyboardWarningMessage(HOTKEY_AIMPOINT_INDEX, label_kb_AimPoint_warning);
                // "0" is the stored form of "no function", which SetHotkeyKeyboardUI reads back as
                // function 0 with no key.
                g_hotkey_kb_array[HOTKEY_AIMPOINT_INDEX] = "0";
                // Clearing the text can raise the TextChanged handler. Because the combobox index
                // is already 0 at this point, that handler only saves to the registry.
                textbox_AimPoint_hotkey.Text = "";
                // All keyboard slots are checked again after this slot is cleared, so a warning
                // that another slot showed because of a clash with this one can be updated.
                checkAllKeyboardHotkey();
                Remove_User_Hotkey(HOTKEY_AIMPOINT_INDEX);
            }
            else if ((AimPoint_combobox.SelectedItem != null) && (AimPoint_combobox.SelectedIndex > 0))
            {
                // The slot is written before the empty-key check, so even a function with no key
                // yet is kept as just its index digit.
                enableHotkeyTextbox(HOTKEY_AIMPOINT_INDEX, textbox_AimPoint_hotkey);

                // if keyboard function selected have modifier key, change g_hotkey_kb_array immediately.
                // due to modifier key cannot enter from textbox.
                String gTypeIndex = Convert.ToString(AimPoint_combobox.SelectedIndex);
                String gHotkey = Convert.ToString(textbox_AimPoint_hotkey.Text);
                // Example: index 3 with text "F" gives "3F", and index 2 with an empty textbox
                // gives "2".
                String gHotkeyFinal = gTypeIndex + gHotkey;
                g_hotkey_kb_array[HOTKEY_AIMPOINT_INDEX] = gHotkeyFinal;

                // check whether if Unique Hotkey
                if (textbox_AimPoint_hotkey.Text == "")
                {
                    // With no key, the slot keeps only its function digit and its user hotkey is
                    // removed, so an earlier key for this slot no longer stays registered.
                    showKeyboardWarningMessage(HOTKEY_AIMPOINT_INDEX, textboCantBeEmpty, label_kb_AimPoint_warning);
                    Remove_User_Hotkey(HOTKEY_AIMPOINT_INDEX);
                }
                else
                {
                    // The clash check runs before registration. Registration happens even when a
                    // clash is found, with the warning label left visible.
                    checkAndSetKeyboardHotkey(HOTKEY_AIMPOINT_INDEX, AimPoint_combobox, textbox_AimPoint_hotkey, label_kb_AimPoint_warning);
                    Add_User_Hotkey(HOTKEY_AIMPOINT_INDEX, AimPoint_combobox.SelectedIndex, textbox_AimPoint_hotkey.Text);
                }
            }
            // This save runs for every path through the handler, including the no-selection case.
            KeyboardHotkeyChanged();
        }

        /// <summary>
        /// This is the sniper version of the aim point handler, with the same steps on the sniper
        /// slot, textbox, warning label and hotkey.
        /// </summary>
        private void Sniper_combobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // empty item selected, disable textbox
            if ((Sniper_combobox.SelectedItem != null) && (Sniper_combobox.SelectedIndex == 0))
            {
                disableHotKeyTextbox(HOTKEY_SNIPER_INDEX, textbox_Sniper_hotkey);
                hideKeyboardWarningMessage(HOTKEY_SNIPER_INDEX, label_kb_Sniper_warning);
                g_hotkey_kb_array[HOTKEY_SNIPER_INDEX] = "0";
                textbox_Sniper_hotkey.Text = "";
                checkAllKeyboardHotkey();
                Remove_User_Hotkey(HOTKEY_SNIPER_INDEX);
            }
            // other function selected, enable textbox
            else if ((Sniper_combobox.SelectedItem != null) && (Sniper_combobox.SelectedIndex > 0))
            {
                enableHotkeyTextbox(HOTKEY_SNIPER_INDEX, textbox_Sniper_hotkey);

                // if keyboard function selected have modifier key, change g_hotkey_kb_array immediately.
                // due to modifier key cannot enter from textbox.
                String gTypeIndex = Convert.ToString(Sniper_combobox.SelectedIndex);
                String gHotkey = Convert.ToString(textbox_Sniper_hotkey.Text);
                String gHotkeyFinal = gTypeIndex + gHotkey;
                g_hotkey_kb_array[HOTKEY_SNIPER_INDEX] = gHotkeyFinal;


                if (textbox_Sniper_hotkey.Text == "")
                {
                    showKeyboardWarningMessage(HOTKEY_SNIPER_INDEX, textboCantBeEmpty, label_kb_Sniper_warning);
                    Remove_User_Hotkey(HOTKEY_SNIPER_INDEX);
                }
                else
                {
                    checkAndSetKeyboardHotkey(HOTKEY_SNIPER_INDEX, Sniper_combobox, textbox_Sniper_hotkey, label_kb_Sniper_warning);
                    Add_User_Hotkey(HOTKEY_SNIPER_INDEX, Sniper_combobox.SelectedIndex, textbox_Sniper_hotkey.Text);
                }
            }
            KeyboardHotkeyChanged();
        }

        /// <summary>
        /// This is the night vision version of the same combobox logic.
        /// </summary>
        private void NightVision_combobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // empty item selected, disable textbox
            if ((NightVision_combobox.SelectedItem != null) && (NightVision_combobox.SelectedIndex == 0))
            {
                disableHotKeyTextbox(HOTKEY_NIGHTVISION_INDEX, textbox_NightVision_hotkey);
                hideKeyboardWarningMessage(HOTKEY_NIGHTVISION_INDEX, label_kb_NightVision_warning);
                g_hotkey_kb_array[HOTKEY_NIGHTVISION_INDEX] = "0";
                textbox_NightVision_hotkey.Text = "";
                checkAllKeyboardHotkey();
                Remove_User_Hotkey(HOTKEY_NIGHTVISION_INDEX);
            }
            // other function selected, enable textbox
            else if ((NightVision_combobox.SelectedItem != null) && (NightVision_combobox.SelectedIndex > 0))
            {
                enableHotkeyTextbox(HOTKEY_NIGHTVISION_INDEX, textbox_NightVision_hotkey);

                // if keyboard function selected have modifier key, change g_hotkey_kb_array immediately.
                // due to modifier key cannot enter from textbox.
                String gTypeIndex = Convert.ToString(NightVision_combobox.SelectedIndex);
                String gHotkey = Convert.ToString(textbox_NightVision_hotkey.Text);
                String gHotkeyFinal = gTypeIndex + gHotkey;
                g_hotkey_kb_array[HOTKEY_NIGHTVISION_INDEX] = gHotkeyFinal;

                if (textbox_NightVision_hotkey.Text == "")
                {
                    showKeyboardWarningMessage(HOTKEY_NIGHTVISION_INDEX, textboCantBeEmpty, label_kb_NightVision_warning);
                    Remove_User_Hotkey(HOTKEY_NIGHTVISION_INDEX);
                }
                else
                {
                    checkAndSetKeyboardHotkey(HOTKEY_NIGHTVISION_INDEX, NightVision_combobox, textbox_NightVision_hotkey, label_kb_NightVision_warning);
                    Add_User_Hotkey(HOTKEY_NIGHTVISION_INDEX, NightVision_combobox.SelectedIndex, textbox_NightVision_hotkey.Text);
                }
            }
            KeyboardHotkeyChanged();
        }

        /// <summary>
        /// This is the split screen version of the same combobox logic.
        /// </summary>
        private void SplitScreen_combobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // empty item selected, disable textbox
            if ((SplitScreen_combobox.SelectedItem != null) && (SplitScreen_combobox.SelectedIndex == 0))
            {
                disableHotKeyTextbox(HOTKEY_SPLITSCREEN_INDEX, textbox_SplitScreen_hotkey);
                hideKeyboardWarningMessage(HOTKEY_SPLITSCREEN_INDEX, label_kb_SplitScreen_warning);
                g_hotkey_kb_array[HOTKEY_SPLITSCREEN_INDEX] = "0";
                textbox_SplitScreen_hotkey.Text = "";
                checkAllKeyboardHotkey();
                Remove_User_Hotkey(HOTKEY_SPLITSCREEN_INDEX);
            }
            // other function selected, enable textbox
            else if ((SplitScreen_combobox.SelectedItem != null) && (SplitScreen_combobox.SelectedIndex > 0))
            {
                enableHotkeyTextbox(HOTKEY_SPLITSCREEN_INDEX, textbox_SplitScreen_hotkey);

                // if keyboard function selected have modifier key, change g_hotkey_kb_array immediately.
                // due to modifier key cannot enter from textbox.
                String gTypeIndex = Convert.ToString(SplitScreen_combobox.SelectedIndex);
                String gHotkey = Convert.ToString(textbox_SplitScreen_hotkey.Text);
                String gHotkeyFinal = gTypeIndex + gHotkey;
                g_hotkey_kb_array[HOTKEY_SPLITSCREEN_INDEX] = gHotkeyFinal;

                if (textbox_SplitScreen_hotkey.Text == "")
                {
                    showKeyboardWarningMessage(HOTKEY_SPLITSCREEN_INDEX, textboCantBeEmpty, label_kb_SplitScreen_warning);
                    Remove_User_Hotkey(HOTKEY_SPLITSCREEN_INDEX);
                }
                else
                {
                    checkAndSetKeyboardHotkey(HOTKEY_SPLITSCREEN_INDEX, SplitScreen_combobox, textbox_SplitScreen_hotkey, label_kb_SplitScreen_warning);
                    Add_User_Hotkey(HOTKEY_SPLITSCREEN_INDEX, SplitScreen_combobox.SelectedIndex, textbox_SplitScreen_hotkey.Text);
                }
            }
            KeyboardHotkeyChanged();
        }

        /// <summary>
        /// Recomposes the aim point slot when the key text changes, but only while a function other
        /// than index 0 is selected. With index 0, only the save at the end runs, which is the path
        /// taken when the combobox handler clears the text.
        /// </summary>
        private void textbox_AimPoint_hotkey_TextChanged(object sender, TextChangedEventArgs e)
        {
            // An empty key while a function is chosen shows the can't-be-empty warning. The slot
            // is still rewritten as just the function digit and the user hotkey is removed.
            if ((AimPoint_combobox.SelectedIndex != 0) && (textbox_AimPoint_hotkey.Text == ""))
            {
                showKeyboardWarningMessage(HOTKEY_AIMPOINT_INDEX, textboCantBeEmpty, label_kb_AimPoint_warning);
                String gTypeIndex = Convert.ToString(AimPoint_combobox.SelectedIndex);
                String gHotkey = Convert.ToString(textbox_AimPoint_hotkey.Text);
                String gHotkeyFinal = gTypeIndex + gHotkey;
                // In this branch the text is empty, so the composed value is only the index, for
                // example "3".
                g_hotkey_kb_array[HOTKEY_AIMPOINT_INDEX] = gHotkeyFinal;
                Remove_User_Hotkey(HOTKEY_AIMPOINT_INDEX);
            }
            else if ((AimPoint_combobox.SelectedIndex != 0) && (textbox_AimPoint_hotkey.Text != ""))
            {
                String gTypeIndex = Convert.ToString(AimPoint_combobox.SelectedIndex);
                String gHotkey = Convert.ToString(textbox_AimPoint_hotkey.Text);
                String gHotkeyFinal = gTypeIndex + gHotkey;
                g_hotkey_kb_array[HOTKEY_AIMPOINT_INDEX] = gHotkeyFinal;
                // The slot is written here and written again inside checkAndSetKeyboardHotkey with
                // the same composed value, so its contents are the same either way.
                checkAndSetKeyboardHotkey(HOTKEY_AIMPOINT_INDEX, AimPoint_combobox, textbox_AimPoint_hotkey, label_kb_AimPoint_warning);
                Add_User_Hotkey(HOTKEY_AIMPOINT_INDEX, AimPoint_combobox.SelectedIndex, textbox_AimPoint_hotkey.Text);
            }
            // Saves the slot after every text change, so each key edit reaches the registry
            // straight away.
            KeyboardHotkeyChanged();
        }

        /// <summary>
        /// This is the sniper version of the key text handler.
        /// </summary>
        private void textbox_Sniper_hotkey_TextChanged(object sender, TextChangedEventArgs e)
        {
            if ((Sniper_combobox.SelectedIndex != 0) && (textbox_Sniper_hotkey.Text == ""))
            {
                showKeyboardWarningMessage(HOTKEY_SNIPER_INDEX, textboCantBeEmpty, label_kb_Sniper_warning);
                String gTypeIndex = Convert.ToString(Sniper_combobox.SelectedIndex);
                String gHotkey = Convert.ToString(textbox_Sniper_hotkey.Text);
                String gHotkeyFinal = gTypeIndex + gHotkey;
                g_hotkey_kb_array[HOTKEY_SNIPER_INDEX] = gHotkeyFinal;
                Remove_User_Hotkey(HOTKEY_SNIPER_INDEX);
            }
            else if ((Sniper_combobox.SelectedIndex != 0) && (textbox_Sniper_hotkey.Text != ""))
            {
                String gTypeIndex = Convert.ToString(Sniper_combobox.SelectedIndex);
                String gHotkey = Convert.ToString(textbox_Sniper_hotkey.Text);
                String gHotkeyFinal = gTypeIndex + gHotkey;
                g_hotkey_kb_array[HOTKEY_SNIPER_INDEX] = gHotkeyFinal;
                // Logs the composed sniper slot before the clash check; the value is the function
                // index followed by the key text.
                Console.WriteLine("textbox_Sniper_hotkey_TextChanged == g_hotkey_kb_array[HOTKEY_SNIPER_INDEX]=" + g_hotkey_kb_array[HOTKEY_SNIPER_INDEX]);
                checkAndSetKeyboardHotkey(HOTKEY_SNIPER_INDEX, Sniper_combobox, textbox_Sniper_hotkey, label_kb_Sniper_warning);
                Add_User_Hotkey(HOTKEY_SNIPER_INDEX, Sniper_combobox.SelectedIndex, textbox_Sniper_hotkey.Text);
            }
            KeyboardHotkeyChanged();
        }

        /// <summary>
        /// This is the night vision version of the key text handler.
        /// </summary>
        private void textbox_NightVision_hotkey_TextChanged(object sender, TextChangedEventArgs e)
        {
            if ((NightVision_combobox.SelectedIndex != 0) && (textbox_NightVision_hotkey.Text == ""))
            {
                showKeyboardWarningMessage(HOTKEY_NIGHTVISION_INDEX, textboCantBeEmpty, label_kb_NightVision_warning);
                String gTypeIndex = Convert.ToString(NightVision_combobox.SelectedIndex);
                String gHotkey = Convert.ToString(textbox_NightVision_hotkey.Text);
                String gHotkeyFinal = gTypeIndex + gHotkey;
                g_hotkey_kb_array[HOTKEY_NIGHTVISION_INDEX] = gHotkeyFinal;
                Remove_User_Hotkey(HOTKEY_NIGHTVISION_INDEX);
            }
            else if ((NightVision_combobox.SelectedIndex != 0) && (textbox_NightVision_hotkey.Text != ""))
            {
                String gTypeIndex = Convert.ToString(NightVision_combobox.SelectedIndex);
                String gHotkey = Convert.ToString(textbox_NightVision_hotkey.Text);
                String gHotkeyFinal = gTypeIndex + gHotkey;
                g_hotkey_kb_array[HOTKEY_NIGHTVISION_INDEX] = gHotkeyFinal;
                checkAndSetKeyboardHotkey(HOTKEY_NIGHTVISION_INDEX, NightVision_combobox, textbox_NightVision_hotkey, label_kb_NightVision_warning);
                Add_User_Hotkey(HOTKEY_NIGHTVISION_INDEX, NightVision_combobox.SelectedIndex, textbox_NightVision_hotkey.Text);
            }
            KeyboardHotkeyChanged();
        }

        /// <summary>
        /// This is the split screen version of the key text handler.
        /// </summary>
        private void textbox_SplitScreen_hotkey_TextChanged(object sender, TextChangedEventArgs e)
        {
            if ((SplitScreen_combobox.SelectedIndex != 0) && (textbox_SplitScreen_hotkey.Text == ""))
            {
                showKeyboardWarningMessage(HOTKEY_SPLITSCREEN_INDEX, textboCantBeEmpty, label_kb_SplitScreen_warning);
                String gTypeIndex = Convert.ToString(SplitScreen_combobox.SelectedIndex);
                String gHotkey = Convert.ToString(textbox_SplitScreen_hotkey.Text);
                String gHotkeyFinal = gTypeIndex + gHotkey;
                g_hotkey_kb_array[HOTKEY_SPLITSCREEN_INDEX] = gHotkeyFinal;
                Remove_User_Hotkey(HOTKEY_SPLITSCREEN_INDEX);
            }
            else if ((SplitScreen_combobox.SelectedIndex != 0) && (textbox_SplitScreen_hotkey.Text != ""))
            {
                String gTypeIndex = Convert.ToString(SplitScreen_combobox.SelectedIndex);
                String gHotkey = Convert.ToString(textbox_SplitScreen_hotkey.Text);
                String gHotkeyFinal = gTypeIndex + gHotkey;
                g_hotkey_kb_array[HOTKEY_SPLITSCREEN_INDEX] = gHotkeyFinal;
                checkAndSetKeyboardHotkey(HOTKEY_SPLITSCREEN_INDEX, SplitScreen_combobox, textbox_SplitScreen_hotkey, label_kb_SplitScreen_warning);
                Add_User_Hotkey(HOTKEY_SPLITSCREEN_INDEX, SplitScreen_combobox.SelectedIndex, textbox_SplitScreen_hotkey.Text);
            }

            KeyboardHotkeyChanged();
        }

        /// <summary>
        /// Builds the slot value from the combobox index and the textbox text, stores it, and
        /// compares it with every other keyboard slot. A clash shows the repeated-hotkey warning;
        /// no clash hides the warning. The method always finishes with checkAllKeyboardHotkey so
        /// that the other slots are checked again.
        /// </summary>
        public void checkAndSetKeyboardHotkey(int keyboardHotkeyType, ComboBox combobox, TextBox textbox, Label warningLabel)
        {
            String typeIndex = Convert.ToString(combobox.SelectedIndex);
            String hotkey = Convert.ToString(textbox.Text);

            // check typeIndex + hotkey
            String newHotkey = typeIndex + hotkey;
            // i follows the position inside the foreach so that the slot being set can be skipped.
            int i = 0;
            bool isReg = false;
            foreach (var regItem in g_hotkey_kb_array)
            {
                if (i != keyboardHotkeyType)
                {
                    // The test is a substring test, not equality. A slot holding "2" counts as
                    // part of "2A", and so does a slot holding "2A". A slot holding "3A" does not.
                    if (newHotkey.Contains(regItem))
                    {
                        // On a clash the new value is still stored, so the slot keeps what the
                        // user chose and only the warning marks it. Several clashes just repeat
                        // the same write and warning.
                        g_hotkey_kb_array[keyboardHotkeyType] = newHotkey;
                        showKeyboardWarningMessage(keyboardHotkeyType, repeatedHotkeySetting, warningLabel);
                        isReg = true;
                    }
                }
                i += 1;
            }
            // isReg stays false only when no other slot's value is found inside the new value;
            // only then is the warning for this slot hidden.
            if (!isReg)
            {
                g_hotkey_kb_array[keyboardHotkeyType] = newHotkey;
                hideKeyboardWarningMessage(keyboardHotkeyType, warningLabel);
            }

            // The other slots are checked again even when this slot has no clash, because the
            // value stored here may have changed whether they clash.
            checkAllKeyboardHotkey();
        }

        /// <summary>
        /// This is the joystick form of the keyboard check. There is no key text, so the slot value
        /// is just the combobox index, and it is compared with every other joystick slot. The rest
        /// works as on the keyboard side: the value is always stored, the warning is shown or
        /// hidden, and all joystick slots are checked again at the end.
        /// </summary>
        public void checkAndSetJoystickHotkey(int joystickHotkeyType, ComboBox combobox, Label warningLabel)
        {
            String typeIndex = Convert.ToString(combobox.SelectedIndex);


            // Example: index 2 gives "2". Another slot holding "2" clashes, while one holding "12"
            // does not, because "2" does not contain "12".
            String newHotkey = typeIndex;
            int i = 0;
            bool isReg = false;
            foreach (var regItem in g_hotkey_js_array)
            {
                if (i != joystickHotkeyType)
                {
                    // The same substring test as on the keyboard side, applied to the index-only
                    // values.
                    if (newHotkey.Contains(regItem))
                    {
                        g_hotkey_js_array[joystickHotkeyType] = newHotkey;
                        showJoystickWarningMessage(joystickHotkeyType, repeatedHotkeySetting, warningLabel);
                        isReg = true;
                    }
                }
                i += 1;
            }
            if (!isReg)
            {
                g_hotkey_js_array[joystickHotkeyType] = newHotkey;
                hideJoystickWarningMessage(joystickHotkeyType, warningLabel);
            }

            // All joystick slots are checked again after this one is stored, matching the keyboard
            // version.
            checkAllJoystickHotkey();
        }
        #endregion
    }
}
