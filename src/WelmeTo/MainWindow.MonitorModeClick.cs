/*
 * Drives the main window's selection visuals and the per-button click handlers for monitor and
 * projector control. The press_monitor methods highlight one of four monitor buttons using the
 * look chosen by Connect_Monitor_Catgory, reset the other three, and set the four pressed flags.
 * Each display-mode handler first switches off AppSync if it is on and shows a balloon tip. It
 * then calls a set_*_button_UI method, sends a mode value through
 * AlririoMCCS_API.Monitor_Set_DisplayMode, keeps the returned status in MCCS_status and records
 * the sent value in current_display_mode_VCPCode. The remaining handlers open settings pages in
 * frame_main_page, open the system settings window, or export and import profiles and then show a
 * result overlay.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BelveZa.Alririo_Class;

namespace WelmeTo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        //Connect_Monitor_Catgory 0:Non-Alririo monitor 1:Alririo_monitor 2:Predator_monitor 3:Alririo_PJT
        public void press_monitor1()   
        {
            // Category 1 selects the Alririo look; 2, 3 and the fallback (0 or any other value)
            // are handled below. Each branch sets exactly one of the four pressed flags true and
            // the other three false, so only one category ever counts as pressed.
            if (Connect_Monitor_Catgory == 1)
            {
                // SetResourceReference keeps a live resource reference, so the background follows
                // if the resource changes later, while Style below is looked up once and copied
                // in.
                button_monior1.SetResourceReference(Control.BackgroundProperty, "Alririo_monitor_press");
                // The selected button's label is drawn opaque white in this category.
                label_mon1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                AlririoMonitorIsPressed = true; NonAlririoMonitorIsPressed = false; PredatorMonitorIsPressed=false;AlririoProjectorIsPressed=false;

                // FindResource throws if the key is not found, so every style key used in this
                // file must exist in a reachable resource dictionary.
                button_monior1.Style = (Style)this.FindResource("Alririo_Monitor_Button_Press_Style");
                

            }

            else if (Connect_Monitor_Catgory == 2)
            {
                button_monior1.SetResourceReference(Control.BackgroundProperty, "Predator_monitor_press");
                // The Predator category is the only one whose selected label uses ARGB (255, 0,
                // 174, 199) rather than white.
                label_mon1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 174, 199));
                AlririoMonitorIsPressed = false; NonAlririoMonitorIsPressed = false; PredatorMonitorIsPressed=true ; AlririoProjectorIsPressed =false;

                button_monior1.Style = (Style)this.FindResource("Predator_monitor_Button_Press_Style");
                

            }

            else if (Connect_Monitor_Catgory == 3)
            {
                // Category 3 uses the PJT set of press resources for both background and style.
                button_monior1.SetResourceReference(Control.BackgroundProperty, "Alririo_PJT_press");
                label_mon1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                AlririoMonitorIsPressed = false; NonAlririoMonitorIsPressed = false; PredatorMonitorIsPressed = false; AlririoProjectorIsPressed = true;

                button_monior1.Style = (Style)this.FindResource("Alririo_PJT_Button_Press_Style");

            }

            else
            {
                // Any category other than 1, 2 or 3 falls through to the non-Alririo look, so an
                // unexpected value still gives a valid highlight.
                button_monior1.SetResourceReference(Control.BackgroundProperty, "Non_Alririo_monitor_press");
                label_mon1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                AlririoMonitorIsPressed = false; NonAlririoMonitorIsPressed = true; PredatorMonitorIsPressed = false; AlririoProjectorIsPressed = false;

                button_monior1.Style = (Style)this.FindResource("Non_Alririo_Monitor_Button_Press_Style");
            }

            // The other three buttons always go back to the non-Alririo normal look, whatever
            // their own category, because they are not selected.
            button_monior2.SetResourceReference(Control.BackgroundProperty, "Non_Alririo_monitor_normal");
            button_monior3.SetResourceReference(Control.BackgroundProperty, "Non_Alririo_monitor_normal");
            button_monior4.SetResourceReference(Control.BackgroundProperty, "Non_Alririo_monitor_normal");
        
            
            
            // Styles are reset as well as backgrounds, so the unselected buttons lose any press
            // style left over from an earlier selection.
            button_monior2.Style = (Style)this.FindResource("Non_Alririo_Monitor_Button_Style");
            button_monior3.Style = (Style)this.FindResource("Non_Alririo_Monitor_Button_Style");
            button_monior4.Style = (Style)this.FindResource("Non_Alririo_Monitor_Button_Style");

            // Unselected labels are dimmed to opaque grey (153, 153, 153), against white or the
            // Predator color for the selected one.
            label_mon2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mon3.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mon4.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            


        }

        /// <summary>
        /// Mirrors press_monitor1 for button 2. The look depends only on the shared
        /// Connect_Monitor_Catgory and not on which button is pressed, so every button gets the
        /// same category styling when selected.
        /// </summary>
        public void press_monitor2()
        {
            if (Connect_Monitor_Catgory == 1)
            {

                button_monior2.SetResourceReference(Control.BackgroundProperty, "Alririo_monitor_press");
                label_mon2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                AlririoMonitorIsPressed = true; NonAlririoMonitorIsPressed = false; PredatorMonitorIsPressed = false; AlririoProjectorIsPressed = false;

                button_monior2.Style = (Style)this.FindResource("Alririo_Monitor_Button_Press_Style");
            }

            else if (Connect_Monitor_Catgory == 2)
            {
                button_monior2.SetResourceReference(Control.BackgroundProperty, "Predator_monitor_press");
                label_mon2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 174, 199));
                AlririoMonitorIsPressed = false; NonAlririoMonitorIsPressed = false; PredatorMonitorIsPressed = true; AlririoProjectorIsPressed = false;

                button_monior2.Style = (Style)this.FindResource("Predator_monitor_Button_Press_Style");

            }

            else if (Connect_Monitor_Catgory == 3)
            {
                button_monior2.SetResourceReference(Control.BackgroundProperty, "Alririo_PJT_press");
                label_mon2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                AlririoMonitorIsPressed = false; NonAlririoMonitorIsPressed = false; PredatorMonitorIsPressed = false; AlririoProjectorIsPressed = true;

                button_monior2.Style = (Style)this.FindResource("Alririo_PJT_Button_Press_Style");

            }
            else
            {
                button_monior2.SetResourceReference(Control.BackgroundProperty, "Non_Alririo_monitor_press");
                label_mon2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                AlririoMonitorIsPressed = false; NonAlririoMonitorIsPressed = true; PredatorMonitorIsPressed = false; AlririoProjectorIsPressed = false;

                button_monior2.Style = (Style)this.FindResource("Non_Alririo_Monitor_Button_Press_Style");
            }

            // Buttons 1, 3 and 4 go back to the normal non-Alririo look, whatever category is
            // connected.
            button_monior1.SetResourceReference(Control.BackgroundProperty, "Non_Alririo_monitor_normal");
            button_monior3.SetResourceReference(Control.BackgroundProperty, "Non_Alririo_monitor_normal");
            button_monior4.SetResourceReference(Control.BackgroundProperty, "Non_Alririo_monitor_normal");

            button_monior1.Style = (Style)this.FindResource("Non_Alririo_Monitor_Button_Style");
            button_monior3.Style = (Style)this.FindResource("Non_Alririo_Monitor_Button_Style");
            button_monior4.Style = (Style)this.FindResource("Non_Alririo_Monitor_Button_Style");

            // Labels of the three unselected buttons are dimmed to the same grey used in
            // press_monitor1.
            label_mon1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mon3.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mon4.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            


        }

        /// <summary>
        /// Same pattern for button 3. The branch chosen depends only on Connect_Monitor_Catgory,
        /// and the pressed flags are set exactly as in the other press methods.
        /// </summary>
        public void press_monitor3()
        {
            if (Connect_Monitor_Catgory == 1)
            {

                button_monior3.SetResourceReference(Control.BackgroundProperty, "Alririo_monitor_press");
                label_mon3.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                AlririoMonitorIsPressed = true; NonAlririoMonitorIsPressed = false; PredatorMonitorIsPressed = false; AlririoProjectorIsPressed = false;

                button_monior3.Style = (Style)this.FindResource("Alririo_Monitor_Button_Press_Style");
            }

            else if (Connect_Monitor_Catgory == 2)
            {
                button_monior3.SetResourceReference(Control.BackgroundProperty, "Predator_monitor_press");
                label_mon3.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 174, 199));
                AlririoMonitorIsPressed = false; NonAlririoMonitorIsPressed = false; PredatorMonitorIsPressed = true; AlririoProjectorIsPressed = false;

                button_monior3.Style = (Style)this.FindResource("Predator_monitor_Button_Press_Style");

            }

            else if (Connect_Monitor_Catgory == 3)
            {
                button_monior3.SetResourceReference(Control.BackgroundProperty, "Alririo_PJT_press");
                label_mon3.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                AlririoMonitorIsPressed = false; NonAlririoMonitorIsPressed = false; PredatorMonitorIsPressed = false; AlririoProjectorIsPressed = true;

                button_monior3.Style = (Style)this.FindResource("Alririo_PJT_Button_Press_Style");

            }
            else
            {
                button_monior3.SetResourceReference(Control.BackgroundProperty, "Non_Alririo_monitor_press");
                label_mon3.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                AlririoMonitorIsPressed = false; NonAlririoMonitorIsPressed = true; PredatorMonitorIsPressed = false; AlririoProjectorIsPressed = false;

                button_monior3.Style = (Style)this.FindResource("Non_Alririo_Monitor_Button_Press_Style");
            }

            // Buttons 1, 2 and 4 are reset to the normal look here.
            button_monior1.SetResourceReference(Control.BackgroundProperty, "Non_Alririo_monitor_normal");
            button_monior2.SetResourceReference(Control.BackgroundProperty, "Non_Alririo_monitor_normal");
            button_monior4.SetResourceReference(Control.BackgroundProperty, "Non_Alririo_monitor_normal");

            button_monior1.Style = (Style)this.FindResource("Non_Alririo_Monitor_Button_Style");
            button_monior2.Style = (Style)this.FindResource("Non_Alririo_Monitor_Button_Style");
            button_monior4.Style = (Style)this.FindResource("Non_Alririo_Monitor_Button_Style");

            label_mon1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mon2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mon4.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            
           

        }



        //***************************
        //功能開關
        //***************************

        //Button Mode
        //Rec709
        private void button_mode11_Rec709_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so the comparison with true leaves an indeterminate
            // (null) toggle untouched and shows no balloon.
            if(Toggle_AppSync.IsChecked == true)
            {
                // Selecting a mode by hand turns off AppSync. Every mode handler in this file
                // starts with this same block.
                Toggle_AppSync.IsChecked = false;

                // Both parts are read after the toggle has been cleared. The null-conditional
                // turns a missing header or content into an empty string, so the text becomes ": "
                // rather than failing.
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                // The 500 is the balloon timeout in milliseconds passed to the notify icon.
                AlririoNotifyIcon.ShowBalloonTip(500);
            }
            

            // The button visuals change before the monitor command is sent. The status returned
            // below is stored in MCCS_status but not checked in this method.
            set_Rec709_button_UI();


            // The sent value depends on model flags. IsConceptD_Model true with Is_CM2241W false
            // sends 11, Is_CM2241W true sends 14 whatever IsConceptD_Model says, and any other
            // model sends 10.
            if (Alririo_Special_Model_List.IsConceptD_Model && !Alririo_Special_Model_List.Is_CM2241W)
            {
                MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(11u);
                // current_display_mode_VCPCode is set to the same value that was just sent, so the
                // two stay in step whichever branch runs.
                current_display_mode_VCPCode = 11u;
            }
            else if (Alririo_Special_Model_List.Is_CM2241W)
            {
                MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(14u);
                current_display_mode_VCPCode = 14u;
            }
            else
            {
                MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(10u);
                current_display_mode_VCPCode = 10u;
            }
        }

        //HDR
        private void button_mode12_HDR_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }
            // Updates the HDR button visuals before the mode is sent.
            set_HDR_button_UI();

            // Every model gets 11 here, the same value the ConceptD branch of the Rec709 handler
            // sends.
            MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(11u);
            current_display_mode_VCPCode = 11u;

        }

        //********

        //0.User  
        private void button_User_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_user_button_UI();

            // The enum member is cast to uint, so its numeric value is what goes to the monitor
            // and into current_display_mode_VCPCode.
            MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode((uint)Alririo_Display_Mode.Mode0_User);
            current_display_mode_VCPCode = (uint)Alririo_Display_Mode.Mode0_User;

        }

        //1.Standard
        private void button_Standard_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_standard_button_UI();

            // Standard is sent for every model, with no model-specific branch.
            MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode((uint)Alririo_Display_Mode.Mode1_Standard);
            current_display_mode_VCPCode = (uint)Alririo_Display_Mode.Mode1_Standard;

        }


        //2.ECO
        private void button_ECO_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_ECO_button_UI();



            // Is_CM2241W models get Mode15_ECOmode instead of Mode2_ECO. All other models,
            // ConceptD included, use Mode2_ECO.
            if (Alririo_Special_Model_List.Is_CM2241W)
            {
                MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode((uint)Alririo_Display_Mode.Mode15_ECOmode);
                current_display_mode_VCPCode = (uint)Alririo_Display_Mode.Mode15_ECOmode;
            }

            else
            {
                MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode((uint)Alririo_Display_Mode.Mode2_ECO);
                current_display_mode_VCPCode = (uint)Alririo_Display_Mode.Mode2_ECO;

            }

            
        }

        //3.Graphic
        private void button_graphic_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }
            set_graphic_button_UI();

            // Graphics is sent for every model, with no model-specific branch.
            MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode((uint)Alririo_Display_Mode.Mode3_Graphics);
            current_display_mode_VCPCode = (uint)Alririo_Display_Mode.Mode3_Graphics;

        }

        //4.Movie 
        private void button_Movie_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }
            set_movie_button_UI();

            // A ConceptD model that is not CM2241W sends 15. A CM2241W model falls to Mode4_Movie
            // even when IsConceptD_Model is true, because the first test excludes it.
            if (Alririo_Special_Model_List.IsConceptD_Model && !Alririo_Special_Model_List.Is_CM2241W)
            {
                MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode(15u);
                current_display_mode_VCPCode = 15u;
            }

            else
            {
                MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode((uint)Alririo_Display_Mode.Mode4_Movie);
                current_display_mode_VCPCode = (uint)Alririo_Display_Mode.Mode4_Movie;

            }
        }

        //PJT: calibration1        
        private void Button_mode_calibration1_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            

            // Calibration 1 updates its own button visuals before the mode is sent.
            set_calibration1_button_UI();


            // Projector calibration 1 is sent with no model check.
            MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode((uint)Alririo_Display_Mode.Mode16_Calibration1);
            current_display_mode_VCPCode = (uint)Alririo_Display_Mode.Mode16_Calibration1;

        }

        //PJT: calibration2        
        private void Button_mode_calibration2_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;

                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_calibration2_button_UI();


            // Projector calibration 2 follows the same pattern with Mode17_Calibration2.
            MCCS_status = AlririoMCCS_API.Monitor_Set_DisplayMode((uint)Alririo_Display_Mode.Mode17_Calibration2);
            current_display_mode_VCPCode = (uint)Alririo_Display_Mode.Mode17_Calibration2;

        }

        //***********************

        // AdvanceSetting button click
        // Change the setting when press this button

        private void button_AdvanceSetting_Click(object sender, RoutedEventArgs e)
        {

            // curr_Device_if_PJT chooses between the projector page and the monitor page. A false
            // value takes the monitor branch.
            if (curr_Device_if_PJT == true)
            {
                // The URI is relative, so it resolves against the application's own content.
                frame_main_page.NavigationService.Navigate(new Uri(@"Page\AdvanceSetting_PJT.xaml", UriKind.Relative));
            }
            else
            {
                frame_main_page.NavigationService.Navigate(new Uri(@"Page\AdvanceSetting.xaml", UriKind.Relative));
            }
            
            // In WPF, Navigate returns before the page has loaded, so the frame can become visible
            // while the page is still loading. The navigation bar is hidden so the page has no
            // back or forward chrome.
            frame_main_page.Visibility = Visibility.Visible;
            frame_main_page.NavigationUIVisibility = System.Windows.Navigation.NavigationUIVisibility.Hidden;

        }
        /// <summary>
        /// Opens the Lite settings page without checking for a projector, so the same page is used
        /// for every device.
        /// </summary>
        private void Button_AdvanceSetting_Lite_Click(object sender, RoutedEventArgs e)
        {
            frame_main_page.NavigationService.Navigate(new Uri(@"Page\AdvanceSetting_Lite.xaml", UriKind.Relative));
            frame_main_page.Visibility = Visibility.Visible;
            frame_main_page.NavigationUIVisibility = System.Windows.Navigation.NavigationUIVisibility.Hidden;
        }

        //*********************************
        //Other button click
        private void button_SystemSetting_Click(object sender, RoutedEventArgs e)
        {

            // The background server query is cancelled before the settings window opens.
            AutoUpgradeLib.AutoUpdater.Cancel_QueryServer_backgroundwoker();
            frame_main_page.Visibility = Visibility.Visible;
            frame_main_page.NavigationUIVisibility = System.Windows.Navigation.NavigationUIVisibility.Hidden;

 
            // Each click creates a new WindowSetting and replaces any earlier reference held in
            // win_setting.
            win_setting = new BelveZa.Page.WindowSetting();
            if_enable_SystemInfo = true;
           // Disabling the main window blocks input to it and all its child controls. The flag set
           // just above is shared window state.
           this.IsEnabled = false;
            
            if (!win_setting.IsLoaded)
            {
                // Setting Owner keeps the settings window above the main window and ties its
                // minimize and close to the owner.
                win_setting.Owner = this;
                win_setting.Show();
            }


            // The settings button is disabled separately, so it stays disabled even after the
            // window itself is re-enabled.
            button_SystemSetting.IsEnabled = false;

        }

        private void button_Game1_Export_XML_Click(object sender, RoutedEventArgs e)
        {
            // The exported profile is named by the string passed in. Each Game button passes its
            // own name.
            BelveZa.Page.AdvanceSetting.Export_Monitor_Profile("Game1");

        }

        private void button_Game1_Import_XML_Click(object sender, RoutedEventArgs e)
        {
            // Only status 1 (success text) and 0 (format error text) change the screen. Any other
            // returned value leaves the overlay hidden and shows nothing.
            int import_status = BelveZa.Page.AdvanceSetting.Import_Monitor_Profile(5);

            if (import_status == 1)
            {
                // The indexer on this.Resources returns null for a missing key and searches only
                // this window's own dictionary. Without the key, the info text keeps whatever it
                // showed before.
                if (this.Resources["ImportFinish_game1"] != null)
                {
                    TextBlock_import_info.Text = this.Resources["ImportFinish_game1"].ToString();
                }
                // The info panel and a mask over the main page are shown together for both
                // outcomes. Hiding them is left to other handlers.
                Import_status_grid.Visibility = Visibility.Visible;
                MainPage_mask_grid.Visibility = Visibility.Visible;
            }

            else if (import_status == 0)
            {
                if (this.Resources["IncorrectXMLFormat"] != null)
                {
                    TextBlock_import_info.Text = this.Resources["IncorrectXMLFormat"].ToString();
                }
                Import_status_grid.Visibility = Visibility.Visible;
                MainPage_mask_grid.Visibility = Visibility.Visible;
            }
        }

        private void button_Game2_Export_XML_Click(object sender, RoutedEventArgs e)
        {
            BelveZa.Page.AdvanceSetting.Export_Monitor_Profile("Game2");

        }

        private void button_Game2_Import_XML_Click(object sender, RoutedEventArgs e)
        {
            // Game2 passes 6 to the import and uses its own success message key. The failure
            // message is shared by all imports.
            int import_status = BelveZa.Page.AdvanceSetting.Import_Monitor_Profile(6);

            if (import_status == 1)
            {
                if (this.Resources["ImportFinish_game2"] != null)
                {
                    TextBlock_import_info.Text = this.Resources["ImportFinish_game2"].ToString();
                }
                Import_status_grid.Visibility = Visibility.Visible;
                MainPage_mask_grid.Visibility = Visibility.Visible;
            }

            else if (import_status == 0)
            {
                if (this.Resources["IncorrectXMLFormat"] != null)
                {
                    TextBlock_import_info.Text = this.Resources["IncorrectXMLFormat"].ToString();
                }
                Import_status_grid.Visibility = Visibility.Visible;
                MainPage_mask_grid.Visibility = Visibility.Visible;
            }
           

        }

        private void button_Game3_Export_XML_Click(object sender, RoutedEventArgs e)
        {
            BelveZa.Page.AdvanceSetting.Export_Monitor_Profile("Game3");
        }

        private void button_Game3_Import_XML_Click(object sender, RoutedEventArgs e)
        {
            // Game3 passes 7 and uses the ImportFinish_game3 message, with the same two-status
            // handling.
            int import_status = BelveZa.Page.AdvanceSetting.Import_Monitor_Profile(7);

            if (import_status == 1)
            {
                if (this.Resources["ImportFinish_game3"] != null)
                {
                    TextBlock_import_info.Text = this.Resources["ImportFinish_game3"].ToString();
                }
                Import_status_grid.Visibility = Visibility.Visible;
                MainPage_mask_grid.Visibility = Visibility.Visible;
            }
            else if (import_status == 0)
            {
                if (this.Resources["IncorrectXMLFormat"] != null)
                {
                    TextBlock_import_info.Text = this.Resources["IncorrectXMLFormat"].ToString();
                }
                Import_status_grid.Visibility = Visibility.Visible;
                MainPage_mask_grid.Visibility = Visibility.Visible;
            }
        }

        //PJT button click
        private void PJT_button_Export_User1_Click(object sender, RoutedEventArgs e)
        {
            // Exports the projector profile under the name User1.
            BelveZa.Page.AdvanceSetting_PJT.Export_Projector_Profile("User1");
        }

        private void PJT_button_Import_User1_Click(object sender, RoutedEventArgs e)
        {
            // Projector imports use Import_Projector_Profile with slot values 6, 7 and 8 for User1
            // to User3. All three share the ImportFinish_user success message.
            int import_status = BelveZa.Page.AdvanceSetting_PJT.Import_Projector_Profile(6);

            if (import_status == 1)
            {
                if (this.Resources["ImportFinish_user"] != null)
                {
                    TextBlock_import_info.Text = this.Resources["ImportFinish_user"].ToString();
                }
                Import_status_grid.Visibility = Visibility.Visible;
                MainPage_mask_grid.Visibility = Visibility.Visible;
            }

            else if (import_status == 0)
            {
                if (this.Resources["IncorrectXMLFormat"] != null)
                {
                    TextBlock_import_info.Text = this.Resources["IncorrectXMLFormat"].ToString();
                }
                Import_status_grid.Visibility = Visibility.Visible;
                MainPage_mask_grid.Visibility = Visibility.Visible;
            }



        }

        private void PJT_button_Export_User2_Click(object sender, RoutedEventArgs e)
        {
            BelveZa.Page.AdvanceSetting_PJT.Export_Projector_Profile("User2");
        }

        private void PJT_button_Import_User2_Click(object sender, RoutedEventArgs e)
        {
            // User2 import passes 7, with the same status handling as User1.
            int import_status = BelveZa.Page.AdvanceSetting_PJT.Import_Projector_Profile(7);

            if (import_status == 1)
            {
                if (this.Resources["ImportFinish_user"] != null)
                {
                    TextBlock_import_info.Text = this.Resources["ImportFinish_user"].ToString();
                }
                Import_status_grid.Visibility = Visibility.Visible;
                MainPage_mask_grid.Visibility = Visibility.Visible;
            }

            else if (import_status == 0)
            {
                if (this.Resources["IncorrectXMLFormat"] != null)
                {
                    TextBlock_import_info.Text = this.Resources["IncorrectXMLFormat"].ToString();
                }
                Import_status_grid.Visibility = Visibility.Visible;
                MainPage_mask_grid.Visibility = Visibility.Visible;
            }
        }

        private void PJT_button_Export_User3_Click(object sender, RoutedEventArgs e)
        {
            BelveZa.Page.AdvanceSetting_PJT.Export_Projector_Profile("User3");
        }

        private void PJT_button_Import_User3_Click(object sender, RoutedEventArgs e)
        {
            // User3 import passes 8. Status values other than 1 or 0 again show nothing.
            int import_status = BelveZa.Page.AdvanceSetting_PJT.Import_Projector_Profile(8);

            if (import_status == 1)
            {
                if (this.Resources["ImportFinish_user"] != null)
                {
                    TextBlock_import_info.Text = this.Resources["ImportFinish_user"].ToString();
                }
                Import_status_grid.Visibility = Visibility.Visible;
                MainPage_mask_grid.Visibility = Visibility.Visible;
            }

            else if (import_status == 0)
            {
                if (this.Resources["IncorrectXMLFormat"] != null)
                {
                    TextBlock_import_info.Text = this.Resources["IncorrectXMLFormat"].ToString();
                }
                Import_status_grid.Visibility = Visibility.Visible;
                MainPage_mask_grid.Visibility = Visibility.Visible;
            }
        }
        //*******************

        //Customer 
        private void button_user_Export_XML_Click(object sender, RoutedEventArgs e)
        {
            // Exports the monitor's User profile through the same AdvanceSetting export used by
            // the Game buttons.
            BelveZa.Page.AdvanceSetting.Export_Monitor_Profile("User");
        }

        private void button_user_Import_XML_Click(object sender, RoutedEventArgs e)
        {
            // The monitor User profile imports with 0. It shares the ImportFinish_user success
            // message with the projector user imports.
            int import_status = BelveZa.Page.AdvanceSetting.Import_Monitor_Profile(0);


            
           
            if (import_status == 1)
            {
                if (this.Resources["ImportFinish_user"] != null)
                {
                    TextBlock_import_info.Text = this.Resources["ImportFinish_user"].ToString();
                }
                Import_status_grid.Visibility = Visibility.Visible;
                MainPage_mask_grid.Visibility = Visibility.Visible;
            }

            else if (import_status == 0)
            {
                if (this.Resources["IncorrectXMLFormat"] != null)
                {
                    TextBlock_import_info.Text = this.Resources["IncorrectXMLFormat"].ToString();
                }
                Import_status_grid.Visibility = Visibility.Visible;
                MainPage_mask_grid.Visibility = Visibility.Visible;
            }
        }
    }
}
