/*
 * Reads the current display or picture mode from the selected monitor or projector and shows it on
 * the window's mode buttons, and separately rebuilds the list of connected monitors with their
 * selector buttons. A refresh starts in FireAndWai_ReFreshGUI_CurrentDisplayMode, which hands
 * ReFreshGUI_CurrentDisplayMode to the thread pool. There, GetCurrentDisplayMode does the blocking
 * monitor poll, and the result is then marshalled to the dispatcher for SetGUI_AfterQueryMCCS.
 * That method either runs the projector query or maps current_display_mode_VCPCode to a monitor
 * button. The shared field current_display_mode_VCPCode is written by both queries and read by
 * both mappings, and curr_Device_if_PJT decides which path runs at each step.
 * Detect_Current_Monitor_Info clears the cached monitor details, enumerates monitors again, lays
 * out up to four selector buttons and presses the first one.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using BelveZa.Alririo_Class;

namespace WelmeTo
{
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Reads the projector's 3D state and picture mode and selects the matching projector
        /// button. When it is reached through SetGUI_AfterQueryMCCS it runs on the dispatcher
        /// thread, so the sleep below holds the UI for QueryDisplayMode_DelayTime.
        /// </summary>
        private void GetCurrentDisplayModeProjector()
        {
            // For any device that is not a projector the method returns without touching any flag
            // or button.
            if( curr_Device_if_PJT == true )
            {
                System.Threading.Thread.Sleep(QueryDisplayMode_DelayTime);
                // This runs before every query. The narrowing call further down runs only when the
                // 3D query returns a nonzero first value, so after a zero reading nothing narrows
                // the set again.
                Enable_all_DisplayMode_for_PJT3D();

                // Every projector mode flag is cleared first so no earlier selection survives. If
                // either query fails, or the mode code is above 20, no set_PJT_ call runs and all
                // of these flags stay false.
                PJT_BrightIsPressed = false;
                PJT_PresentationIsPressed = false;
                PJT_StandardIsPressed = false;
                PJT_REC709IsPressed = false;

                PJT_MovieIsPressed = false;
                PJT_DarkCinemaIsPressed = false;
                PJT_GameDarkIsPressed = false;
                PJT_GameBrightIsPressed = false;

                PJT_GameIsPressed = false;
                PJT_SportsIsPressed = false;
                PJT_FootballIsPressed = false; 
                PJT_User1IsPressed = false;

                PJT_User2IsPressed = false;
                PJT_User3IsPressed = false;
                PJT_UserIsPressed = false;
                PJT_SilentIsPressed = false;

                PJT_sRGBIsPressed = false;
                PJT_EcoProIsPressed = false;
                PJT_GameAutoIsPressed = false;
                PJT_DarkFPSIsPressed = false;
                PJT_BrightFPSIsPressed = false;

                //============================================================//
                UInt32 Curr_Value1=0, Curr_Value2=0;
                // The same pair of variables is reused for the 3D read and the mode read. If this
                // first query fails, the mode is never read and only the cleared flags remain.
                if( AlririoMCCS_Projector_API.Projector_GET_3D_function( ref Curr_Value1, ref Curr_Value2 )==true )
                {
                    // A nonzero first 3D value ends the method here with the Standard button
                    // selected. current_display_mode_VCPCode then keeps whatever value it held
                    // before.
                    if ( Curr_Value1 != 0 )
                    {
                        Disable_not_support_DisplayMode_for_PJT3D();
                        set_PJT_standard_button_UI();
                        return;
                    }
                    if( AlririoMCCS_Projector_API.Projector_GET_DisplayMode(ref Curr_Value1, ref Curr_Value2)==true )
                    {
                        // The projector code goes into the same field the monitor path fills in
                        // GetCurrentDisplayMode, so it overwrites any value left there by a
                        // monitor poll.
                        current_display_mode_VCPCode = Curr_Value1;

                        // Codes 0 to 20 each select exactly one button. The numbering does not
                        // follow the order of the flag resets above: for example, 9 selects
                        // DarkCinema and 13 selects the plain User button.
                        if( current_display_mode_VCPCode == 0 )
                        {
                            set_PJT_standard_button_UI();
                        }
                        else if( current_display_mode_VCPCode == 1 )
                        {
                            set_PJT_rec709_button_UI();
                        }
                        else if( current_display_mode_VCPCode == 2 )
                        {
                            set_PJT_movie_button_UI();
                        }
                        else if( current_display_mode_VCPCode == 3 )
                        {
                            set_PJT_GameDark_button_UI();
                        }
                        else if( current_display_mode_VCPCode == 4 )
                        {
                            set_PJT_GameBright_button_UI();
                        }
                        else if( current_display_mode_VCPCode == 5 )
                        {
                            set_PJT_football_button_UI();
                        }
                        else if( current_display_mode_VCPCode == 6 )
                        {
                            // The three numbered user modes, codes 6 to 8, also call
                            // set_support_ColorProfile with a matching name. No other mode makes
                            // that call.
                            set_PJT_user1_button_UI();
                            set_support_ColorProfile( "user1" );
                        }
                        else if( current_display_mode_VCPCode == 7 )
                        {
                            set_PJT_user2_button_UI();
                            set_support_ColorProfile( "user2" );
                        }
                        else if( current_display_mode_VCPCode == 8 )
                        {
                            set_PJT_user3_button_UI();
                            set_support_ColorProfile( "user3" );
                        }
                        else if( current_display_mode_VCPCode == 9 )
                        {
                            set_PJT_DarkCinema_button_UI();
                        }
                        else if( current_display_mode_VCPCode == 10 )
                        {
                            set_PJT_game_button_UI();
                        }
                        else if( current_display_mode_VCPCode == 11 )
                        {
                            set_PJT_sports_button_UI();
                        }
                        else if( current_display_mode_VCPCode == 12 )
                        {
                            set_PJT_silent_button_UI();
                        }
                        else if( current_display_mode_VCPCode == 13 )
                        {
                            // Code 13 selects the single User button, which is separate from User1
                            // to User3 at codes 6 to 8.
                            set_PJT_user_button_UI();
                        }
                        else if( current_display_mode_VCPCode == 14 )
                        {
                            set_PJT_bright_button_UI();
                        }
                        else if( current_display_mode_VCPCode == 15 )
                        {
                            set_PJT_presentation_button_UI();
                        }
                        else if ( current_display_mode_VCPCode == 16 )
                        {
                            set_PJT_sRGB_button_UI();
                        }
                        else if ( current_display_mode_VCPCode == 17 )
                        {
                            set_PJT_EcoPro_button_UI();
                        }
                        else if ( current_display_mode_VCPCode == 18 )
                        {
                            set_PJT_GameAuto_button_UI();
                        }
                        else if ( current_display_mode_VCPCode == 19 )
                        {
                            set_PJT_DarkFPS_button_UI();
                        }
                        else if ( current_display_mode_VCPCode == 20 )
                        {
                            // Twenty is the highest mapped code. Any larger value falls through
                            // with every flag still false.
                            set_PJT_BrightFPS_button_UI();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Polls the monitor's display mode up to MCCS_DETECT_COUNT times and returns whether a
        /// read succeeded. For a projector it reports success on the first pass without reading
        /// anything, because the projector path queries its own mode later in
        /// GetCurrentDisplayModeProjector. If MMCS is not workable or the device lacks Alririo VCP
        /// support, it returns false without touching the device.
        /// </summary>
        private bool GetCurrentDisplayMode()
        {
            // i counts attempts and IsOK becomes the return value. If the gate below fails, the
            // method returns false at once, with no sleep.
            int i = 0;
            bool IsOK = false;

            if( if_MMCS_workable==true && IsSupportAlririoVCP==true )
            {            
                UInt32 Curr_Value1=0, Curr_Value2=0;
                // The loop stops on the first successful read or after MCCS_DETECT_COUNT attempts.
                // A count of zero or less skips the loop and returns false.
                while( (IsOK==false) && (i<MCCS_DETECT_COUNT) )
                {
                    if ( curr_Device_if_PJT == true )
                    {
                        // A projector counts as success on the first pass with no read. The loop
                        // still sleeps MCCS_DETECT_DELAYTIME once before it exits.
                        IsOK = true;
                    }
                    else
                    {
                        // Each monitor attempt waits QueryDisplayMode_DelayTime before the read
                        // and MCCS_DETECT_DELAYTIME after it. The worst case is therefore
                        // MCCS_DETECT_COUNT × (both delays); for example, 3 tries with 50 ms and
                        // 100 ms delays block for up to 450 ms.
                        System.Threading.Thread.Sleep(QueryDisplayMode_DelayTime);
                        IsOK = AlririoMCCS_API.Monitor_GET_DisplayMode(ref Curr_Value1, ref Curr_Value2);
                        // The field is assigned after every attempt, failed ones included, so it
                        // holds Curr_Value1 as the last call left it. SetGUI_AfterQueryMCCS reads
                        // it only when IsOK came back true.
                        current_display_mode_VCPCode = Curr_Value1;
                    }
                    System.Threading.Thread.Sleep(MCCS_DETECT_DELAYTIME);
                    i++;
                }
            }

            return IsOK;
        }

        #region ...
        /// <summary>
        /// Runs the blocking poll on the thread pool. Because of ConfigureAwait(false), the code
        /// after the await may resume on a pool thread, which is why dispatcher access is checked
        /// before the UI is touched.
        /// </summary>
        private async Task ReFreshGUI_CurrentDisplayMode()
        {
            bool IsSupportMCCS = await Task.Run(() =>
            {
                return GetCurrentDisplayMode();
            }).ConfigureAwait(false);

            // Both branches end by running SetGUI_AfterQueryMCCS on the dispatcher thread.
            // Dispatcher.Invoke waits for it, so this task finishes only after the buttons are
            // updated.
            if( Dispatcher.CheckAccess() )
            {
                SetGUI_AfterQueryMCCS(IsSupportMCCS);
            }
            else
            {
                Dispatcher.Invoke(new Action(delegate {
                    SetGUI_AfterQueryMCCS(IsSupportMCCS);
                }));
            }
        }     

        /// <summary>
        /// The task from Task.Run is not kept, so the caller returns at once and never sees whether
        /// the refresh finished or threw.
        /// </summary>
        private void FireAndWai_ReFreshGUI_CurrentDisplayMode()
        {
            Task.Run(ReFreshGUI_CurrentDisplayMode);
        }
        #endregion
        /// <summary>
        /// Applies the poll result on the dispatcher thread. A projector ignores IsSupportMCCS and
        /// runs its own query. For a monitor, a false result leaves every mode flag exactly as it
        /// was.
        /// </summary>
        private void SetGUI_AfterQueryMCCS(bool IsSupportMCCS)
        {
            if ( curr_Device_if_PJT == true )
            {
                GetCurrentDisplayModeProjector();
            }
            else
            {
                if( IsSupportMCCS == true )
                {
                    // UserIsPressed is preset to true while every other monitor mode flag is
                    // cleared. The set_ call chosen below then applies the mode that was actually
                    // read.
                    Game1IsPressed = false;
                    Game2IsPressed = false;
                    Game3IsPressed = false;
                    UserIsPressed = true;

                    StandardIsPressed = false;
                    ECOIsPressed = false;
                    GraphicIsPressed = false;
                    MovieIsPressed = false;
                    sRGBIsPressed = false;
                    RGB1_IsPressed = false;
                    RGB2_IsPressed = false;
                    RGB3_IsPressed = false;
                    ReadingIsPressed = false;
                    DarkroomIsPressed = false;
                    HDRIsPressed = false; ;
                    Calibration1IsPressed = false;
                    Calibration2IsPressed = false;

                    // The branches are not in numeric order, but each code matches at most one
                    // test, so their order does not change the outcome.
                    if (current_display_mode_VCPCode == 0)
                    {
                        set_user_button_UI();
                    }
                    else if (current_display_mode_VCPCode == 5)
                    {
                        set_game1_button_UI();
                    }
                    else if (current_display_mode_VCPCode == 6)
                    {
                        set_game2_button_UI();
                    }
                    else if (current_display_mode_VCPCode == 7)
                    {
                        set_game3_button_UI();
                    }
                    else if (current_display_mode_VCPCode == 1)
                    {
                        set_standard_button_UI();
                    }
                    else if (current_display_mode_VCPCode == 2)
                    {
                        set_ECO_button_UI();
                    }
                    else if (current_display_mode_VCPCode == 3)
                    {
                        set_graphic_button_UI();
                    }
                    else if (current_display_mode_VCPCode == 4)
                    {
                        set_movie_button_UI();
                    }
                    else if (current_display_mode_VCPCode == 8)
                    {
                        set_AdobeRGB_button_UI();
                    }
                    else if (current_display_mode_VCPCode == 9)
                    {
                        // Code 9 depends on the model. If the model string contains that name or
                        // the special-model flag is set, AdobeRGB is shown; otherwise sRGB is.
                        // Curr_Model must be non-null here, because Contains is called on it
                        // directly.
                        if (Curr_Model.Contains("CP3271K P") || Alririo_Special_Model_List.Is_CP3271K_P)
                        {
                            set_AdobeRGB_button_UI();
                        }
                        else
                        {
                            set_sRGB_button_UI();
                        }
                    }
                    else if (current_display_mode_VCPCode == 10)
                    {
                        set_Rec709_button_UI();
                    }
                    else if (current_display_mode_VCPCode == 11)
                    {
                        // On that special model, code 11 shows Rec709, so both 10 and 11 can
                        // select Rec709; other models show HDR for 11.
                        if (Alririo_Special_Model_List.Is_CP3271K_P)
                        {
                            set_Rec709_button_UI();
                        }
                        else
                        {
                            set_HDR_button_UI();
                        }
                    }
                    else if (current_display_mode_VCPCode == 12)
                    {
                        set_Reading_button_UI();
                    }
                    else if (current_display_mode_VCPCode == 13)
                    {
                        set_Darkroom_button_UI();
                    }
                    else if (current_display_mode_VCPCode == 14)
                    {
                        // Codes 14 and 15 depend on the CM2241W flag. On that model, 14 shows
                        // Rec709 and 15 shows ECO, the same as code 2. Elsewhere they show sRGB
                        // and Movie.
                        if (Alririo_Special_Model_List.Is_CM2241W)
                        {
                            set_Rec709_button_UI();
                        }
                        else
                        {
                            set_sRGB_button_UI();
                        }
                    }
                    else if (current_display_mode_VCPCode == 15)
                    {
                        if (Alririo_Special_Model_List.Is_CM2241W)
                        {
                            set_ECO_button_UI();
                        }
                        else
                        {
                            set_movie_button_UI();
                        }
                    }
                    else if (current_display_mode_VCPCode == 16)
                    {
                        set_calibration1_button_UI();
                    }
                    else if (current_display_mode_VCPCode == 17)
                    {
                        set_calibration2_button_UI();
                    }
                    else
                    {
                        // Any code outside 0 to 17 shows no mode button. The User flag preset
                        // above is set before this call runs.
                        set_NoDisplayMode_button_UI();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the monitor list and selector row from a fresh enumeration. It sets control
        /// properties directly, so it has to run on the dispatcher thread.
        /// </summary>
        private void Detect_Current_Monitor_Info()
        {
            // The combo box is detached and its selection cleared before rebinding, so it starts
            // the new list with nothing selected.
            comboBox_list_model.ItemsSource = null;
            comboBox_list_model.SelectedIndex = -1;
            //===========================================================//
            Curr_Timing = null;
            // Until later code replaces it, the cached resolution falls back to 1366×768 at origin
            // 0,0; every other cached detail is nulled.
            Curr_Resolution = new Point(1366, 768);
            Curr_Coordinate = new Point(0, 0);
            Curr_Model = null;
            Curr_SN = null;
            Curr_DriverID = null;
            Curr_FullPath_Device_ID = null;
            //===========================================================//
            //Get Monitor Name & edid
            Alririo_ReadEDID.AlririoListConnectMonitor();

            comboBox_list_model.ItemsSource = read_EDID_class.Get_Monitor_ModelName_List();
            // The first entry is selected only when the list is non-empty. An empty list leaves
            // SelectedIndex at -1.
            if (comboBox_list_model.Items.Count > 0)
               comboBox_list_model.SelectedIndex = 0;
            //================================================//
            num_connected_monitor = read_EDID_class.Get_Monitor_ModelName_List().Count;

            // There are only four monitor buttons, so the left and right arrows are shown only
            // when more than four monitors are found.
            if (num_connected_monitor > 4)
            {
                button_Select_Left.IsEnabled = true;
                button_Select_Right.IsEnabled = true;
                button_Select_Left.Visibility = System.Windows.Visibility.Visible;
                button_Select_Right.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                button_Select_Left.IsEnabled = false;
                button_Select_Right.IsEnabled = false;
                button_Select_Left.Visibility = System.Windows.Visibility.Hidden;
                button_Select_Right.Visibility = System.Windows.Visibility.Hidden;
            }
                //===========================================================//          
            monitor_index = 0;
            selected_monitor_index = 0;
            

            // All four device-type flags are cleared before any monitor is pressed. With zero
            // monitors they stay cleared.
            AlririoMonitorIsPressed = false;
            NonAlririoMonitorIsPressed = false;
            PredatorMonitorIsPressed = false;
            AlririoProjectorIsPressed = false;

            // With no monitors, every button and label is hidden and disabled, and no monitor is
            // pressed.
            if (num_connected_monitor == 0)
            {
                button_monior1.IsEnabled = false;
                button_monior2.IsEnabled = false;
                button_monior3.IsEnabled = false;
                button_monior4.IsEnabled = false;

                button_monior1.Visibility = System.Windows.Visibility.Hidden;
                button_monior2.Visibility = System.Windows.Visibility.Hidden;
                button_monior3.Visibility = System.Windows.Visibility.Hidden;
                button_monior4.Visibility = System.Windows.Visibility.Hidden;

                label_mon1.Visibility = System.Windows.Visibility.Hidden;
                label_mon2.Visibility = System.Windows.Visibility.Hidden;
                label_mon3.Visibility = System.Windows.Visibility.Hidden;
                label_mon4.Visibility = System.Windows.Visibility.Hidden;

            }
            else if (num_connected_monitor == 1)
            {
                button_monior1.IsEnabled = true;
                button_monior2.IsEnabled = false;
                button_monior3.IsEnabled = false;
                button_monior4.IsEnabled = false;
                // A lone button is centred at left 248. Its label sits at top 63, a few pixels to
                // the left, so the text lines up under the button.
                button_monior1.Margin = new Thickness(248, 8, 0, 0);
                label_mon1.Margin = new Thickness(242, 63, 0, 0);

                button_monior1.Opacity = 1.0f;

                button_monior1.Visibility = System.Windows.Visibility.Visible;
                button_monior2.Visibility = System.Windows.Visibility.Hidden;
                button_monior3.Visibility = System.Windows.Visibility.Hidden;
                button_monior4.Visibility = System.Windows.Visibility.Hidden;

                label_mon1.Visibility = System.Windows.Visibility.Visible;
                label_mon2.Visibility = System.Windows.Visibility.Hidden;
                label_mon3.Visibility = System.Windows.Visibility.Hidden;
                label_mon4.Visibility = System.Windows.Visibility.Hidden;

                label_mon1.Content = read_EDID_class.Get_Monitor_ModelName_List()[0];

                press_monitor1();
            }
            else if (num_connected_monitor == 2)
            {
                button_monior1.IsEnabled = true;
                button_monior2.IsEnabled = true;
                button_monior3.IsEnabled = false;
                button_monior4.IsEnabled = false;
                // Two buttons sit 100 apart at 199 and 299, keeping the pair centred around the
                // single-button position.
                button_monior1.Margin = new Thickness(199, 8, 0, 0);
                button_monior2.Margin = new Thickness(299, 8, 0, 0);
                label_mon1.Margin = new Thickness(195, 63, 0, 0);
                label_mon2.Margin = new Thickness(294, 63, 0, 0);

                button_monior1.Opacity = 1.0f;
                button_monior2.Opacity = 1.0f;

                button_monior1.Visibility = System.Windows.Visibility.Visible;
                button_monior2.Visibility = System.Windows.Visibility.Visible;
                button_monior3.Visibility = System.Windows.Visibility.Hidden;
                button_monior4.Visibility = System.Windows.Visibility.Hidden;

                label_mon1.Visibility = System.Windows.Visibility.Visible;
                label_mon2.Visibility = System.Windows.Visibility.Visible;
                label_mon3.Visibility = System.Windows.Visibility.Hidden;
                label_mon4.Visibility = System.Windows.Visibility.Hidden;

                label_mon1.Content = read_EDID_class.Get_Monitor_ModelName_List()[0];
                label_mon2.Content = read_EDID_class.Get_Monitor_ModelName_List()[1];

                press_monitor1();
            }
            else if (num_connected_monitor == 3)
            {
                button_monior1.IsEnabled = true;
                button_monior2.IsEnabled = true;
                button_monior3.IsEnabled = true;
                button_monior4.IsEnabled = false;
                // Three buttons sit at 148, 248 and 348, with the middle one at the single-button
                // position.
                button_monior1.Margin = new Thickness(148, 8, 0, 0);
                button_monior2.Margin = new Thickness(248, 8, 0, 0);
                button_monior3.Margin = new Thickness(348, 8, 0, 0);
                label_mon1.Margin = new Thickness(143, 63, 0, 0);
                label_mon2.Margin = new Thickness(242, 63, 0, 0);
                label_mon3.Margin = new Thickness(341, 63, 0, 0);


                button_monior1.Opacity = 1.0f;
                button_monior2.Opacity = 1.0f;
                button_monior3.Opacity = 1.0f;

                button_monior1.Visibility = System.Windows.Visibility.Visible;
                button_monior2.Visibility = System.Windows.Visibility.Visible;
                button_monior3.Visibility = System.Windows.Visibility.Visible;
                button_monior4.Visibility = System.Windows.Visibility.Hidden;


                label_mon1.Visibility = System.Windows.Visibility.Visible;
                label_mon2.Visibility = System.Windows.Visibility.Visible;
                label_mon3.Visibility = System.Windows.Visibility.Visible;
                label_mon4.Visibility = System.Windows.Visibility.Hidden;

                label_mon1.Content = read_EDID_class.Get_Monitor_ModelName_List()[0];
                label_mon2.Content = read_EDID_class.Get_Monitor_ModelName_List()[1];
                label_mon3.Content = read_EDID_class.Get_Monitor_ModelName_List()[2];

                press_monitor1();
            }
            else
            {
                button_monior1.IsEnabled = true;
                button_monior2.IsEnabled = true;
                button_monior3.IsEnabled = true;
                button_monior4.IsEnabled = true;

                label_mon1.Margin = new Thickness(93, 63, 0, 0);
                label_mon2.Margin = new Thickness(195, 63, 0, 0);
                label_mon3.Margin = new Thickness(294, 63, 0, 0);
                label_mon4.Margin = new Thickness(393, 63, 0, 0);

                button_monior1.Margin = new Thickness(100, 8, 0, 0);
                button_monior2.Margin = new Thickness(199, 8, 0, 0);
                button_monior3.Margin = new Thickness(299, 8, 0, 0);
                button_monior4.Margin = new Thickness(397, 8, 0, 0);


                button_monior1.Opacity = 1.0f;
                button_monior2.Opacity = 1.0f;
                button_monior3.Opacity = 1.0f;
                button_monior4.Opacity = 1.0f;

                button_monior1.Visibility = System.Windows.Visibility.Visible;
                button_monior2.Visibility = System.Windows.Visibility.Visible;
                button_monior3.Visibility = System.Windows.Visibility.Visible;
                button_monior4.Visibility = System.Windows.Visibility.Visible;

                label_mon1.Visibility = System.Windows.Visibility.Visible;
                label_mon2.Visibility = System.Windows.Visibility.Visible;
                label_mon3.Visibility = System.Windows.Visibility.Visible;
                label_mon4.Visibility = System.Windows.Visibility.Visible;

                label_mon1.Content = read_EDID_class.Get_Monitor_ModelName_List()[0];
                label_mon2.Content = read_EDID_class.Get_Monitor_ModelName_List()[1];
                label_mon3.Content = read_EDID_class.Get_Monitor_ModelName_List()[2];
                // Index 3 always exists in this branch, because it is reached only with four or
                // more monitors.
                label_mon4.Content = read_EDID_class.Get_Monitor_ModelName_List()[3];

                // Every non-empty case ends by pressing the first monitor button, which makes it
                // the active device.
                press_monitor1();
            }
            //===================================//
            
        }
    }
}
