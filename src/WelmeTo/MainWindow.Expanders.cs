/*
 * Drives the visual state of the main window's selector controls: a four-slot monitor strip that
 * pages through the connected monitors, the mode buttons with their slide-out expander panels, and
 * the projector side panels. The monitor strip shares two counters: monitor_index is the first
 * visible monitor, and selected_monitor_index is the selection relative to that slot. The paging
 * and slot handlers update these counters before calling the press_monitor helpers, which restyle
 * the slots and set the category pressed flags. Each expander has a boolean flag that the show and
 * hide helpers keep in step with its Visibility, and the click handlers toggle panels by reading
 * that flag, so visibility changed without the helpers leaves the toggles out of step. The window
 * also merges a culture-specific string dictionary into its resources, opens the AddApp page in
 * the embedded frame, and reports the display scale as a percentage.
 */
using System;


using System.ComponentModel;

using System.Globalization;




using System.Windows;

using System.Windows.Controls;



using System.Windows.Input;

using System.Windows.Interop;

using System.Windows.Media;


using System.Windows.Navigation;


using System.Reflection;



namespace WelmeTo
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Highlights the fourth visible slot of the monitor strip in the look that matches
        /// Connect_Monitor_Catgory, then returns slots one to three to the normal gray look. Each
        /// branch sets exactly one of the four pressed flags to true and the other three to false,
        /// so after the call the flags name a single category.
        /// </summary>
        public void press_monitor4()
        {

            // Category 1 picks the Alririo monitor resources, and 2 and 3 each have their own set.
            // Any other value, including 0 or a negative number, falls through to the Non_Alririo
            // look. Background uses SetResourceReference, so it follows later changes to the named
            // resource, while Style is looked up once with FindResource, which throws if the key
            // is missing.
            if (Connect_Monitor_Catgory == 1)
            {
                button_monior4.SetResourceReference(Button.BackgroundProperty, "Alririo_monitor_press");
                label_mon4.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0xff, 0xff));
                AlririoMonitorIsPressed = true;
                NonAlririoMonitorIsPressed = false;
                PredatorMonitorIsPressed = false;
                AlririoProjectorIsPressed = false;
                button_monior4.Style = (Style)FindResource("Alririo_Monitor_Button_Press_Style");
            }
            else if (Connect_Monitor_Catgory == 2)
            {
                button_monior4.SetResourceReference(Button.BackgroundProperty, "Predator_monitor_press");
                // Category 2 is the only branch whose label text is not white; it uses its own
                // opaque color instead.
                label_mon4.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x00, 0xae, 0xc7));
                AlririoMonitorIsPressed = false;
                NonAlririoMonitorIsPressed = false;
                PredatorMonitorIsPressed = true;
                AlririoProjectorIsPressed = false;
                button_monior4.Style = (Style)FindResource("Predator_monitor_Button_Press_Style");
            }
            else if (Connect_Monitor_Catgory == 3)
            {
                button_monior4.SetResourceReference(Button.BackgroundProperty, "Alririo_PJT_press");
                label_mon4.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0xff, 0xff));
                AlririoMonitorIsPressed = false;
                NonAlririoMonitorIsPressed = false;
                PredatorMonitorIsPressed = false;
                AlririoProjectorIsPressed = true;
                button_monior4.Style = (Style)FindResource("Alririo_PJT_Button_Press_Style");
            }
            else
            {
                button_monior4.SetResourceReference(Button.BackgroundProperty, "Non_Alririo_monitor_press");
                label_mon4.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0xff, 0xff));
                AlririoMonitorIsPressed = false;
                NonAlririoMonitorIsPressed = true;
                PredatorMonitorIsPressed = false;
                AlririoProjectorIsPressed = false;
                button_monior4.Style = (Style)FindResource("Non_Alririo_Monitor_Button_Press_Style");
            }

            // The other three slots are reset unconditionally after the branch, so whichever of
            // them was highlighted before is cleared; only the fourth slot's look depends on the
            // category.
            button_monior1.SetResourceReference(Button.BackgroundProperty, "Non_Alririo_monitor_normal");
            button_monior2.SetResourceReference(Button.BackgroundProperty, "Non_Alririo_monitor_normal");
            button_monior3.SetResourceReference(Button.BackgroundProperty, "Non_Alririo_monitor_normal");
            label_mon1.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mon2.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mon3.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            button_monior1.Style = (Style)FindResource("Non_Alririo_Monitor_Button_Style");
            button_monior2.Style = (Style)FindResource("Non_Alririo_Monitor_Button_Style");
            button_monior3.Style = (Style)FindResource("Non_Alririo_Monitor_Button_Style");

        }



        /// <summary>
        /// Clears the highlight from all four visible slots and all four pressed flags. The paging
        /// handlers call it when the selected monitor has scrolled out of the visible window, so no
        /// slot looks selected while the selection itself is kept in selected_monitor_index.
        /// </summary>
        private void press_monitor_non()
        {
            AlririoMonitorIsPressed = false;
            NonAlririoMonitorIsPressed = false;
            PredatorMonitorIsPressed = false;
            AlririoProjectorIsPressed = false;
           
            button_monior1.SetResourceReference(Button.BackgroundProperty, "Non_Alririo_monitor_normal");
            button_monior2.SetResourceReference(Button.BackgroundProperty, "Non_Alririo_monitor_normal");
            button_monior3.SetResourceReference(Button.BackgroundProperty, "Non_Alririo_monitor_normal");
            button_monior4.SetResourceReference(Button.BackgroundProperty, "Non_Alririo_monitor_normal");
            button_monior1.Style = (Style)FindResource("Non_Alririo_Monitor_Button_Style");
            button_monior2.Style = (Style)FindResource("Non_Alririo_Monitor_Button_Style");
            button_monior3.Style = (Style)FindResource("Non_Alririo_Monitor_Button_Style");
            button_monior4.Style = (Style)FindResource("Non_Alririo_Monitor_Button_Style");
            label_mon1.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mon2.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mon3.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mon4.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));

        }



        private void button_AddApp_Click(object sender, RoutedEventArgs e)
        {
            // Navigate only starts the navigation; the page content loads after this handler
            // returns, while the frame is made visible and its back/forward bar hidden right away.
            frame_main_page.NavigationService.Navigate(new Uri("Page\\AddApp.xaml", UriKind.Relative));
            frame_main_page.Visibility = Visibility.Visible;
            frame_main_page.NavigationUIVisibility = NavigationUIVisibility.Hidden;
        }



        /// <summary>
        /// Chooses a language resource dictionary from the current culture and merges it into the
        /// window's resources, so keys looked up from this window resolve to that language's
        /// strings. Selection goes by the two-letter ISO code; only Portuguese and Chinese also
        /// look at the full culture name to choose a regional file.
        /// </summary>
        private void SetAppLanguage()
        {
           
            // TwoLetterISOLanguageName gives "pt" for both pt-BR and pt-PT, while Name keeps the
            // region, as in "pt-BR"; the first drives the switch and the second only splits the pt
            // and zh cases.
            String LanguageName = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            String CountryCode = CultureInfo.CurrentCulture.Name;

            // The new dictionary is kept in ResourceDic, so the most recently loaded one stays
            // reachable from the rest of the class.
            ResourceDic = new ResourceDictionary();          
            switch (LanguageName)
            {
                case "de":
                    // Setting Source loads the dictionary at this point, so a missing language
                    // file fails here rather than at a later lookup.
                    ResourceDic.Source = new Uri(@"..\Language\de.xaml", UriKind.Relative);
                    break;

                case "en":
                    ResourceDic.Source = new Uri(@"..\Language\en.xaml", UriKind.Relative);
                    break;

                case "es":
                    ResourceDic.Source = new Uri(@"..\Language\es.xaml", UriKind.Relative);
                    break;

                case "fi":
                    ResourceDic.Source = new Uri(@"..\Language\fi.xaml", UriKind.Relative);
                    break;

                case "fr":
                    ResourceDic.Source = new Uri(@"..\Language\fr.xaml", UriKind.Relative);
                    break;

                case "it":
                    ResourceDic.Source = new Uri(@"..\Language\it.xaml", UriKind.Relative);
                    break;

                case "ja":
                    ResourceDic.Source = new Uri(@"..\Language\ja.xaml", UriKind.Relative);
                    break;

                case "nl":
                    ResourceDic.Source = new Uri(@"..\Language\nl.xaml", UriKind.Relative);
                    break;

                case "pl":
                    ResourceDic.Source = new Uri(@"..\Language\pl.xaml", UriKind.Relative);
                    break;

                // Only the exact culture name "pt-BR" gets the Brazilian file; every other
                // Portuguese culture, for example "pt-PT" or "pt-AO", gets pt-PT.xaml.
                case "pt":
                    if (String.Compare(CountryCode, "pt-BR") == 0)                     
                        ResourceDic.Source = new Uri(@"..\Language\pt-BR.xaml", UriKind.Relative);                    
                    else
                        ResourceDic.Source = new Uri(@"..\Language\pt-PT.xaml", UriKind.Relative);
                    break;

                case "ru":
                    ResourceDic.Source = new Uri(@"..\Language\ru.xaml", UriKind.Relative);
                    break;

                case "tr":
                    ResourceDic.Source = new Uri(@"..\Language\tr.xaml", UriKind.Relative);
                    break;

                // Likewise only "zh-TW" gets zh-TW.xaml; "zh-CN", "zh-HK" and any other Chinese
                // culture name fall to the zh-cN file.
                case "zh":
                    if (String.Compare(CountryCode, "zh-TW") == 0)                        
                        ResourceDic.Source = new Uri(@"..\Language\zh-TW.xaml", UriKind.Relative);                    
                    else                    
                        ResourceDic.Source = new Uri(@"..\Language\zh-cN.xaml", UriKind.Relative);
                    break;

                // A language without its own file, for example "ko" or "sv", falls back to
                // English, so every path assigns a Source before the merge below.
                default:
                    ResourceDic.Source = new Uri(@"..\Language\en.xaml", UriKind.Relative);
                    break;
            }

            // Each call appends one more merged dictionary rather than replacing the earlier one;
            // when two merged dictionaries share a key, WPF uses the one added last.
            this.Resources.MergedDictionaries.Add(ResourceDic);

        }

        /// <summary>
        /// Scrolls the four-slot monitor strip one position toward the first monitor. Because
        /// monitor_index and selected_monitor_index move in opposite directions, their sum, the
        /// absolute selected monitor, stays the same while the window moves. Paging only happens
        /// with more than four monitors; with four or fewer the click does nothing.
        /// </summary>
        private void button_Select_Left_Click(object sender, RoutedEventArgs e)
        {
            if (num_connected_monitor > 4)
            {
                // At monitor_index 0 the window is already at the start: neither index changes,
                // but the highlight and labels below are still redrawn.
                if (monitor_index > 0)
                {
                    monitor_index--;
                    selected_monitor_index++;
                }
                // Example with six monitors, monitor_index 2 and selected_monitor_index 3
                // (absolute monitor 5): after the click, monitor_index is 1 and
                // selected_monitor_index is 4. That matches no visible slot, so press_monitor_non
                // clears the highlight until the window is scrolled back.
                if (selected_monitor_index == 0)
                {
                    press_monitor1();
                }
                else if (selected_monitor_index == 1)
                {
                    press_monitor2();
                }
                else if (selected_monitor_index == 2)
                {
                    press_monitor3();
                }
                else if (selected_monitor_index == 3)
                {
                    press_monitor4();
                }
                else
                {
                    press_monitor_non();
                }
                // The four labels show consecutive model names starting at monitor_index; the list
                // is fetched once for each label.
                label_mon1.Content = read_EDID_class.Get_Monitor_ModelName_List()[monitor_index + 0];
                label_mon2.Content = read_EDID_class.Get_Monitor_ModelName_List()[monitor_index + 1];
                label_mon3.Content = read_EDID_class.Get_Monitor_ModelName_List()[monitor_index + 2];
                label_mon4.Content = read_EDID_class.Get_Monitor_ModelName_List()[monitor_index + 3];
            }
        }
        /// <summary>
        /// Mirror of the left handler: moves the window one position toward the last monitor and
        /// lowers selected_monitor_index by one, so the absolute selection is unchanged.
        /// </summary>
        private void button_Select_Right_Click(object sender, RoutedEventArgs e)
        {
            if (num_connected_monitor > 4)
            {
                // The largest allowed monitor_index is num_connected_monitor - 4, which keeps
                // monitor_index + 3, the last slot read below, at num_connected_monitor - 1. With
                // six monitors the window stops at index 2, showing monitors 2 to 5.
                if (monitor_index < (num_connected_monitor - 4))
                {
                    monitor_index++;
                    selected_monitor_index--;
                }
                // With six monitors, monitor_index 0 and selected_monitor_index 0, one click gives
                // monitor_index 1 and selected_monitor_index -1. The negative value reaches the
                // final else, and the strip shows no highlight.
                if (selected_monitor_index == 0)
                {
                    press_monitor1();
                }
                else if (selected_monitor_index == 1)
                {
                    press_monitor2();
                }
                else if (selected_monitor_index == 2)
                {
                    press_monitor3();
                }
                else if (selected_monitor_index == 3)
                {
                    press_monitor4();
                }
                else
                {
                    press_monitor_non();
                }

                label_mon1.Content = read_EDID_class.Get_Monitor_ModelName_List()[monitor_index + 0];
                label_mon2.Content = read_EDID_class.Get_Monitor_ModelName_List()[monitor_index + 1];
                label_mon3.Content = read_EDID_class.Get_Monitor_ModelName_List()[monitor_index + 2];
                label_mon4.Content = read_EDID_class.Get_Monitor_ModelName_List()[monitor_index + 3];
            }
            
        }
      
     
        /// <summary>
        /// Selecting slot one sets the relative index first, because the combo box position below
        /// is computed from it.
        /// </summary>
        private void button_monior1_Click(object sender, RoutedEventArgs e)
        {
            selected_monitor_index = 0;
            // comboBox_list_model indexes the full monitor list, so it gets the absolute position,
            // e.g. 2 + 0 = 2 when the window starts at monitor 2. Changing SelectedIndex can raise
            // SelectionChanged, so any handler for it runs before the slot is highlighted.
            comboBox_list_model.SelectedIndex = monitor_index + selected_monitor_index;
            press_monitor1();
            // The partition settings are read only after the highlight and pressed flags are set,
            // and then the preview window is closed.
            Get_Cur_Monitor_Partition_setting_from_Registry();
            Close_Preview_Window();
        }
        private void button_monior2_Click(object sender, RoutedEventArgs e)
        {
            // Same sequence as slot one with relative index 1, so the combo box moves to
            // monitor_index + 1.
            selected_monitor_index = 1;
            comboBox_list_model.SelectedIndex = monitor_index + selected_monitor_index;
            press_monitor2();
            Get_Cur_Monitor_Partition_setting_from_Registry();
            Close_Preview_Window();
        }
        private void button_monior3_Click(object sender, RoutedEventArgs e)
        {
            // Same sequence with relative index 2, pairing with press_monitor3.
            selected_monitor_index = 2;
            comboBox_list_model.SelectedIndex = monitor_index + selected_monitor_index;
            press_monitor3();
            Get_Cur_Monitor_Partition_setting_from_Registry();
            Close_Preview_Window();
        }
        private void button_monior4_Click(object sender, RoutedEventArgs e)
        {
            // Same sequence with relative index 3, pairing with press_monitor4 above.
            selected_monitor_index = 3;
            comboBox_list_model.SelectedIndex = monitor_index + selected_monitor_index;
            press_monitor4();
            Get_Cur_Monitor_Partition_setting_from_Registry();
            Close_Preview_Window();
        }
        /*****************************************************************************************************
        *                                      Button Action
        *****************************************************************************************************/

        /***********************************
         *   Projector 1 sidebar ( hide & show)
         * **********************************/
        private void hide_PJTuser1_ImportExport_expender()
        {
            // The toggle handler reads PJT_user1_expender_enable rather than the control's
            // Visibility, so the two are changed together here. Hidden keeps the expander's layout
            // space reserved, unlike Collapsed.
            PJT_User1_expender.Visibility = Visibility.Hidden;
            PJT_user1_expender_enable = false;
        }
        private void show_PJTuser1_ImportExport_expender()
        {

            PJT_User1_expender.Visibility = Visibility.Visible;
            PJT_user1_expender_enable = true;
        }
        private void hide_PJT_user1_ImportExport_button()
        {
            // The button that opens projector 1's import/export panel is both hidden and disabled,
            // and the show helper restores both.
            button_enable_PJT_user1_expander.Visibility = Visibility.Hidden;
            button_enable_PJT_user1_expander.IsEnabled = false;
        }
        private void show_PJT_user1_ImportExport_button()
        {
            button_enable_PJT_user1_expander.Visibility = Visibility.Visible;
            button_enable_PJT_user1_expander.IsEnabled = true;
        }

        private void hide_PJT_user1_ColorProfile_expender()
        {
            // Grid_PJT_User_ColorProfile_expender is one grid shared by all three projector slots;
            // hiding it here hides it whichever projector opened it, but clears only projector 1's
            // flag.
            Grid_PJT_User_ColorProfile_expender.Visibility = Visibility.Hidden;
            PJT_user1_ColorProfile_expender_enable = false;
        }
        private void show_PJT_user1_ColorProfile_expender()
        {
            // Moves the shared grid under projector 1 before revealing it; Margin is (left, top,
            // right, bottom) = (468, 39, 321, 10). Left plus right is 789 here and in the
            // projector 2 and 3 versions (616 + 173 and 770 + 19), so a stretched grid keeps the
            // same width and only slides right as the slot number rises.
            Grid_PJT_User_ColorProfile_expender.Margin = new Thickness((0 + 468), 39, (644 - 323), 10);
            Grid_PJT_User_ColorProfile_expender.Visibility = Visibility.Visible;
            PJT_user1_ColorProfile_expender_enable = true;
        }
        private void hide_PJT_user1_ColorProfile_button()
        {
            button_PJT_user1_ColorProfile_expander.Visibility = Visibility.Hidden;
            button_PJT_user1_ColorProfile_expander.IsEnabled = false;
        }
        private void show_PJT_user1_ColorProfile_button()
        {
            button_PJT_user1_ColorProfile_expander.Visibility = Visibility.Visible;
            button_PJT_user1_ColorProfile_expander.IsEnabled = true;
        }
        /***********************************
         *   Projector 2 sidebar ( hide & show)
         * **********************************/
        private void hide_PJTuser2_ImportExport_expender()
        {
            // Same pattern for projector 2's import/export expander and its own flag.
            PJT_User2_expender.Visibility = Visibility.Hidden;
            PJT_user2_expender_enable = false;
        }
        private void show_PJTuser2_ImportExport_expender()
        {

            PJT_User2_expender.Visibility = Visibility.Visible;
            PJT_user2_expender_enable = true;
        }
        private void hide_PJT_user2_ImportExport_button()
        {
            button_enable_PJT_user2_expander.Visibility = Visibility.Hidden;
            button_enable_PJT_user2_expander.IsEnabled = false;
        }
        private void show_PJT_user2_ImportExport_button()
        {
            button_enable_PJT_user2_expander.Visibility = Visibility.Visible;
            button_enable_PJT_user2_expander.IsEnabled = true;
        }

        private void hide_PJT_user2_ColorProfile_expender()
        {
            // Hides the shared color profile grid but clears only projector 2's flag.
            Grid_PJT_User_ColorProfile_expender.Visibility = Visibility.Hidden;
            PJT_user2_ColorProfile_expender_enable = false;
        }
        private void show_PJT_user2_ColorProfile_expender()
        {
            // Left margin 616 places the grid 148 units right of projector 1's position, and the
            // right margin drops by the same 148, from 321 to 173.
            Grid_PJT_User_ColorProfile_expender.Margin = new Thickness((0 + 616), 39, 173, 10);
            Grid_PJT_User_ColorProfile_expender.Visibility = Visibility.Visible;
            PJT_user2_ColorProfile_expender_enable = true;
        }
        private void hide_PJT_user2_ColorProfile_button()
        {
            button_PJT_user2_ColorProfile_expander.Visibility = Visibility.Hidden;
            button_PJT_user2_ColorProfile_expander.IsEnabled = false;
        }
        private void show_PJT_user2_ColorProfile_button()
        {
            button_PJT_user2_ColorProfile_expander.Visibility = Visibility.Visible;
            button_PJT_user2_ColorProfile_expander.IsEnabled = true;
        }
        /***********************************
         *   Projector 3 sidebar ( hide & show)
         * **********************************/
        private void hide_PJTuser3_ImportExport_expender()
        {
            // Same pattern for projector 3's import/export expander and its own flag.
            PJT_User3_expender.Visibility = Visibility.Hidden;
            PJT_user3_expender_enable = false;
        }
        private void show_PJTuser3_ImportExport_expender()
        {

            PJT_User3_expender.Visibility = Visibility.Visible;
            PJT_user3_expender_enable = true;
        }
        private void hide_PJT_user3_ImportExport_button()
        {
            button_enable_PJT_user3_expander.Visibility = Visibility.Hidden;
            button_enable_PJT_user3_expander.IsEnabled = false;
        }
        private void show_PJT_user3_ImportExport_button()
        {
            button_enable_PJT_user3_expander.Visibility = Visibility.Visible;
            button_enable_PJT_user3_expander.IsEnabled = true;
        }

        private void hide_PJT_user3_ColorProfile_expender()
        {
            // Hides the shared color profile grid but clears only projector 3's flag.
            Grid_PJT_User_ColorProfile_expender.Visibility = Visibility.Hidden;
            PJT_user3_ColorProfile_expender_enable = false;
        }
        private void show_PJT_user3_ColorProfile_expender()
        {
            // Left margin 586 + 184 = 770 moves the grid another 154 units right of projector 2,
            // and the right margin drops by the same amount, from 173 to 19.
            Grid_PJT_User_ColorProfile_expender.Margin = new Thickness((586 + 184), 39, 19, 10);
            Grid_PJT_User_ColorProfile_expender.Visibility = Visibility.Visible;
            PJT_user3_ColorProfile_expender_enable = true;
        }
        private void hide_PJT_user3_ColorProfile_button()
        {
            button_PJT_user3_ColorProfile_expander.Visibility = Visibility.Hidden;
            button_PJT_user3_ColorProfile_expander.IsEnabled = false;
        }
        private void show_PJT_user3_ColorProfile_button()
        {
            button_PJT_user3_ColorProfile_expander.Visibility = Visibility.Visible;
            button_PJT_user3_ColorProfile_expander.IsEnabled = true;
        }
        /***********************************
        *   User sidebar ( hide & show)
        * **********************************/
        private void hide_user_expender()
        {          
            // user_expender_enable mirrors this panel's visibility and is what
            // button_enable_user_expander_Click tests.
            User_expender.Visibility = System.Windows.Visibility.Hidden;
            user_expender_enable = false;
        }

        private void show_user_expender()
        {
            User_expender.Visibility = System.Windows.Visibility.Visible;
            user_expender_enable = true;

        }

        /***********************************
        *   Game3 sidebar ( hide & show)
        * **********************************/
        private void hide_game3_expender()
        {
            // Each game panel has its own flag; the set_game button helpers below close all three
            // through these hide methods, so the flags are reset too.
            Game3_expender.Visibility = System.Windows.Visibility.Hidden;
            game3_expender_enable = false;
        }

        private void show_game3_expender()
        {
            Game3_expender.Visibility = System.Windows.Visibility.Visible;
            game3_expender_enable = true;
        }

        /***********************************
        *   Game2 sidebar ( hide & show)
        * **********************************/
        private void hide_game2_expender()
        {
            Game2_expender.Visibility = System.Windows.Visibility.Hidden;
            game2_expender_enable = false;
        }

        private void show_game2_expender()
        {
            Game2_expender.Visibility = System.Windows.Visibility.Visible;
            game2_expender_enable = true;
        }

        /***********************************
        *   Game 1 sidebar ( hide & show)
        * **********************************/
        private void hide_game1_expender()
        {
            Game1_expender.Visibility = System.Windows.Visibility.Hidden;
            game1_expender_enable = false;
        }

        private void show_game1_expender()
        {
            Game1_expender.Visibility = System.Windows.Visibility.Visible;
            game1_expender_enable = true;
        }

        /***********************************
         *  Projector 1 click ( expander & ImpExp ) 
         * **********************************/
        private void button_enable_PJT_user1_expander_Click(object sender, RoutedEventArgs e)
        {
            // Hides the shared color profile grid first, so it is closed whenever projector 1's
            // import/export panel is toggled. The flag decides the direction, and the mode button
            // shows the "PJT_User1_Export" resource while the panel is open and "PJT_User1_press"
            // while it is closed.
            hide_PJT_user1_ColorProfile_expender();
            if (PJT_user1_expender_enable == false)
            {
                show_PJTuser1_ImportExport_expender();
                button_mode1_PJT_user1.SetResourceReference(Button.BackgroundProperty, "PJT_User1_Export");
                
            }
            else
            {
                hide_PJTuser1_ImportExport_expender();
                button_mode1_PJT_user1.SetResourceReference(Button.BackgroundProperty, "PJT_User1_press");
            }
        }
       
        /***********************************
         *  Projector 2 click ( expander & ImpExp ) 
         * **********************************/
        private void button_enable_PJT_user2_expander_Click(object sender, RoutedEventArgs e)
        {
            // Same toggle for projector 2; the first call closes the shared grid even if projector
            // 1 or 3 opened it.
            hide_PJT_user2_ColorProfile_expender();
            if (PJT_user2_expender_enable == false)
            {
                show_PJTuser2_ImportExport_expender();
                button_mode1_PJT_user2.SetResourceReference(Button.BackgroundProperty, "PJT_User2_Export");
                
            }
            else
            {
                hide_PJTuser2_ImportExport_expender();
                button_mode1_PJT_user2.SetResourceReference(Button.BackgroundProperty, "PJT_User2_press");
            }
        }
       
        /***********************************
         *  Projector 3 click ( expander & ImpExp ) 
         * **********************************/
        private void button_enable_PJT_user3_expander_Click(object sender, RoutedEventArgs e)
        {
            // Same toggle for projector 3, again closing the shared grid before testing the flag.
            hide_PJT_user3_ColorProfile_expender();
            if (PJT_user3_expender_enable == false)
            {
                show_PJTuser3_ImportExport_expender();
                button_mode1_PJT_user3.SetResourceReference(Button.BackgroundProperty, "PJT_User3_Export");
                
            }
            else
            {
                hide_PJTuser3_ImportExport_expender();
                button_mode1_PJT_user3.SetResourceReference(Button.BackgroundProperty, "PJT_User3_press");
            }
        }
       
         /***********************************
          *  User Expand click ( show or hide )
          * **********************************/
        private void button_enable_user_expander_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the projector handlers, this toggle leaves the color profile grid alone;
            // button_mode4 shows "User_Export" while the panel is open and "User_press" when it is
            // closed.
            if (user_expender_enable == false)
            {
                show_user_expender();
                button_mode4.SetResourceReference(Button.BackgroundProperty, "User_Export");
                
            }
            else
            {
                hide_user_expender();
                button_mode4.SetResourceReference(Button.BackgroundProperty, "User_press");
            }
        }

        /***********************************
         *  Game1 Expand click ( show or hide )
         * **********************************/
        private void button_enable_game1_expander_Click(object sender, RoutedEventArgs e)
        {
            // Closing restores "Game1_press", the same key set_game1_button_UI applies, so the
            // button returns to its selected look rather than its normal one.
            if (game1_expender_enable == false)
            {
                show_game1_expender();
                button_mode1.SetResourceReference(Button.BackgroundProperty, "Game1_Export");
                
            }
            else
            {
                hide_game1_expender();
                button_mode1.SetResourceReference(Button.BackgroundProperty, "Game1_press");
            }
        }
      
        /***********************************
        *  Game2 Expand click ( show or hide )
        * **********************************/
        private void button_enable_game2_expander_Click(object sender, RoutedEventArgs e)
        {
            // Same toggle for Game2; closing restores "Game2_press", the key set_game2_button_UI
            // uses for the selected button.
            if (game2_expender_enable == false)
            {
                show_game2_expender();
                button_mode2.SetResourceReference(Button.BackgroundProperty, "Game2_Export");
                
            }
            else
            {
                hide_game2_expender();
                button_mode2.SetResourceReference(Button.BackgroundProperty, "Game2_press");
            }
        }
    
        /***********************************
         *  Game3 Expand click ( show or hide )
         * **********************************/
        private void button_enable_game3_expander_Click(object sender, RoutedEventArgs e)
        {
            // Same toggle for Game3 and button_mode3.
            if (game3_expender_enable == false)
            {
                show_game3_expender();
                button_mode3.SetResourceReference(Button.BackgroundProperty, "Game3_Export");
                
            }
            else
            {
                hide_game3_expender();
                button_mode3.SetResourceReference(Button.BackgroundProperty, "Game3_press");
            }
        }
      
    
   
    
        /// <summary>
        /// Returns the main window's horizontal display scale as a whole-number percentage taken
        /// from the device transform. M11 is the horizontal factor from device-independent units to
        /// pixels, so 96 DPI gives 1.0 → 100, 120 DPI gives 1.25 → 125 and 144 DPI gives 1.5 → 150.
        /// The int cast truncates any remaining fraction.
        /// </summary>
        private double GetDpi()
        {
            PropertyInfo dpiXProperty = typeof(SystemParameters).GetProperty("DpiX", BindingFlags.NonPublic | BindingFlags.Static);
            PropertyInfo dpiYProperty = typeof(SystemParameters).GetProperty("Dpi", BindingFlags.NonPublic | BindingFlags.Static);
            int dpiX = (int)dpiXProperty.GetValue(null, null);
            int dpiY = (int)dpiYProperty.GetValue(null, null);
            
            Matrix m;
            PresentationSource source = PresentationSource.FromVisual(Application.Current.MainWindow);
            // PresentationSource.FromVisual returns null until the main window has a window
            // handle, for example before it is shown. In that case a temporary HwndSource is
            // created only to read the system transform, and the using block disposes it.
            if (source != null)
            {
                m = source.CompositionTarget.TransformToDevice;
            }
            else
            {
                using (HwndSource _source = new HwndSource(new HwndSourceParameters()))
                {
                    m = _source.CompositionTarget.TransformToDevice;
                }
            }
            var _dpiX = (int)(m.M11 * 100);
            var _dpiY = (int)(m.M22 * 100);
            return _dpiX;
        }

        /// <summary>
        /// Puts the mode selector into the Game1 state. Game1IsPressed is the only one of the ten
        /// mode flags set true here. Game1's button gets its pressed resource, the other two game
        /// buttons get their normal ones, and only Game1's expander toggle is visible and enabled.
        /// </summary>
        private void set_game1_button_UI()
        {
            Game1IsPressed = true;
            Game2IsPressed = false;
            Game3IsPressed = false;
            UserIsPressed = false;

            StandardIsPressed = false;
            ECOIsPressed = false;
            GraphicIsPressed = false;
            MovieIsPressed = false;

            Calibration1IsPressed = false;
            Calibration2IsPressed = false;
            
            button_mode1.SetResourceReference(Button.BackgroundProperty, "Game1_press");
            button_mode2.SetResourceReference(Button.BackgroundProperty, "Game2_normal");
            button_mode3.SetResourceReference(Button.BackgroundProperty, "Game3_normal");
            button_enable_game1_expander.IsEnabled = true;
            button_enable_game2_expander.IsEnabled = false;
            button_enable_game3_expander.IsEnabled = false;
            button_enable_game1_expander.Visibility = Visibility.Visible;
            button_enable_game2_expander.Visibility = Visibility.Hidden;
            button_enable_game3_expander.Visibility = Visibility.Hidden;
            

            // All three game panels are closed through the helpers, which also clears their flags,
            // so a panel left open by the previous mode disappears and the next click on Game1's
            // toggle opens its panel rather than closing it.
            hide_game1_expender();
            hide_game2_expender();
            hide_game3_expender();

            // The remaining mode buttons are reset by these two calls; the mode labels and
            // calibration buttons are reset explicitly below.
            set_GenericDisplayMode_UIStatustoNormal();
            set_OtherDisplayMode_UIStatustoNormal();



            // Only the selected mode's label is white; labels 2 to 8 and both calibration labels
            // are set to the gray used for unselected items.
            label_mode1.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0xff, 0xff));
            label_mode2.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode3.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode4.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode5.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode6.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode7.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode8.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));


            
            button_mode_calibration1.SetResourceReference(Button.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Button.BackgroundProperty, "Calibration2_normal");

            label_mode_calibration1.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode_calibration2.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
           
        }
        /// <summary>
        /// Same as set_game1_button_UI with Game2 as the selected mode: the pressed flag, pressed
        /// background, enabled expander toggle and white label all move to the second game button.
        /// </summary>
        private void set_game2_button_UI()
        {
            Game1IsPressed = false;
            Game2IsPressed = true;
            Game3IsPressed = false;
            UserIsPressed = false;

            StandardIsPressed = false;
            ECOIsPressed = false;
            GraphicIsPressed = false;
            MovieIsPressed = false;

            Calibration1IsPressed = false;
            Calibration2IsPressed = false;
            

            button_mode1.SetResourceReference(Button.BackgroundProperty, "Game1_normal");
            button_mode2.SetResourceReference(Button.BackgroundProperty, "Game2_press");
            button_mode3.SetResourceReference(Button.BackgroundProperty, "Game3_normal");
            button_enable_game1_expander.IsEnabled = false;
            button_enable_game2_expander.IsEnabled = true;
            button_enable_game3_expander.IsEnabled = false;
            button_enable_game1_expander.Visibility = Visibility.Hidden;
            button_enable_game2_expander.Visibility = Visibility.Visible;
            button_enable_game3_expander.Visibility = Visibility.Hidden;


            // As in the Game1 version, closing all three panels resets their flags, so Game2's
            // toggle starts from the closed state.
            hide_game1_expender();
            hide_game2_expender();
            hide_game3_expender();

            set_GenericDisplayMode_UIStatustoNormal();
            set_OtherDisplayMode_UIStatustoNormal();


            label_mode1.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode2.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0xff, 0xff));
            label_mode3.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode4.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode5.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode6.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode7.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode8.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));


            
            button_mode_calibration1.SetResourceReference(Button.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Button.BackgroundProperty, "Calibration2_normal");

            label_mode_calibration1.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode_calibration2.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
        }
       
    }
}
