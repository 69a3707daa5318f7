/*
 * Lets the user switch monitor overclocking on or off and restart Windows to apply it. The page
 * seeds its toggle from a per-model registry flag, and its labels from Alririo_ReadEDID's current
 * and overclock refresh rates. Checking the toggle writes an EDID override for MainWindow's
 * current device and driver IDs, saves the flag and opens a confirmation grid. Cancel there
 * unchecks the toggle, whose handler deletes the override and clears the flag. A hint button opens
 * a localized HTML manual, and closing hides the hosting frame on the main window.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Reflection;//for assembly
using System.Windows.Forms;//from the extended winform namespace
using static BelveZa.Alririo_Class.AlririoReadWriteRegistry;
using BelveZa.Alririo_Class;
using WelmeTo;
using System.Globalization;

namespace BelveZa.Page
{
    /// <summary>
    /// Overclock.xaml 的互動邏輯
    /// </summary>
    /// 
    public partial class OverClock : System.Windows.Controls.Page
    {
        /// <summary>
        /// Read once at construction; it only seeds the toggle and is not updated by later
        /// toggling.
        /// </summary>
        bool Previous_IsEnableOverclock;
        /// <summary>
        /// Assumes the application's first window is MainWindow; otherwise this is null and the
        /// close handler throws.
        /// </summary>
        private MainWindow Form = System.Windows.Application.Current.Windows[0] as MainWindow;

        public OverClock()
        {
            InitializeComponent();

            //Support mutiple language switch
            this.Resources.MergedDictionaries.Add(MainWindow.ResourceDic);

            //To keep the check IsChecked button status.
            Previous_IsEnableOverclock = AlririoReadWriteRegistry.AlririoGetSupportFunction_from_Registry(MainWindow.Get_Mondel_Name(), "OverClock");
            // The stored flag is applied before the handlers are attached, so restoring a checked
            // state does not raise Toggle_Overclcok_Checked, which would rewrite the override and
            // show the confirmation grid again.
            if (Previous_IsEnableOverclock == true)
            {
                Toggle_Overclcok.IsChecked = true;
            }

            //Create the toggle ButtonEvent_Handler
            ToggleButton_Event_Handler_Init();

            //Rewrite the string /Hz
            if (Toggle_Overclcok.IsChecked == true)
            {
                // When enabled, the label shows the overclock rate and the restart button is
                // offered; otherwise the label shows the current rate.
                label_Overclock_RefreshRate2.Content = Alririo_ReadEDID.Overclock_Refresh_Rate.ToString() + " Hz";
                button_RestartNow.Visibility = Visibility.Visible;
            }
            else
            {
                label_Overclock_RefreshRate2.Content = Alririo_ReadEDID.Current_Refresh_Rate.ToString() + " Hz";
                button_RestartNow.Visibility = Visibility.Hidden;
            }
            
            
           
            // Filled up front, so the confirmation grid opened by the Checked handler already
            // reads current rate, then overclock rate.
            label_Confrim_Enable_Over_Clock_Value1.Content = Alririo_ReadEDID.Current_Refresh_Rate.ToString() + " Hz";       //Rewrite the string /Hz        
            label_Confrim_Enable_Over_Clock_Value2.Content = Alririo_ReadEDID.Overclock_Refresh_Rate.ToString() + " Hz";        //Rewrite the string /Hz
        }

        private void ToggleButton_Event_Handler_Init()
        {
            Toggle_Overclcok.Checked += Toggle_Overclcok_Checked;
            Toggle_Overclcok.Unchecked += Toggle_Overclcok_Unchecked;
        }

        private void Button_Hint_Click(object sender, RoutedEventArgs e)
        {
            //Use the system install browser to read user manual
            SetUMLanguage();    
        }

        private void Toggle_Overclcok_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Both IDs must be set; if either is null the toggle still shows checked but neither
            // the EDID override nor the registry is written.
            if (MainWindow.curr_Device_ID != null && MainWindow.Curr_DriverID != null)
            {
                //Write the EDID override for the device
                Alririo_ReadEDID.AlririoSetEDID_OVERRIDE(MainWindow.curr_Device_ID, MainWindow.Curr_DriverID);
                // Stored under the model name, so the next construction of this page restores the
                // toggle.
                AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry(MainWindow.Get_Mondel_Name(), "OverClock", true); //To save the user check IsChecked button status.
                // The confirmation grid takes over here; its OK and Cancel handlers below decide
                // whether the change is kept.
                Confrim_Enable_Over_Clock_grid.Visibility = Visibility.Visible;
                Confrim_Enable_Over_Clock_grid.IsEnabled = true;
                label_Overclock_RefreshRate2.Content = Alririo_ReadEDID.Overclock_Refresh_Rate.ToString() + " Hz";                //Rewrite the string /Hz
            }


        }

        private void Toggle_Overclcok_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same precondition as the Checked handler. This also runs when Cancel in the
            // confirmation grid unchecks the toggle.
            if (MainWindow.curr_Device_ID != null && MainWindow.Curr_DriverID != null)
            {
                Alririo_ReadEDID.AlririoDeleteEDID_OVERRIDE(MainWindow.curr_Device_ID, MainWindow.Curr_DriverID);
                AlririoReadWriteRegistry.AlririoSetSupportFunction_to_Registry(MainWindow.Get_Mondel_Name(), "OverClock", false); //To save the user check IsChecked button status.
                label_Overclock_RefreshRate2.Content = Alririo_ReadEDID.Current_Refresh_Rate.ToString() + " Hz";                //Rewrite the string /Hz
            }


            

        }

        private void Button_close_Overclock_Click(object sender, RoutedEventArgs e)
        {
            // Only hides the hosting frame; this page does not navigate back.
            Form.frame_overclock_page.Visibility = System.Windows.Visibility.Hidden;        //Hide the frame_overclock_page  
        }

        private void Button_RestartNow_Click(object sender, RoutedEventArgs e)
        {
            // Runs shutdown directly with no shell or console window; /r restarts and /t 0 sets no
            // delay.
            System.Diagnostics.Process.Start(new ProcessStartInfo("shutdown", "/r /t 0") { CreateNoWindow = true, UseShellExecute = false });
        }

        private void button_ok_Click(object sender, RoutedEventArgs e)
        {
            Over_Clock_Warring_grid.Visibility = Visibility.Hidden;

        }

        private void button_confirm_ok_Click(object sender, RoutedEventArgs e)
        {
            // Keeps the change: the grid is also disabled so its buttons stop taking input, and
            // the restart button appears.
            Confrim_Enable_Over_Clock_grid.Visibility = Visibility.Hidden;
            Confrim_Enable_Over_Clock_grid.IsEnabled = false;
            Over_Clock_Setting_grid.Visibility = Visibility.Visible;
            button_RestartNow.Visibility = Visibility.Visible;

        }

        private void button_confirm_cancel_Click(object sender, RoutedEventArgs e)
        {
            Confrim_Enable_Over_Clock_grid.Visibility = Visibility.Hidden;
            Confrim_Enable_Over_Clock_grid.IsEnabled = false;
            Over_Clock_Setting_grid.Visibility = Visibility.Visible;
            // Unchecking raises Toggle_Overclcok_Unchecked, which deletes the override just
            // written and stores false, so Cancel undoes the Checked handler when both IDs are
            // set.
            Toggle_Overclcok.IsChecked = false;
        }

        private void SetUMLanguage()
        {
            // The two-letter code picks the manual; the full culture name is consulted only for
            // Portuguese and Chinese.
            var LanuageName = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            var CountryName = System.Globalization.CultureInfo.CurrentCulture.Name;

            switch (LanuageName)
            {
                case "de":
                    // Each call passes a relative path, so the manual is looked up from the
                    // process's working directory.
                    System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_de.html");
                    break;
                case "en":
                    System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_en.html");
                    break;
                case "es":
                    System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_es.html");
                    break;
                case "fi":
                    System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_fi.html");
                    break;
                case "fr":
                    System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_fr.html");
                    break;
                case "it":
                    System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_it.html");
                    break;
                case "ja":
                    System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_ja.html");
                    break;
                case "nl":
                    System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_nl.html");
                    break;
                case "pl":
                    System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_pl.html");
                    break;
                case "pt":
                    // Exact, case-sensitive match: only pt-BR opens the Brazilian manual; every
                    // other Portuguese culture opens the pt-pt one.
                    if (string.Compare(CountryName, "pt-BR", false) == 0)
                    {
                        System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_pt-BR.html");
                    }
                    else
                    {
                        System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_pt-pt.html");
                    }
                    break;
                case "ru":
                    System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_ru.html");
                    break;
                case "tr":
                    System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_tr.html");
                    break;
                case "zh":
                    // Only zh-TW opens the Taiwan manual; other Chinese cultures open zh-CN.
                    if (string.Compare(CountryName, "zh-TW", false) == 0)
                    {
                        System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_zh-TW.html");
                    }
                    else
                    {
                        System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_zh-CN.html");
                    }
                    break;
                default:
                    // Unlisted languages fall back to the English manual.
                    System.Diagnostics.Process.Start("Overclock\\UM\\Over_Clock_UM_en.html");
                    break;
            }
        }

    }
}
