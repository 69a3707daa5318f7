/*
 * Three methods of the MainWindow partial class put the projector picture-mode button group into a
 * single-selection state, one method for each of the user3, presentation and user modes. Each
 * method writes all 21 pressed flags, with only its own mode set to true. It then points every
 * mode button's background at either that mode's "_press" or its "_normal" resource key, and
 * paints the selected label white and the other 20 grey. Finally it adjusts the related expanders
 * and buttons: the user3 method makes its own import/export and color-profile calls, and the other
 * two both call hide_PJT_User_Expand. Every flag, background and label is overwritten on each
 * call, so the most recent call alone decides what the group shows.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;


namespace WelmeTo
{

    public partial class MainWindow : Window, INotifyPropertyChanged
    {

        #region PJT display mode UI
        /// <summary>
        /// Marks user3 as the only selected picture mode. It writes 21 flags, 21 backgrounds and 21
        /// label colors, then shows and hides the user3 import/export and color-profile controls.
        /// Nothing here reads current state, so repeated calls give the same result.
        /// </summary>
        private void set_PJT_user3_button_UI()
        {
            // Exactly one of these 21 flags ends up true. Each of the three methods writes every
            // flag, so a mode added to the group must get a line in all three, or its flag would
            // keep an old true value next to the new selection.
            PJT_User1IsPressed = false;
            PJT_User2IsPressed = false;
            PJT_User3IsPressed = true;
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
            // SetResourceReference keeps a dynamic link to the named resource rather than copying
            // a brush. The key is resolved at run time, and a later change to that resource entry
            // updates the button. A key missing from the resources leaves the background at its
            // default value instead of throwing, so key spellings must match the dictionary
            // exactly.
            button_mode1_PJT_user1.SetResourceReference(BackgroundProperty, "PJT_User1_normal");
            button_mode1_PJT_user2.SetResourceReference(BackgroundProperty, "PJT_User2_normal");
            // user3 is the only button given its "_press" key here. For example, switching from
            // presentation to user3 changes PJT_Presentation_press to PJT_Presentation_normal and
            // PJT_User3_normal to PJT_User3_press, while the other 19 buttons are simply
            // reassigned their normal keys.
            button_mode1_PJT_user3.SetResourceReference(BackgroundProperty, "PJT_User3_press");
            button_mode1_PJT_user.SetResourceReference(BackgroundProperty, "PJT_User_normal");

            button_mode1_PJT_presentation.SetResourceReference(BackgroundProperty, "PJT_Presentation_normal");
            button_mode1_PJT_standard.SetResourceReference(BackgroundProperty, "PJT_Standard_normal");
            // The button field is spelled Rec709 but its resource keys use REC709, matching the
            // PJT_REC709IsPressed flag rather than the control name. Renaming one side alone would
            // break the lookup.
            button_mode1_PJT_Rec709.SetResourceReference(BackgroundProperty, "PJT_REC709_normal");
            button_mode1_PJT_movie.SetResourceReference(BackgroundProperty, "PJT_Movie_normal");
            button_mode1_PJT_DarkCinema.SetResourceReference(BackgroundProperty, "PJT_DarkCinema_normal");
            button_mode1_PJT_game.SetResourceReference(BackgroundProperty, "PJT_Game_normal");
            button_mode1_PJT_GameDark.SetResourceReference(BackgroundProperty, "PJT_GameDark_normal");
            button_mode1_PJT_sports.SetResourceReference(BackgroundProperty, "PJT_Sports_normal");
            button_mode1_PJT_football.SetResourceReference(BackgroundProperty, "PJT_Football_normal");
            button_mode1_PJT_GameBright.SetResourceReference(BackgroundProperty, "PJT_GameBright_normal");
            button_mode1_PJT_bright.SetResourceReference(BackgroundProperty, "PJT_Bright_normal");
            button_mode1_PJT_silent.SetResourceReference(BackgroundProperty, "PJT_Silent_normal");
            button_mode1_PJT_sRGB.SetResourceReference(BackgroundProperty, "PJT_sRGB_normal");
            button_mode1_PJT_EcoPro.SetResourceReference(BackgroundProperty, "PJT_EcoPro_normal");
            button_mode1_PJT_GameAuto.SetResourceReference(BackgroundProperty, "PJT_GameAuto_normal");
            button_mode1_PJT_DarkFPS.SetResourceReference(BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(BackgroundProperty, "PJT_BrightFPS_normal");

            // FromArgb takes alpha first, so (255, 153, 153, 153) is an opaque mid grey and (255,
            // 255, 255, 255) is opaque white. Each label gets a new SolidColorBrush on every call
            // instead of sharing one brush instance.
            label_mode1_PJT_user1.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user2.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // Only the user3 label gets white text, pairing with the pressed background on its
            // button. The other 20 labels are grey.
            label_mode1_PJT_user3.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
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

            // The calls run in this order: the user1 and user2 import/export expanders are hidden,
            // the user3 import/export button is shown, the user3 expander is hidden, then the
            // user3 color-profile button is shown and its expander hidden. Unlike the other two
            // methods here, this one does not call hide_PJT_User_Expand.
            hide_PJTuser1_ImportExport_expender();
            hide_PJTuser2_ImportExport_expender();
            show_PJT_user3_ImportExport_button();
            hide_PJTuser3_ImportExport_expender();
            show_PJT_user3_ColorProfile_button();
            hide_PJT_user3_ColorProfile_expender();
        }

        /// <summary>
        /// Marks presentation as the only selected picture mode, using the same flag, background
        /// and label pattern as the user3 method. It finishes with a single hide_PJT_User_Expand
        /// call in place of the per-user expander calls.
        /// </summary>
        private void set_PJT_presentation_button_UI()
        {
            // All three user flags and the generic user flag are cleared here along with the 17
            // preset-mode flags. After this call, none of the four user-related modes can still
            // read as pressed.
            PJT_User1IsPressed = false;
            PJT_User2IsPressed = false;
            PJT_User3IsPressed = false;
            PJT_UserIsPressed = false;
            PJT_PresentationIsPressed = true;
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


            // Every button gets its "_normal" key except presentation, which gets
            // PJT_Presentation_press. The keys are rewritten even when a button is already in its
            // normal state, so the result does not depend on which mode was selected before.
            button_mode1_PJT_user1.SetResourceReference(BackgroundProperty, "PJT_User1_normal");
            button_mode1_PJT_user2.SetResourceReference(BackgroundProperty, "PJT_User2_normal");
            button_mode1_PJT_user3.SetResourceReference(BackgroundProperty, "PJT_User3_normal");
            button_mode1_PJT_user.SetResourceReference(BackgroundProperty, "PJT_User_normal");
            // This is the only "_press" key assigned in this method. Two pressed backgrounds could
            // only appear together if a different code path set one without going through these
            // methods.
            button_mode1_PJT_presentation.SetResourceReference(BackgroundProperty, "PJT_Presentation_press");
            button_mode1_PJT_standard.SetResourceReference(BackgroundProperty, "PJT_Standard_normal");
            button_mode1_PJT_Rec709.SetResourceReference(BackgroundProperty, "PJT_REC709_normal");
            button_mode1_PJT_movie.SetResourceReference(BackgroundProperty, "PJT_Movie_normal");
            button_mode1_PJT_DarkCinema.SetResourceReference(BackgroundProperty, "PJT_DarkCinema_normal");
            button_mode1_PJT_game.SetResourceReference(BackgroundProperty, "PJT_Game_normal");
            button_mode1_PJT_GameDark.SetResourceReference(BackgroundProperty, "PJT_GameDark_normal");
            button_mode1_PJT_sports.SetResourceReference(BackgroundProperty, "PJT_Sports_normal");
            button_mode1_PJT_football.SetResourceReference(BackgroundProperty, "PJT_Football_normal");
            button_mode1_PJT_GameBright.SetResourceReference(BackgroundProperty, "PJT_GameBright_normal");
            button_mode1_PJT_bright.SetResourceReference(BackgroundProperty, "PJT_Bright_normal");
            button_mode1_PJT_silent.SetResourceReference(BackgroundProperty, "PJT_Silent_normal");
            button_mode1_PJT_sRGB.SetResourceReference(BackgroundProperty, "PJT_sRGB_normal");
            button_mode1_PJT_EcoPro.SetResourceReference(BackgroundProperty, "PJT_EcoPro_normal");
            button_mode1_PJT_GameAuto.SetResourceReference(BackgroundProperty, "PJT_GameAuto_normal");
            button_mode1_PJT_DarkFPS.SetResourceReference(BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(BackgroundProperty, "PJT_BrightFPS_normal");

            label_mode1_PJT_user1.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user2.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user3.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // Presentation's label is switched to opaque white. The other 20 labels, including all
            // four user-mode labels, are set to the 153 grey.
            label_mode1_PJT_presentation.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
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

            // hide_PJT_User_Expand is the last step, after the flags and visuals are set.
            // Presentation does not touch the user3 import/export or color-profile controls the
            // way the user3 method does.
            hide_PJT_User_Expand();
        }

        /// <summary>
        /// Marks the generic user mode as the only selected picture mode. It sets
        /// PJT_UserIsPressed, which is separate from the numbered User1 to User3 flags, and it ends
        /// with the same hide_PJT_User_Expand call as the presentation method.
        /// </summary>
        private void set_PJT_user_button_UI()
        {
            // User1, User2 and User3 are all cleared even though this is also a user mode. The
            // numbered user slots and the generic user mode are treated as separate, mutually
            // exclusive selections in this group.
            PJT_User1IsPressed = false;
            PJT_User2IsPressed = false;
            PJT_User3IsPressed = false;
            PJT_UserIsPressed = true;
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

            // The backgrounds follow the same one-pressed rule. Only button_mode1_PJT_user
            // receives a "_press" key, and each of the other 20 buttons is given its own "_normal"
            // key.
            button_mode1_PJT_user1.SetResourceReference(BackgroundProperty, "PJT_User1_normal");
            button_mode1_PJT_user2.SetResourceReference(BackgroundProperty, "PJT_User2_normal");
            button_mode1_PJT_user3.SetResourceReference(BackgroundProperty, "PJT_User3_normal");
            // PJT_User_press matches the PJT_UserIsPressed flag set above. The flag and the
            // background must name the same mode, or the bound state and the visible highlight
            // would disagree.
            button_mode1_PJT_user.SetResourceReference(BackgroundProperty, "PJT_User_press");
            button_mode1_PJT_presentation.SetResourceReference(BackgroundProperty, "PJT_Presentation_normal");
            button_mode1_PJT_standard.SetResourceReference(BackgroundProperty, "PJT_Standard_normal");
            button_mode1_PJT_Rec709.SetResourceReference(BackgroundProperty, "PJT_REC709_normal");
            button_mode1_PJT_movie.SetResourceReference(BackgroundProperty, "PJT_Movie_normal");
            button_mode1_PJT_DarkCinema.SetResourceReference(BackgroundProperty, "PJT_DarkCinema_normal");
            button_mode1_PJT_game.SetResourceReference(BackgroundProperty, "PJT_Game_normal");
            button_mode1_PJT_GameDark.SetResourceReference(BackgroundProperty, "PJT_GameDark_normal");
            button_mode1_PJT_sports.SetResourceReference(BackgroundProperty, "PJT_Sports_normal");
            button_mode1_PJT_football.SetResourceReference(BackgroundProperty, "PJT_Football_normal");
            button_mode1_PJT_GameBright.SetResourceReference(BackgroundProperty, "PJT_GameBright_normal");
            button_mode1_PJT_bright.SetResourceReference(BackgroundProperty, "PJT_Bright_normal");
            button_mode1_PJT_silent.SetResourceReference(BackgroundProperty, "PJT_Silent_normal");
            button_mode1_PJT_sRGB.SetResourceReference(BackgroundProperty, "PJT_sRGB_normal");
            button_mode1_PJT_EcoPro.SetResourceReference(BackgroundProperty, "PJT_EcoPro_normal");
            button_mode1_PJT_GameAuto.SetResourceReference(BackgroundProperty, "PJT_GameAuto_normal");
            button_mode1_PJT_DarkFPS.SetResourceReference(BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(BackgroundProperty, "PJT_BrightFPS_normal");

            label_mode1_PJT_user1.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user2.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user3.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // The generic user label turns white while every numbered user label and preset label
            // stays at the 153 grey. This matches the single pressed background set above.
            label_mode1_PJT_user.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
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

            // As in the presentation method, hide_PJT_User_Expand runs after all 21 flags,
            // backgrounds and label colors are set. No per-user import/export or color-profile
            // call is made for this mode.
            hide_PJT_User_Expand();
        }
        #endregion
    }
}
