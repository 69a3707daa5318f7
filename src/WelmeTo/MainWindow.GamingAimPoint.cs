/*
 * Connects the window's hotkey, aim-point overlay and sniper magnifier controls to shared g_
 * fields and to registry storage through AlririoReadWriteRegistry. Each on/off handler first
 * awaits a Task.Run read that fills the g_ fields from the registry, or from defaults when nothing
 * is stored. It then updates the UI and the overlay windows on the dispatcher thread, and finally
 * writes the on/off flag back. Sliders, radio buttons and combo boxes change one g_ field, redraw
 * the overlay through SwitchAimPointSetting and scaleAimPointSize, and persist every setting of
 * that group. Hotkey_Callback compares key presses against the Alririo_KB_Hotkey arrays and flips
 * the same toggles the user clicks.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Security.Principal;
using System.Linq;
using BelveZa.Page;
using WelmeTo;
using BelveZa.Alririo_Class;
using AlririoKBRawInputHook;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using System.Windows.Navigation;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Speech;
using System.Windows.Interop;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading.Tasks;
using TextBox = System.Windows.Controls.TextBox;
using Button = System.Windows.Controls.Button;
using Label = System.Windows.Controls.Label;
using Slider = System.Windows.Controls.Slider;
using MessageBox = System.Windows.MessageBox;
using Point = System.Drawing.Point;
using Color = System.Windows.Media.Color;
using Rectangle = System.Windows.Shapes.Rectangle;
using Clipboard = System.Windows.Clipboard;
using Application = System.Windows.Application;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using ProcessStartInfo = System.Diagnostics.ProcessStartInfo;
using Screen = System.Windows.Forms.Screen;
using DictionaryEntry = System.Collections.DictionaryEntry;



namespace WelmeTo
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : System.Windows.Window, INotifyPropertyChanged
    {
        #region hotkey settings

        /// <summary>
        /// Clears one hotkey slot by setting both the modifier and the user key at the same index
        /// to Keys.None. This keeps the two arrays in step, because Hotkey_Callback matches a press
        /// only when both entries at an index agree.
        /// </summary>
        private void Remove_User_Hotkey(int KeyboardHotkeyType)
        {
            Alririo_KB_Hotkey.KeyboardHotkey_Modifer[KeyboardHotkeyType] = System.Windows.Forms.Keys.None;
            Alririo_KB_Hotkey.KeyboardHotkey_User[KeyboardHotkeyType] = System.Windows.Forms.Keys.None;
        }
        /// <summary>
        /// Does nothing unless the keyboard hotkey toggle is on. e must be a HotkeyArgs; for any
        /// other type the as casts give null and the member reads throw. Each matching slot flips
        /// its toggle and sets IsKeyEvent_Handled to mark the key as consumed. Aim point, sniper
        /// and split screen are tested independently. Night vision is an else-if on the sniper
        /// test, so it is checked only when the sniper combination did not match.
        /// </summary>
        private void Hotkey_Callback(object sender, EventArgs e) //hotkey function for  aimpoint/sniper/night vision/screen split (modifier key: ctrl/alt/win/shift)
        {
            if (Toggle_Keyboard_Hotkey.IsChecked == true)
            {
                //aimpoint
                if ((e as HotkeyArgs).modifier_key == Alririo_KB_Hotkey.KeyboardHotkey_Modifer[HOTKEY_AIMPOINT_INDEX] &&
                   (e as HotkeyArgs).user_key == Alririo_KB_Hotkey.KeyboardHotkey_User[HOTKEY_AIMPOINT_INDEX])
                {
                    // Changing IsChecked raises the toggle's Checked or Unchecked event, so
                    // whatever runs on a mouse click also runs for the hotkey.
                    Toggle_AimPoint.IsChecked = !Toggle_AimPoint.IsChecked;
                    (e as HotkeyArgs).IsKeyEvent_Handled = true;
                }

                //sniper
                if ((e as HotkeyArgs).modifier_key == Alririo_KB_Hotkey.KeyboardHotkey_Modifer[HOTKEY_SNIPER_INDEX] &&
                    (e as HotkeyArgs).user_key == Alririo_KB_Hotkey.KeyboardHotkey_User[HOTKEY_SNIPER_INDEX])
                {
                    Toggle_Sniper.IsChecked = !Toggle_Sniper.IsChecked;
                    (e as HotkeyArgs).IsKeyEvent_Handled = true;
                }

                //night vision
                else if ((e as HotkeyArgs).modifier_key == Alririo_KB_Hotkey.KeyboardHotkey_Modifer[HOTKEY_NIGHTVISION_INDEX] &&
                         (e as HotkeyArgs).user_key == Alririo_KB_Hotkey.KeyboardHotkey_User[HOTKEY_NIGHTVISION_INDEX])
                {
                    // Night vision can be flipped only while sniper mode is on; otherwise the
                    // hotkey switches sniper mode on instead.
                    if (Toggle_Sniper.IsChecked == true)
                    {  //only for sniper mode
                        Toggle_NightVision.IsChecked = !Toggle_NightVision.IsChecked;
                    }
                    else
                    {
                        //if sniper mode is off, then turn on sniper mode
                        AlririoReadWriteRegistry.AlririoSetGameSniper_NightVision_to_Registry(Curr_Model, true);
                        // The registry write comes before the sniper toggle is set, so a registry
                        // read such as Task_Read_Sniper_from_Reg, which the sniper Checked path
                        // performs, already sees night vision as on.
                        Toggle_Sniper.IsChecked = true;
                    }
                    (e as HotkeyArgs).IsKeyEvent_Handled = true;
                }

                //screen split
                if ((e as HotkeyArgs).modifier_key == Alririo_KB_Hotkey.KeyboardHotkey_Modifer[HOTKEY_SPLITSCREEN_INDEX] &&
                    (e as HotkeyArgs).user_key == Alririo_KB_Hotkey.KeyboardHotkey_User[HOTKEY_SPLITSCREEN_INDEX])
                {
                    Toggle_ScreenSplit.IsChecked = !Toggle_ScreenSplit.IsChecked;
                    (e as HotkeyArgs).IsKeyEvent_Handled = true;
                }
            }
        }
        /// <summary>
        /// Reloads the stored keyboard hotkeys on the thread pool, then enables the settings panel
        /// at full opacity and fills it. After the await the code usually resumes on the UI thread,
        /// which CheckAccess confirms; the Invoke branch covers the case where it does not. The
        /// enabled flag is persisted last.
        /// </summary>
        private async void toggle_HotkeyKeyboard_Checked(object sender, RoutedEventArgs e) //toggle button hotkey keyboard
        {
            await Task_Read_HotkeyKeyBoard_from_Reg();

            if (this.Dispatcher.CheckAccess() == true)
            {
                ScollView_Setting.Opacity = 1;
                ScollView_Setting.IsEnabled = true;
                SetHotkeyKeyboardUI();
            }
            else
            {
                this.Dispatcher.Invoke(new System.Action(() =>
                {
                    ScollView_Setting.Opacity = 1;
                    ScollView_Setting.IsEnabled = true;
                    SetHotkeyKeyboardUI();
                }));
            }

            AlririoReadWriteRegistry.Alririo_Set_IsHotkeyKeyboard_to_Registry(true);
        }

        /// <summary>
        /// Mirrors the Checked handler but dims the panel to opacity 0.3 and disables it. It still
        /// reloads and redisplays the stored keys, so the greyed-out panel shows the saved values,
        /// and it persists false.
        /// </summary>
        private async void toggle_HotkeyKeyboard_Unchecked(object sender, RoutedEventArgs e) //toggle button hotkey keyboard
        {
            await Task_Read_HotkeyKeyBoard_from_Reg();

            if (this.Dispatcher.CheckAccess() == true)
            {
                ScollView_Setting.Opacity = 0.3;
                ScollView_Setting.IsEnabled = false;
                SetHotkeyKeyboardUI();
            }
            else
            {
                this.Dispatcher.Invoke(new System.Action(() =>
                {
                    ScollView_Setting.Opacity = 0.3;
                    ScollView_Setting.IsEnabled = false;
                    SetHotkeyKeyboardUI();
                }));
            }

            AlririoReadWriteRegistry.Alririo_Set_IsHotkeyKeyboard_to_Registry(false);
        }

        /// <summary>
        /// Joystick version of the keyboard Checked handler. It reads the three joystick slots,
        /// enables and fills the joystick panel, then stores the enabled flag.
        /// </summary>
        private async void toggle_HotkeyJoystick_Checked(object sender, RoutedEventArgs e) //toggle button hotkey joystick
        {
            await Task_Read_HotkeyJoystick_from_Reg();

            if (this.Dispatcher.CheckAccess() == true)
            {
                ScollView_Joystick_Setting.Opacity = 1;
                ScollView_Joystick_Setting.IsEnabled = true;
                SetHotkeyJoystickUI();
            }
            else
            {
                this.Dispatcher.Invoke(new System.Action(() =>
                {
                    ScollView_Joystick_Setting.Opacity = 1;
                    ScollView_Joystick_Setting.IsEnabled = true;
                    SetHotkeyJoystickUI();
                }));
            }

            AlririoReadWriteRegistry.Alririo_Set_IsHotkeyJoystick_to_Registry(true);
        }

        /// <summary>
        /// Dims and disables the joystick panel after refreshing its values from the registry, then
        /// stores false.
        /// </summary>
        private async void toggle_HotkeyJoystick_Unchecked(object sender, RoutedEventArgs e) //toggle button hotkey joystick
        {
            await Task_Read_HotkeyJoystick_from_Reg();

            if (this.Dispatcher.CheckAccess() == true)
            {
                ScollView_Joystick_Setting.Opacity = 0.3;
                ScollView_Joystick_Setting.IsEnabled = false;
                SetHotkeyJoystickUI();
            }
            else
            {
                this.Dispatcher.Invoke(new System.Action(() =>
                {
                    ScollView_Joystick_Setting.Opacity = 0.3;
                    ScollView_Joystick_Setting.IsEnabled = false;
                    SetHotkeyJoystickUI();
                }));
            }

            AlririoReadWriteRegistry.Alririo_Set_IsHotkeyJoystick_to_Registry(false);
        }
        #endregion

        #region Gaming Aimpoint
        /// <summary>
        /// Builds a new overlay window from the current sniper state, sniper ratio and auto-colour
        /// profile, then centres it on the active screen. Every pixel value is divided by the
        /// primary DPI factor, and each slider step moves the overlay 20 units. Example with origin
        /// 0, width 1920, factor 1, grid width 100 and H = 2: Left = 0 + 960 - 50 + 40 = 950. Top
        /// subtracts V*20, so a positive V moves the overlay up.
        /// </summary>
        public void OpenAimPointWindow()
        {
            win_AimPoint = new AimPoint_Icon_Window(Toggle_Sniper.IsChecked, CurrSniperRatio, CurrAutoColorProfile);
            win_AimPoint.current_dpi = Curr_DPI;
            float primaryDpi = Alririo_GetDPI.GetPrimaryScreenDPI();
            win_AimPoint.Left = Curr_Coordinate.X / primaryDpi + Curr_Resolution.X / primaryDpi / 2f - win_AimPoint.Grid_AimPoint.Width / primaryDpi / 2d + g_AimpointPositionH * 20;
            win_AimPoint.Top = Curr_Coordinate.Y / primaryDpi + Curr_Resolution.Y / primaryDpi / 2 - win_AimPoint.Grid_AimPoint.Height / primaryDpi / 2d - g_AimpointPositionV * 20;
            win_AimPoint.Topmost = true;
            win_AimPoint.ShowInTaskbar = false;
            // A freshly constructed window is not loaded yet, so Show runs for the new instance.
            if (!win_AimPoint.IsLoaded)
                win_AimPoint.Show(); 
            
        }
        /// <summary>
        /// Skipped when no overlay exists or it is not loaded, so calling it before any open is
        /// harmless.
        /// </summary>
        public void CloseAimPointWindow()
        {
            if (win_AimPoint != null && win_AimPoint.IsLoaded)
                win_AimPoint.Close(); 
        }
        /// <summary>
        /// Runs on the thread pool and fills the four entries of g_hotkey_kb_array from
        /// AlririoReadWriteRegistry.KeyboardHotkeys. When the registry call reports no stored key,
        /// all four entries become "0". Callers await the task before reading the array, because it
        /// is written from the background thread.
        /// </summary>
        private Task Task_Read_HotkeyKeyBoard_from_Reg() //Read hotkey from registry
        {
            return Task.Run(() =>
            {
                // The return value only says whether stored hotkeys exist; the values themselves
                // are then read from KeyboardHotkeys.
                bool isKeyboardHotkeysKeyExist = AlririoReadWriteRegistry.Alririo_Get_Keyboard_Hotkey_from_Registry(Curr_Model);

                string stringRead_0 = "0";
                string stringRead_1 = "0";
                string stringRead_2 = "0";
                string stringRead_3 = "0";

                if (isKeyboardHotkeysKeyExist)
                {
                    stringRead_0 = AlririoReadWriteRegistry.KeyboardHotkeys[0];
                    stringRead_1 = AlririoReadWriteRegistry.KeyboardHotkeys[1];
                    stringRead_2 = AlririoReadWriteRegistry.KeyboardHotkeys[2];
                    stringRead_3 = AlririoReadWriteRegistry.KeyboardHotkeys[3];
                    g_hotkey_kb_array[0] = stringRead_0;
                    g_hotkey_kb_array[1] = stringRead_1;
                    g_hotkey_kb_array[2] = stringRead_2;
                    g_hotkey_kb_array[3] = stringRead_3;
                }
                else
                {
                    //write default setting
                    g_hotkey_kb_array[0] = stringRead_0;
                    g_hotkey_kb_array[1] = stringRead_1;
                    g_hotkey_kb_array[2] = stringRead_2;
                    g_hotkey_kb_array[3] = stringRead_3;
                }

                // Console trace of the loaded slots, for example "g_hotkey_kb_array[0]0" when
                // defaults were used.
                Console.WriteLine("g_hotkey_kb_array[0]" + g_hotkey_kb_array[0]);
                Console.WriteLine("g_hotkey_kb_array[1]" + g_hotkey_kb_array[1]);
                Console.WriteLine("g_hotkey_kb_array[2]" + g_hotkey_kb_array[2]);
                Console.WriteLine("g_hotkey_kb_array[3]" + g_hotkey_kb_array[3]);
            });
        }

        /// <summary>
        /// Same pattern for the three joystick slots. SetHotkeyJoystickUI later parses these
        /// strings into combo-box indexes, so the default "0" selects the first item in each list.
        /// </summary>
        private Task Task_Read_HotkeyJoystick_from_Reg() //Read hotkey from registry
        {
            return Task.Run(() =>
            {
                bool isJoystickHotkeysKeyExist = AlririoReadWriteRegistry.Alririo_Get_Joystick_Hotkey_from_Registry(Curr_Model);

                string stringRead_0 = "0";
                string stringRead_1 = "0";
                string stringRead_2 = "0";

                if (isJoystickHotkeysKeyExist)
                {
                    stringRead_0 = AlririoReadWriteRegistry.JoystickHotkeys[0];
                    stringRead_1 = AlririoReadWriteRegistry.JoystickHotkeys[1];
                    stringRead_2 = AlririoReadWriteRegistry.JoystickHotkeys[2];
                    g_hotkey_js_array[0] = stringRead_0;
                    g_hotkey_js_array[1] = stringRead_1;
                    g_hotkey_js_array[2] = stringRead_2;
                }
                else
                {
                    //write default setting
                    g_hotkey_js_array[0] = stringRead_0;
                    g_hotkey_js_array[1] = stringRead_1;
                    g_hotkey_js_array[2] = stringRead_2;
                }
            });
        }
        /// <summary>
        /// Loads aim-point style, colour and position into the g_ fields. The defaults are style 1,
        /// colour 1 and offsets 0, which OpenAimPointWindow places at the exact screen centre.
        /// </summary>
        private Task Task_Read_AimPoint_from_Reg()
        {

            return Task.Run(() =>
            {
                if (AlririoReadWriteRegistry.AlririoGetGameAimPoint_from_Registry(Curr_Model))
                {
                    g_AimpointStyle = AlririoReadWriteRegistry.GameAdvanceSetting_AimPointStyle;
                    g_AimpointColor = AlririoReadWriteRegistry.GameAdvanceSetting_AimPointColor;
                    g_AimpointPositionH = AlririoReadWriteRegistry.GameAdvanceSetting_AimPointPositionH;
                    g_AimpointPositionV = AlririoReadWriteRegistry.GameAdvanceSetting_AimPointPositionV;
                }
                else
                {
                    g_AimpointStyle = 1;
                    g_AimpointColor = 1;
                    g_AimpointPositionH = 0;
                    g_AimpointPositionV = 0;
                }
            });
        }

        /// <summary>
        /// Loads sniper size index, scale index and night vision. The defaults 0, 0 and false make
        /// showSniperWindow use size 7 and ratio 1.5 with night vision off.
        /// </summary>
        private Task Task_Read_Sniper_from_Reg()
        {
            return Task.Run(() =>
            {
                if (AlririoReadWriteRegistry.AlririoGetGameSniper_from_Registry(Curr_Model))
                {
                    g_SniperSize = AlririoReadWriteRegistry.GameAdvanceSetting_SniperSize;
                    g_SniperScale = AlririoReadWriteRegistry.GameAdvanceSetting_SniperRatio;
                    g_IsNightVision = AlririoReadWriteRegistry.GameAdvanceSetting_IsNightVision;
                }
                else
                {
                    g_SniperSize = 0;
                    g_SniperScale = 0;
                    g_IsNightVision = false;
                }
            });
        }
        /// <summary>
        /// The label shows the raw slider value. The stored value comes from Convert.ToInt32, which
        /// rounds halves to even: 2.5 becomes 2 and 3.5 becomes 4. After redrawing, and rescaling
        /// in sniper mode, all four aim-point values are written back, so the registry always holds
        /// a complete set.
        /// </summary>
        private void slider_AimPointPositionH_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {   
            label_AimPointPositionH_Value.Content = slider_AimPointPositionH.Value;
            g_AimpointPositionH=Convert.ToInt32(slider_AimPointPositionH.Value);
            SwitchAimPointSetting();

            if (Toggle_Sniper.IsChecked == true)
                scaleAimPointSize();

            AlririoReadWriteRegistry.AlririoSetGameAimPoint_to_Registry(Curr_Model, g_AimpointStyle, g_AimpointColor, g_AimpointPositionH, g_AimpointPositionV);
        }

        /// <summary>
        /// Vertical counterpart. Because Top subtracts V*20, raising this slider moves the overlay
        /// upward.
        /// </summary>
        private void slider_AimPointPositionV_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            label_AimPointPositionV_Value.Content = slider_AimPointPositionV.Value;
            g_AimpointPositionV = Convert.ToInt32(slider_AimPointPositionV.Value);
            SwitchAimPointSetting();
            if (Toggle_Sniper.IsChecked == true)
                scaleAimPointSize();

            AlririoReadWriteRegistry.AlririoSetGameAimPoint_to_Registry(Curr_Model, g_AimpointStyle, g_AimpointColor, g_AimpointPositionH, g_AimpointPositionV);
        }

        /// <summary>
        /// Reloads the stored aim-point settings, then opens the overlay before SetAimPointUI and
        /// scaleAimPointSize run, since scaleAimPointSize dereferences win_AimPoint. The panel is
        /// enabled, the overlay is shrunk to the sniper ratio if sniper mode is on, and the on flag
        /// is persisted.
        /// </summary>
        private async void checkBox_AimPoint_Checked(object sender, RoutedEventArgs e)
        {
            await Task_Read_AimPoint_from_Reg();

            if (this.Dispatcher.CheckAccess() == true)
            {
                OpenAimPointWindow();
                SetAimPointUI();
                Grid_AimPoint.Opacity = 1;
                Grid_AimPoint.IsEnabled = true;

                if (Toggle_Sniper.IsChecked == true)
                    scaleAimPointSize();
            }
            else
            {
                this.Dispatcher.Invoke(new System.Action(() =>
                {
                    OpenAimPointWindow();
                    SetAimPointUI();
                    Grid_AimPoint.Opacity = 1;
                    Grid_AimPoint.IsEnabled = true;

                    if (Toggle_Sniper.IsChecked == true)
                        scaleAimPointSize();
                }));
            }

            AlririoReadWriteRegistry.Alririo_Set_IsGameAimPoint_to_Registry(Curr_Model, true);
        }
        /// <summary>
        /// Closes the overlay and dims the panel. When the automatic colour mode was selected
        /// through Color_Button4, Alririo_LaunchProcess.Disable_Specific_Process is also called.
        /// The off flag is persisted last.
        /// </summary>
        private async void checkBox_AimPoint_Unchecked(object sender, RoutedEventArgs e)
        {
            await Task_Read_AimPoint_from_Reg();

            if (this.Dispatcher.CheckAccess() == true)
            {
                CloseAimPointWindow();
                Grid_AimPoint.Opacity = 0.3;
                Grid_AimPoint.IsEnabled = false;

                if (IsAutoAimPoint)
                    Alririo_LaunchProcess.Disable_Specific_Process();

            }
            else
            {
                this.Dispatcher.Invoke(new System.Action(() =>
                {
                    CloseAimPointWindow();
                    Grid_AimPoint.Opacity = 0.3;
                    Grid_AimPoint.IsEnabled = false;

                    if (IsAutoAimPoint)
                        Alririo_LaunchProcess.Disable_Specific_Process();

                }));
            }

            AlririoReadWriteRegistry.Alririo_Set_IsGameAimPoint_to_Registry(Curr_Model, false);
        }

        /// <summary>
        /// Reloads the sniper settings, enables the panel and builds the magnifier before
        /// SetSniperUI runs. SetSniperUI may change the night vision toggle, whose handlers call
        /// into GameSniper. When the aim point is on, its style is refreshed and it is rescaled to
        /// the CurrSniperRatio that showSniperWindow just computed.
        /// </summary>
        private async void checkBox_Sniper_Checked(object sender, RoutedEventArgs e)
        {
            await Task_Read_Sniper_from_Reg();

            if (this.Dispatcher.CheckAccess() == true)
            {
                Grid_SniperMode.Opacity = 1;
                Grid_SniperMode.IsEnabled = true;
                showSniperWindow();
                SetSniperUI();

                if (Toggle_AimPoint.IsChecked == true)
                {
                    SwitchAimPointSetting();
                    scaleAimPointSize();
                }
            }
            else
            {
                this.Dispatcher.Invoke(new System.Action(() =>
                {
                    Grid_SniperMode.Opacity = 1;
                    Grid_SniperMode.IsEnabled = true;
                    showSniperWindow();
                    SetSniperUI();

                    if (Toggle_AimPoint.IsChecked == true)
                    {
                        SwitchAimPointSetting();
                        scaleAimPointSize();
                    }
                }));
            }

            AlririoReadWriteRegistry.Alririo_Set_IsGameSniper_to_Registry(Curr_Model, true);
        }
        /// <summary>
        /// Closes the magnifier form if one exists. With the sniper toggle now off,
        /// scaleAimPointSize takes its full-size branch and restores the overlay to normal size.
        /// </summary>
        private async void checkBox_Sniper_Unchecked(object sender, RoutedEventArgs e)
        {
            await Task_Read_Sniper_from_Reg();

            if (this.Dispatcher.CheckAccess() == true)
            {
                Grid_SniperMode.Opacity = 0.3;
                Grid_SniperMode.IsEnabled = false;
                if (Form_Sniper != null)
                    Form_Sniper.Close();

                if (Toggle_AimPoint.IsChecked == true)
                {
                    SwitchAimPointSetting();
                    scaleAimPointSize();
                }
            }
            else
            {
                this.Dispatcher.Invoke(new System.Action(() =>
                {
                    Grid_SniperMode.Opacity = 0.3;
                    Grid_SniperMode.IsEnabled = false;
                    if (Form_Sniper != null)
                        Form_Sniper.Close();

                    if (Toggle_AimPoint.IsChecked == true)
                    {
                        SwitchAimPointSetting();
                        scaleAimPointSize();
                    }
                }));
            }

            AlririoReadWriteRegistry.Alririo_Set_IsGameSniper_to_Registry(Curr_Model, false);
        }

        /// <summary>
        /// Resizes and re-centres the overlay for the current mode. In sniper mode with a ratio
        /// other than 4, the viewbox is the grid size divided by DPI and the ratio, then truncated.
        /// Example: grid 120, factor 1, ratio 1.5 gives 80; ratio 2 gives 60, and Left = centre -
        /// 30 + H*20. A ratio of 4, or sniper mode off, keeps the full grid size divided by DPI.
        /// win_AimPoint must already exist. The guard tests IsEnabled on the aim-point toggle, not
        /// IsChecked.
        /// </summary>
        public void scaleAimPointSize()
        {
            if (Toggle_AimPoint.IsEnabled && Toggle_Sniper.IsChecked == true)
            {
                if (CurrSniperRatio != 4f)
                {
                    win_AimPoint.viewbox.Width = (int)(win_AimPoint.Grid_AimPoint.Width / PrimaryScreen_DPI / CurrSniperRatio);
                    win_AimPoint.viewbox.Height = (int)(win_AimPoint.Grid_AimPoint.Height / PrimaryScreen_DPI / CurrSniperRatio);
                    win_AimPoint.Left = Curr_Coordinate.X / PrimaryScreen_DPI + Curr_Resolution.X / PrimaryScreen_DPI / 2 - (int)win_AimPoint.viewbox.Width / 2 + g_AimpointPositionH * 20;
                    win_AimPoint.Top = Curr_Coordinate.Y / PrimaryScreen_DPI + Curr_Resolution.Y / PrimaryScreen_DPI / 2 - (int)win_AimPoint.viewbox.Height / 2 - g_AimpointPositionV * 20;
                }
                else
                {
                    win_AimPoint.viewbox.Width = win_AimPoint.Grid_AimPoint.Width / PrimaryScreen_DPI;
                    win_AimPoint.viewbox.Height = win_AimPoint.Grid_AimPoint.Height / PrimaryScreen_DPI;
                    win_AimPoint.Left = Curr_Coordinate.X / PrimaryScreen_DPI + Curr_Resolution.X / PrimaryScreen_DPI / 2 - win_AimPoint.viewbox.Width / 2 + g_AimpointPositionH * 20;
                    win_AimPoint.Top = Curr_Coordinate.Y / PrimaryScreen_DPI + Curr_Resolution.Y / PrimaryScreen_DPI / 2 - win_AimPoint.viewbox.Width / 2 - g_AimpointPositionV * 20;
                }
            }
            else if (Toggle_AimPoint.IsEnabled && Toggle_Sniper.IsChecked == false)
            {
                win_AimPoint.viewbox.Width = win_AimPoint.Grid_AimPoint.Width / PrimaryScreen_DPI;
                win_AimPoint.viewbox.Height = win_AimPoint.Grid_AimPoint.Height / PrimaryScreen_DPI;
                win_AimPoint.Left = Curr_Coordinate.X / PrimaryScreen_DPI + Curr_Resolution.X / PrimaryScreen_DPI / 2 - win_AimPoint.viewbox.Width / 2 + g_AimpointPositionH * 20;
                win_AimPoint.Top = Curr_Coordinate.Y / PrimaryScreen_DPI + Curr_Resolution.Y / PrimaryScreen_DPI / 2 - win_AimPoint.viewbox.Height / 2 - g_AimpointPositionV * 20;
            }
        }


        #endregion

        #region Gaming sniper
        /// <summary>
        /// Copies the loaded sniper indexes and night vision flag into the controls. Setting these
        /// raises the controls' change events when the value differs.
        /// </summary>
        public void SetSniperUI()
        {
            ScopeSize_combobox.SelectedIndex = g_SniperSize;
            ScopeScale_combobox.SelectedIndex = g_SniperScale;
            Toggle_NightVision.IsChecked = g_IsNightVision;
        }
        /// <summary>
        /// Maps size index 0, 1 or 2 to 7, 5 or 4, and scale index 0, 1 or 2 to ratio 1.5, 2 or 4.
        /// Any other index keeps the previous CurrSniperSize or CurrSniperRatio. Each call creates
        /// a new Form and Magnifier and replaces Form_Sniper and GameSniper, so the combo handlers
        /// close the old form first. All three sniper settings are persisted at the end.
        /// </summary>
        public void showSniperWindow()
        {
            //Set sniper
            if (g_SniperSize == 0)
                CurrSniperSize = 7;
            else if (g_SniperSize == 1)
                CurrSniperSize = 5;
            else if (g_SniperSize == 2)
                CurrSniperSize = 4;

            if (g_SniperScale == 0)
                CurrSniperRatio = 1.5f;
            else if (g_SniperScale == 1)
                CurrSniperRatio = 2f;
            else if (g_SniperScale == 2)
                CurrSniperRatio = 4f;

            Form_Sniper= new System.Windows.Forms.Form();
            GameSniper = new Magnifier(Form_Sniper, Curr_Resolution, Curr_Coordinate, CurrSniperRatio, CurrSniperSize);

            // The two branches together pass the current g_IsNightVision value to the magnifier.
            if (g_IsNightVision)
                GameSniper.SetNightVisionMode(true);
            else if (g_IsNightVision == false)
                GameSniper.SetNightVisionMode(false);

            AlririoReadWriteRegistry.AlririoSetGameSniper_to_Registry(Curr_Model, g_SniperSize, g_SniperScale, g_IsNightVision);
        }

        /// <summary>
        /// Acts only while sniper mode is on, so Form_Sniper was set by the sniper Checked path.
        /// The old form is closed and g_SniperScale is updated. showSniperWindow then derives
        /// CurrSniperRatio again from that index and rebuilds the magnifier. With no selection
        /// (index -1), g_SniperScale is unchanged and the magnifier is rebuilt with the old
        /// settings. The aim point is then rescaled to match the new ratio.
        /// </summary>
        private void ScopeScale_combobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {   

            if (Toggle_Sniper.IsChecked == true)
            {
                Form_Sniper.Close();

                if (ScopeScale_combobox.SelectedIndex == 0)
                {
                    CurrSniperRatio = 1.5f;
                    g_SniperScale = 0;
                }
                else if (ScopeScale_combobox.SelectedIndex == 1)
                {
                    CurrSniperRatio = 2f;
                    g_SniperScale = 1;
                }
                else if (ScopeScale_combobox.SelectedIndex == 2)
                {
                    CurrSniperRatio = 4f;
                    g_SniperScale = 2;
                }

                showSniperWindow();

                //Sniper Auto switch aimpoint
                if (Toggle_AimPoint.IsChecked == true)
                {
                    SwitchAimPointSetting();
                    scaleAimPointSize();
                }
            }
            

        }

        /// <summary>
        /// Requires GameSniper to exist. It turns night vision on, stores the toggle's value, and
        /// persists it together with the current size and scale indexes.
        /// </summary>
        private void checkBox_NightVision_Checked(object sender, RoutedEventArgs e)
        {
            GameSniper.SetNightVisionMode(true);
            g_IsNightVision = Toggle_NightVision.IsChecked.Value;
            AlririoReadWriteRegistry.AlririoSetGameSniper_to_Registry(Curr_Model, g_SniperSize, g_SniperScale, g_IsNightVision);
        }

        /// <summary>
        /// Same as the Checked handler, but turns night vision off before storing and persisting.
        /// </summary>
        private void checkBox_NightVision_Unchecked(object sender, RoutedEventArgs e)
        {
            GameSniper.SetNightVisionMode(false);
            g_IsNightVision = Toggle_NightVision.IsChecked.Value;
            AlririoReadWriteRegistry.AlririoSetGameSniper_to_Registry(Curr_Model, g_SniperSize, g_SniperScale, g_IsNightVision);
        }

        /// <summary>
        /// Size counterpart of the scale handler. Example: index 1 sets g_SniperSize to 1, and
        /// showSniperWindow then builds the magnifier with size 5.
        /// </summary>
        private void ScopeSize_combobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {            

            if (Toggle_Sniper.IsChecked == true)
            {
                Form_Sniper.Close();

                if (ScopeSize_combobox.SelectedIndex == 0)
                {
                    CurrSniperSize = 7;
                    g_SniperSize = 0;
                }

                else if (ScopeSize_combobox.SelectedIndex == 1)
                {
                    CurrSniperSize = 5;
                    g_SniperSize = 1;
                }

                else if (ScopeSize_combobox.SelectedIndex == 2)
                {
                    CurrSniperSize = 4;
                    g_SniperSize = 2;
                }

                showSniperWindow();

                //Sniper Auto switch aimpoint
                if (Toggle_AimPoint.IsChecked == true)
                {
                    SwitchAimPointSetting();
                    scaleAimPointSize();
                }
            }
           
        }

        #endregion

        /// <summary>
        /// Ignored while the aim point is off, so nothing is saved then. The next enable reloads
        /// the stored style from the registry. Radio buttons 1 to 6 map to styles 1 to 6. A sender
        /// matching none of them leaves the style unchanged but still rescales and persists.
        /// </summary>
        private void Aimpoint_style_Checked(object sender, RoutedEventArgs e)
        {
            if (Toggle_AimPoint.IsChecked==true)
            {
                if (sender == radioButton_AimPoint1)
                {
                    g_AimpointStyle = 1;
                    SwitchAimPointSetting();
                }
                else if (sender == radioButton_AimPoint2)
                {
                    g_AimpointStyle = 2;
                    SwitchAimPointSetting();
                }
                else if (sender == radioButton_AimPoint3)
                {
                    g_AimpointStyle = 3;
                    SwitchAimPointSetting();
                }
                else if (sender == radioButton_AimPoint4)
                {
                    g_AimpointStyle = 4;
                    SwitchAimPointSetting();
                }
                else if (sender == radioButton_AimPoint5)
                {
                    g_AimpointStyle = 5;
                    SwitchAimPointSetting();
                }
                else if (sender == radioButton_AimPoint6)
                {
                    g_AimpointStyle = 6;
                    SwitchAimPointSetting();
                }

                //Sniper Auto switch aimpoint
                if (Toggle_Sniper.IsChecked == true)
                    scaleAimPointSize();


                AlririoReadWriteRegistry.AlririoSetGameAimPoint_to_Registry(Curr_Model, g_AimpointStyle, g_AimpointColor, g_AimpointPositionH, g_AimpointPositionV);
            }
        }
        /// <summary>
        /// Shows the GamingAdvance page inside the main frame and hides the frame's navigation bar.
        /// </summary>
        private void button_GamingAdvance_Click(object sender, RoutedEventArgs e)
        {
            frame_main_page.NavigationService.Navigate(new Uri("Page\\GamingAdvance.xaml", UriKind.Relative));
            frame_main_page.Visibility = Visibility.Visible;
            frame_main_page.NavigationUIVisibility = System.Windows.Navigation.NavigationUIVisibility.Hidden;
        }
        /// <summary>
        /// Buttons 1 to 3 select a fixed colour and switch the automatic mode off; button 4
        /// switches it on. AutoAimPoint_OnOff runs after IsAutoAimPoint is assigned, so it sees the
        /// new value. The automatic choice stores colour 4 but does not call SwitchAimPointSetting.
        /// Like the style handler, this does nothing while the aim point is off.
        /// </summary>
        private void Color_Button_Checked(object sender, RoutedEventArgs e) // 更改Aimpoint
        {
            if (Toggle_AimPoint.IsChecked == true)
            {
                if (sender == Color_Button1)
                {
                    IsAutoAimPoint = false;
                    AutoAimPoint_OnOff();
                    g_AimpointColor = 1;
                    SwitchAimPointSetting();
                }
                else if (sender == Color_Button2)
                {
                    IsAutoAimPoint = false;
                    AutoAimPoint_OnOff();
                    g_AimpointColor = 2;
                    SwitchAimPointSetting();
                }
                else if (sender == Color_Button3)
                {
                    IsAutoAimPoint = false;
                    AutoAimPoint_OnOff();
                    g_AimpointColor = 3;
                    SwitchAimPointSetting();
                }
                else if (sender == Color_Button4)
                {
                    IsAutoAimPoint = true;
                    AutoAimPoint_OnOff();
                    g_AimpointColor = 4;
                }

                //Sniper Auto switch aimpoint
                if (Toggle_Sniper.IsChecked == true)
                    scaleAimPointSize();


                AlririoReadWriteRegistry.AlririoSetGameAimPoint_to_Registry(Curr_Model, g_AimpointStyle, g_AimpointColor, g_AimpointPositionH, g_AimpointPositionV);
            }


        }

        /// <summary>
        /// Parses the three joystick slots filled by Task_Read_HotkeyJoystick_from_Reg and uses
        /// each number as a combo-box index, so "2" selects the third entry. A non-numeric string
        /// makes Convert.ToInt32 throw a FormatException, so the array must be loaded first.
        /// </summary>
        public void SetHotkeyJoystickUI()
        {
            int intHotkey_js_array_0 = Convert.ToInt32(g_hotkey_js_array[0]);
            int intHotkey_js_array_1 = Convert.ToInt32(g_hotkey_js_array[1]);
            int intHotkey_js_array_2 = Convert.ToInt32(g_hotkey_js_array[2]);
            Joystick_AimPoint_combobox.SelectedIndex = intHotkey_js_array_0;
            Joystick_Sniper_combobox1.SelectedIndex = intHotkey_js_array_1;
            Joystick_NightVision_combobox1.SelectedIndex = intHotkey_js_array_2;
        }

    }
}
