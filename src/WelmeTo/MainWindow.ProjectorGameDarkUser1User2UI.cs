/*
 * Puts the projector picture-mode panel into a one-selected state for the Game Dark, User1 and
 * User2 modes. Each method runs the same three passes over the 21 mode entries. It sets the
 * matching IsPressed flag true and the other 20 false, points that mode's button background at its
 * "_press" resource and the others at "_normal", and paints that label white and the others grey.
 * It then calls helpers for the related expanders and buttons. No method reads the current state,
 * so calling one twice gives the same result, and whichever method runs last decides what is
 * shown.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WelmeTo
{
    public partial class MainWindow : System.Windows.Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Selects Game Dark. Any other mode that was marked as pressed is cleared in the same
        /// call, so no cleanup is needed beforehand. Unlike the User1 and User2 methods, it calls
        /// hide_PJT_User_Expand at the end and does not touch the per-user import/export or
        /// color-profile helpers.
        /// </summary>
        private void set_PJT_GameDark_button_UI()
        {
            // All 21 flags are written, not just the old and new selections, because this method
            // does not know which mode was pressed before. If an assignment were left out, a stale
            // true could remain beside the new one.
            PJT_User1IsPressed = false;
            PJT_User2IsPressed = false;
            PJT_User3IsPressed = false;
            PJT_UserIsPressed = false;
            PJT_PresentationIsPressed = false;
            PJT_StandardIsPressed = false;
            PJT_REC709IsPressed = false;
            PJT_MovieIsPressed = false;
            PJT_DarkCinemaIsPressed = false;
            PJT_GameIsPressed = false;
            // Of the 21 assignments, this is the only one that is true here, which keeps exactly
            // one mode flagged after the call.
            PJT_GameDarkIsPressed = true;
            PJT_SportsIsPressed = false;
            PJT_FootballIsPressed = false;
            PJT_GameBrightIsPressed = false;
            PJT_BrightIsPressed = false;
            PJT_SilentIsPressed = false;
            PJT_sRGBIsPressed = false;
            PJT_EcoProIsPressed = false;
            PJT_GameAutoIsPressed = false;
            PJT_DarkFPSIsPressed = false;
            PJT_BrightFPSIsPressed = false;

            // SetResourceReference makes each background a dynamic resource lookup by key, not a
            // fixed brush. If the resource behind a key is replaced later, the button follows it.
            // If a key is not found, the background stays at its default instead of throwing. Each
            // key is the mode name plus "_normal" or "_press", so a new mode needs both resources
            // defined.
            button_mode1_PJT_user1.SetResourceReference(Control.BackgroundProperty, "PJT_User1_normal");
            button_mode1_PJT_user2.SetResourceReference(Control.BackgroundProperty, "PJT_User2_normal");
            button_mode1_PJT_user3.SetResourceReference(Control.BackgroundProperty, "PJT_User3_normal");
            button_mode1_PJT_user.SetResourceReference(Control.BackgroundProperty, "PJT_User_normal");
            button_mode1_PJT_presentation.SetResourceReference(Control.BackgroundProperty, "PJT_Presentation_normal");
            button_mode1_PJT_standard.SetResourceReference(Control.BackgroundProperty, "PJT_Standard_normal");
            button_mode1_PJT_Rec709.SetResourceReference(Control.BackgroundProperty, "PJT_REC709_normal");
            button_mode1_PJT_movie.SetResourceReference(Control.BackgroundProperty, "PJT_Movie_normal");
            button_mode1_PJT_DarkCinema.SetResourceReference(Control.BackgroundProperty, "PJT_DarkCinema_normal");
            button_mode1_PJT_game.SetResourceReference(Control.BackgroundProperty, "PJT_Game_normal");
            // This is the only "_press" key in this pass, and it matches the single true flag
            // above. The flags and the visuals must be edited together, or the two will disagree.
            button_mode1_PJT_GameDark.SetResourceReference(Control.BackgroundProperty, "PJT_GameDark_press");
            button_mode1_PJT_sports.SetResourceReference(Control.BackgroundProperty, "PJT_Sports_normal");
            button_mode1_PJT_football.SetResourceReference(Control.BackgroundProperty, "PJT_Football_normal");
            button_mode1_PJT_GameBright.SetResourceReference(Control.BackgroundProperty, "PJT_GameBright_normal");
            button_mode1_PJT_bright.SetResourceReference(Control.BackgroundProperty, "PJT_Bright_normal");
            button_mode1_PJT_silent.SetResourceReference(Control.BackgroundProperty, "PJT_Silent_normal");
            button_mode1_PJT_sRGB.SetResourceReference(Control.BackgroundProperty, "PJT_sRGB_normal");
            button_mode1_PJT_EcoPro.SetResourceReference(Control.BackgroundProperty, "PJT_EcoPro_normal");
            button_mode1_PJT_GameAuto.SetResourceReference(Control.BackgroundProperty, "PJT_GameAuto_normal");
            button_mode1_PJT_DarkFPS.SetResourceReference(Control.BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(Control.BackgroundProperty, "PJT_BrightFPS_normal");

            // Unselected labels get opaque grey, with alpha 255 and 153 for each of red, green and
            // blue (hex #FF999999). Each assignment creates a new SolidColorBrush, so no brush
            // object is shared between labels.
            label_mode1_PJT_user1.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user2.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user3.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_presentation.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_standard.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_Rec709.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_movie.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_DarkCinema.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_game.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // The selected label is opaque white (255, 255, 255, 255), which sets it apart from
            // the grey labels around it.
            label_mode1_PJT_GameDark.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            label_mode1_PJT_sports.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_football.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_GameBright.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_bright.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_silent.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_EcoPro.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));

            // This runs after the flags and visuals are updated. It is the only helper call in the
            // Game Dark path, and no user-specific import/export or color-profile helpers are
            // called here.
            hide_PJT_User_Expand();
        }
        /// <summary>
        /// Selects User1 using the same three passes as the other selectors. It then calls show and
        /// hide helpers for the User1 import/export and color-profile controls. Because of this
        /// extra tail, it does more than a plain mode switch, and a caller that needs only the
        /// highlight cannot use it without those side effects.
        /// </summary>
        private void set_PJT_user1_button_UI()
        {
            // User1 is the single true flag here. The other 20 are cleared so that only one mode
            // stays marked, whatever was pressed before.
            PJT_User1IsPressed = true;
            PJT_User2IsPressed = false;
            PJT_User3IsPressed = false;
            PJT_UserIsPressed = false;
            PJT_PresentationIsPressed = false;
            PJT_StandardIsPressed = false;
            PJT_REC709IsPressed = false;
            PJT_MovieIsPressed = false;
            PJT_DarkCinemaIsPressed = false;
            PJT_GameIsPressed = false;
            PJT_GameDarkIsPressed = false;
            PJT_SportsIsPressed = false;
            PJT_FootballIsPressed = false;
            PJT_GameBrightIsPressed = false;
            PJT_BrightIsPressed = false;
            PJT_SilentIsPressed = false;
            PJT_sRGBIsPressed = false;
            PJT_EcoProIsPressed = false;
            PJT_GameAutoIsPressed = false;
            PJT_DarkFPSIsPressed = false;
            PJT_BrightFPSIsPressed = false;

            // The "PJT_User1_press" key goes to the User1 button, and every other button returns
            // to its "_normal" key. The User2 button is included, so moving from User2 to User1
            // resets User2's look.
            button_mode1_PJT_user1.SetResourceReference(Control.BackgroundProperty, "PJT_User1_press");
            button_mode1_PJT_user2.SetResourceReference(Control.BackgroundProperty, "PJT_User2_normal");
            button_mode1_PJT_user3.SetResourceReference(Control.BackgroundProperty, "PJT_User3_normal");
            button_mode1_PJT_user.SetResourceReference(Control.BackgroundProperty, "PJT_User_normal");
            button_mode1_PJT_presentation.SetResourceReference(Control.BackgroundProperty, "PJT_Presentation_normal");
            button_mode1_PJT_standard.SetResourceReference(Control.BackgroundProperty, "PJT_Standard_normal");
            button_mode1_PJT_Rec709.SetResourceReference(Control.BackgroundProperty, "PJT_REC709_normal");
            button_mode1_PJT_movie.SetResourceReference(Control.BackgroundProperty, "PJT_Movie_normal");
            button_mode1_PJT_DarkCinema.SetResourceReference(Control.BackgroundProperty, "PJT_DarkCinema_normal");
            button_mode1_PJT_game.SetResourceReference(Control.BackgroundProperty, "PJT_Game_normal");
            button_mode1_PJT_GameDark.SetResourceReference(Control.BackgroundProperty, "PJT_GameDark_normal");
            button_mode1_PJT_sports.SetResourceReference(Control.BackgroundProperty, "PJT_Sports_normal");
            button_mode1_PJT_football.SetResourceReference(Control.BackgroundProperty, "PJT_Football_normal");
            button_mode1_PJT_GameBright.SetResourceReference(Control.BackgroundProperty, "PJT_GameBright_normal");
            button_mode1_PJT_bright.SetResourceReference(Control.BackgroundProperty, "PJT_Bright_normal");
            button_mode1_PJT_silent.SetResourceReference(Control.BackgroundProperty, "PJT_Silent_normal");
            button_mode1_PJT_sRGB.SetResourceReference(Control.BackgroundProperty, "PJT_sRGB_normal");
            button_mode1_PJT_EcoPro.SetResourceReference(Control.BackgroundProperty, "PJT_EcoPro_normal");
            button_mode1_PJT_GameAuto.SetResourceReference(Control.BackgroundProperty, "PJT_GameAuto_normal");
            button_mode1_PJT_DarkFPS.SetResourceReference(Control.BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(Control.BackgroundProperty, "PJT_BrightFPS_normal");

            // Only the User1 label is white (255, 255, 255, 255). The other 20 are set to the
            // #FF999999 grey, each with its own new brush.
            label_mode1_PJT_user1.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            label_mode1_PJT_user2.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user3.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_presentation.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_standard.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_Rec709.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_movie.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_DarkCinema.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_game.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_GameDark.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_sports.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_football.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_GameBright.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_bright.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_silent.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_EcoPro.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));

            // The User1 import/export show helper runs first. Then the hide helpers for the User2,
            // User3 and User1 import/export expanders run in that order. The User1 hide comes
            // last, after its show call, so any swap of this order should be checked against what
            // each helper changes.
            show_PJT_user1_ImportExport_button();
            hide_PJTuser2_ImportExport_expender();
            hide_PJTuser3_ImportExport_expender();
            // The User1 expander hide runs after the hides for the other two users. This matches
            // the User2 method, which also ends this group with its own user's hide call.
            hide_PJTuser1_ImportExport_expender();

            // The color-profile group follows the same pattern of show then hide, and it covers
            // User1 only. The helpers for the other users' color profiles are not called here, so
            // their state is left as it was.
            show_PJT_user1_ColorProfile_button();
            hide_PJT_user1_ColorProfile_expender();
        }
        /// <summary>
        /// Selects User2. It mirrors the User1 method, with User2 receiving the true flag, the
        /// "_press" background and the white label. Its import/export calls are ordered differently
        /// from the User1 method, and its color-profile calls cover User2 only.
        /// </summary>
        private void set_PJT_user2_button_UI()
        {
            // The User1 flag is cleared here and User2 is set true on the next line. After the
            // call, exactly one of the 21 flags is true, just as in the other two selectors.
            PJT_User1IsPressed = false;
            PJT_User2IsPressed = true;
            PJT_User3IsPressed = false;
            PJT_UserIsPressed = false;
            PJT_PresentationIsPressed = false;
            PJT_StandardIsPressed = false;
            PJT_REC709IsPressed = false;
            PJT_MovieIsPressed = false;
            PJT_DarkCinemaIsPressed = false;
            PJT_GameIsPressed = false;
            PJT_GameDarkIsPressed = false;
            PJT_SportsIsPressed = false;
            PJT_FootballIsPressed = false;
            PJT_GameBrightIsPressed = false;
            PJT_BrightIsPressed = false;
            PJT_SilentIsPressed = false;
            PJT_sRGBIsPressed = false;
            PJT_EcoProIsPressed = false;
            PJT_GameAutoIsPressed = false;
            PJT_DarkFPSIsPressed = false;
            PJT_BrightFPSIsPressed = false;

            button_mode1_PJT_user1.SetResourceReference(Control.BackgroundProperty, "PJT_User1_normal");
            // "PJT_User2_press" is the single pressed key in this pass. The User1 button, which
            // the previous method may have left pressed, goes back to "PJT_User1_normal" one line
            // above.
            button_mode1_PJT_user2.SetResourceReference(Control.BackgroundProperty, "PJT_User2_press");
            button_mode1_PJT_user3.SetResourceReference(Control.BackgroundProperty, "PJT_User3_normal");
            button_mode1_PJT_user.SetResourceReference(Control.BackgroundProperty, "PJT_User_normal");
            button_mode1_PJT_presentation.SetResourceReference(Control.BackgroundProperty, "PJT_Presentation_normal");
            button_mode1_PJT_standard.SetResourceReference(Control.BackgroundProperty, "PJT_Standard_normal");
            button_mode1_PJT_Rec709.SetResourceReference(Control.BackgroundProperty, "PJT_REC709_normal");
            button_mode1_PJT_movie.SetResourceReference(Control.BackgroundProperty, "PJT_Movie_normal");
            button_mode1_PJT_DarkCinema.SetResourceReference(Control.BackgroundProperty, "PJT_DarkCinema_normal");
            button_mode1_PJT_game.SetResourceReference(Control.BackgroundProperty, "PJT_Game_normal");
            button_mode1_PJT_GameDark.SetResourceReference(Control.BackgroundProperty, "PJT_GameDark_normal");
            button_mode1_PJT_sports.SetResourceReference(Control.BackgroundProperty, "PJT_Sports_normal");
            button_mode1_PJT_football.SetResourceReference(Control.BackgroundProperty, "PJT_Football_normal");
            button_mode1_PJT_GameBright.SetResourceReference(Control.BackgroundProperty, "PJT_GameBright_normal");
            button_mode1_PJT_bright.SetResourceReference(Control.BackgroundProperty, "PJT_Bright_normal");
            button_mode1_PJT_silent.SetResourceReference(Control.BackgroundProperty, "PJT_Silent_normal");
            button_mode1_PJT_sRGB.SetResourceReference(Control.BackgroundProperty, "PJT_sRGB_normal");
            button_mode1_PJT_EcoPro.SetResourceReference(Control.BackgroundProperty, "PJT_EcoPro_normal");
            button_mode1_PJT_GameAuto.SetResourceReference(Control.BackgroundProperty, "PJT_GameAuto_normal");
            button_mode1_PJT_DarkFPS.SetResourceReference(Control.BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(Control.BackgroundProperty, "PJT_BrightFPS_normal");

            label_mode1_PJT_user1.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // The User2 label gets opaque white. All other labels, including User1's, go back to
            // grey at 153 per channel.
            label_mode1_PJT_user2.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            label_mode1_PJT_user3.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_presentation.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_standard.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_Rec709.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_movie.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_DarkCinema.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_game.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_GameDark.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_sports.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_football.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_GameBright.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_bright.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_silent.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_EcoPro.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));

            // The User1 import/export expander hide runs first here. Then come the User2 show
            // helper, the User3 hide and the User2 hide. In the User1 method, the selected user's
            // show call comes first and its hide call comes last.
            hide_PJTuser1_ImportExport_expender();
            show_PJT_user2_ImportExport_button();
            hide_PJTuser3_ImportExport_expender();
            // The User2 expander hide runs after show_PJT_user2_ImportExport_button, the same
            // show-then-hide order used for User1. Any later change to what these helpers affect
            // should keep the two methods' sequences consistent.
            hide_PJTuser2_ImportExport_expender();

            // Only the User2 color-profile show and hide helpers run. The User1 color-profile
            // controls are left as they were, even if User1 was the previous selection.
            show_PJT_user2_ColorProfile_button();
            hide_PJT_user2_ColorProfile_expender();
        }
    }
}
