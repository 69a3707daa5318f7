/*
 * Handles the projector controls in the main window. Three picture-mode buttons and a set of
 * colour-profile buttons each send one fixed integer code through AlririoMCCS_Projector_API and
 * store the returned status in MCCS_status. Before a picture mode is sent, the app-sync toggle is
 * switched off with a tray balloon, the button visuals are updated and the code is recorded in
 * current_display_mode_VCPCode. The user1 to user3 buttons open and close a colour-profile panel,
 * closing the import/export panel first. After each profile is sent, the recorded mode code
 * decides which user panel, if any, is folded back to its pressed look.
 */
using System.Windows;
using BelveZa.Alririo_Class;

namespace WelmeTo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Sends display mode code 18. A manual mode choice turns off app sync first. The balloon
        /// text is built after the toggle is cleared, so it shows whatever label_AppSync_OnOff
        /// holds at that moment, and it stays up for 500 milliseconds.
        /// </summary>
        private void button_mode1_PJT_GameAuto_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header + ": " + label_AppSync_OnOff.Content;
                this.AlririoNotifyIcon.ShowBalloonTip(500);
            }

            // The button visuals are set before the device call, so the UI changes even when the
            // call returns a failure status in MCCS_status.
            set_PJT_GameAuto_button_UI();

            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(18);
            // The code is recorded without checking MCCS_status.
            // PJT_displaymode_button_change_ColorProfile reads it later, and 18 matches none of
            // its user cases.
            current_display_mode_VCPCode = 18;
        }

        /// <summary>
        /// Follows the same sequence as the Game Auto handler, with display mode code 19.
        /// </summary>
        private void button_mode1_PJT_DarkFPS_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header + ": " + label_AppSync_OnOff.Content;
                this.AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_DarkFPS_button_UI();

            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(19);
            current_display_mode_VCPCode = 19;
        }
        /// <summary>
        /// Follows the same sequence again, with display mode code 20.
        /// </summary>
        private void button_mode1_PJT_BrightFPS_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header + ": " + label_AppSync_OnOff.Content;
                this.AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_BrightFPS_button_UI();

            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(20);
            current_display_mode_VCPCode = 20;
        }

        /// <summary>
        /// Toggles the user1 colour-profile panel, using PJT_user1_ColorProfile_expender_enable as
        /// its current open state.
        /// </summary>
        private void button_PJT_user1_ColorProfile_expander_Click(object sender, RoutedEventArgs e)
        {
            // The import/export panel is closed in both branches, so it is not left open beside
            // the colour-profile panel.
            hide_PJTuser1_ImportExport_expender();

            if (PJT_user1_ColorProfile_expender_enable == false)
            {
                show_PJT_user1_ColorProfile_expender();
                // SetResourceReference binds the background to a resource key instead of a fixed
                // brush, so the button follows any later change to that resource. The closing
                // branch switches it back to the pressed key.
                button_mode1_PJT_user1.SetResourceReference(BackgroundProperty, "PJT_User1_ColorProfile");
            }
            else
            {
                hide_PJT_user1_ColorProfile_expender();
                button_mode1_PJT_user1.SetResourceReference(BackgroundProperty, "PJT_User1_press");
            }
        }
        /// <summary>
        /// Works like the user1 toggle, with the user2 flag, panels and resource keys.
        /// </summary>
        private void button_PJT_user2_ColorProfile_expander_Click(object sender, RoutedEventArgs e)
        {
            hide_PJTuser2_ImportExport_expender();

            if (PJT_user2_ColorProfile_expender_enable == false)
            {
                show_PJT_user2_ColorProfile_expender();
                button_mode1_PJT_user2.SetResourceReference(BackgroundProperty, "PJT_User2_ColorProfile");
            }
            else
            {
                hide_PJT_user2_ColorProfile_expender();
                button_mode1_PJT_user2.SetResourceReference(BackgroundProperty, "PJT_User2_press");
            }
        }
        /// <summary>
        /// Works like the user1 toggle, with the user3 flag, panels and resource keys.
        /// </summary>
        private void button_PJT_user3_ColorProfile_expander_Click(object sender, RoutedEventArgs e)
        {
            hide_PJTuser3_ImportExport_expender();

            if (PJT_user3_ColorProfile_expender_enable == false)
            {
                show_PJT_user3_ColorProfile_expender();
                button_mode1_PJT_user3.SetResourceReference(BackgroundProperty, "PJT_User3_ColorProfile");
            }
            else
            {
                hide_PJT_user3_ColorProfile_expender();
                button_mode1_PJT_user3.SetResourceReference(BackgroundProperty, "PJT_User3_press");
            }
        }

        /// <summary>
        /// Runs after every colour-profile choice. Only codes 6, 7 and 8 act, and each closes one
        /// user's colour-profile panel and restores its pressed background. Any other code, such as
        /// 18 after Game Auto, changes nothing. Example: with code 7 recorded, picking Movie closes
        /// the user2 panel and sets its background to PJT_User2_press.
        /// </summary>
        private void PJT_displaymode_button_change_ColorProfile()
        {
            if (current_display_mode_VCPCode == 6)
            {
                hide_PJT_user1_ColorProfile_expender();
                button_mode1_PJT_user1.SetResourceReference(BackgroundProperty, "PJT_User1_press");
            }
            else if (current_display_mode_VCPCode == 7)
            {
                hide_PJT_user2_ColorProfile_expender();
                button_mode1_PJT_user2.SetResourceReference(BackgroundProperty, "PJT_User2_press");
            }
            else if (current_display_mode_VCPCode == 8)
            {
                hide_PJT_user3_ColorProfile_expender();
                button_mode1_PJT_user3.SetResourceReference(BackgroundProperty, "PJT_User3_press");
            }
        }

        /// <summary>
        /// Each profile handler sends one fixed profile code, stores the returned status, then
        /// folds the user panel. The fold is chosen by the recorded display mode, not by the
        /// profile code just sent.
        /// </summary>
        private void PJT_button_ColorProfile_Presentation_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(15);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_Standard_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(0);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_REC709_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(1);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_Movie_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(2);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_DarkCinema_Click(object sender, RoutedEventArgs e)
        {
            // Profile codes do not follow button order, so each handler carries its own literal:
            // Dark Cinema sends 9 and Game sends 10.
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(9);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_Game_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(10);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_GameDark_Click(object sender, RoutedEventArgs e)
        {
            // Game Dark, Game Bright and Football use codes 3, 4 and 5.
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(3);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_Sports_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(11);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_Football_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(5);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_GameBright_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(4);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_Bright_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(14);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_Silent_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(12);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_sRGB_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(16);

            PJT_displaymode_button_change_ColorProfile();
        }

        /// <summary>
        /// Profile codes 18, 19 and 20 are the same numbers the Game Auto, Dark FPS and Bright FPS
        /// mode buttons send as display modes.
        /// </summary>
        private void PJT_button_ColorProfile_GameAuto_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(18);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_DarkFPS_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(19);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_BrightFPS_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(20);

            PJT_displaymode_button_change_ColorProfile();
        }

        /// <summary>
        /// User profiles use codes 6, 7 and 8, the same values
        /// PJT_displaymode_button_change_ColorProfile tests in current_display_mode_VCPCode. That
        /// field is not updated by any profile handler, so the panel that closes depends on the
        /// mode recorded earlier.
        /// </summary>
        private void PJT_button_ColorProfile_User1_Click(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(6);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_User2_Click(object sender, RoutedEventArgs e)
        {
            // Picking User2 while the recorded mode is 6 closes the user1 panel, not user2.
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(7);

            PJT_displaymode_button_change_ColorProfile();
        }

        private void PJT_button_ColorProfile_User3_Click(object sender, RoutedEventArgs e)
        {
            // The User3 profile sends code 8 and, like every profile handler, leaves
            // current_display_mode_VCPCode unchanged.
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_ColorProfile(8);

            PJT_displaymode_button_change_ColorProfile();
        }

    }
}
