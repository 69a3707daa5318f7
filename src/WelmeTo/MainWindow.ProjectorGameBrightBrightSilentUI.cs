/*
 * Switches the projector picture-mode selector of the main window to one of three modes: Game
 * Bright, Bright or Silent, each handled by its own method. Every method follows the same three
 * steps. It rewrites all 21 pressed flags so that only its own mode is true. It rebinds the
 * background of all 21 mode buttons to that mode's "_normal" or "_press" resource, and recolours
 * all 21 labels gray or white. It then finishes by calling hide_PJT_User_Expand. Because every
 * control is written explicitly, the result does not depend on which mode was selected before the
 * call.
 */
using System.ComponentModel;

using System.Windows;

using System.Windows.Controls;
using System.Windows.Media;


namespace WelmeTo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>


    public partial class MainWindow : Window, INotifyPropertyChanged
    {

        /// <summary>
        /// Marks Game Bright as the sole selected mode. The flags, the button backgrounds and the
        /// label colours are three parallel views of the same selection, and this method keeps them
        /// in step by writing all three for every mode. A mode left out of any block would keep
        /// whatever state an earlier call gave it, so a new mode needs a line in each block of each
        /// method here.
        /// </summary>
        private void set_PJT_GameBright_button_UI()
        {
            // The four user-slot flags are cleared along with the picture-mode flags, so choosing
            // a preset also deselects any user slot that was active.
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
            PJT_GameDarkIsPressed = false;
            PJT_SportsIsPressed = false;
            PJT_FootballIsPressed = false;
            // The only flag set to true in this method. For example, if Bright was pressed before
            // the call, PJT_BrightIsPressed is now false and this flag is true.
            PJT_GameBrightIsPressed = true;
            PJT_BrightIsPressed = false;

            // These six flags belong to the same exclusive selection as those above, so they are
            // cleared too even though they sit in a separate block.
            PJT_SilentIsPressed = false;
            PJT_sRGBIsPressed = false;
            PJT_EcoProIsPressed = false;
            PJT_GameAutoIsPressed = false;
            PJT_DarkFPSIsPressed = false;
            PJT_BrightFPSIsPressed = false;


            // SetResourceReference binds the background to a resource key instead of assigning a
            // brush once. The key is looked up through the element's resources up to the
            // application's, and the button repaints if that resource is later replaced. Each key
            // is the mode name plus "_normal" or "_press" and must match the dictionary's spelling
            // exactly, since keys are case-sensitive strings.
            button_mode1_PJT_user1.SetResourceReference(Button.BackgroundProperty, "PJT_User1_normal");
            button_mode1_PJT_user2.SetResourceReference(Button.BackgroundProperty, "PJT_User2_normal");
            button_mode1_PJT_user3.SetResourceReference(Button.BackgroundProperty, "PJT_User3_normal");
            button_mode1_PJT_user.SetResourceReference(Button.BackgroundProperty, "PJT_User_normal");
			button_mode1_PJT_presentation.SetResourceReference(Button.BackgroundProperty, "PJT_Presentation_normal");
            button_mode1_PJT_standard.SetResourceReference(Button.BackgroundProperty, "PJT_Standard_normal");
            // The resource key spells the mode "REC709" while the control name uses "Rec709"; only
            // the key has to match the dictionary entry.
            button_mode1_PJT_Rec709.SetResourceReference(Button.BackgroundProperty, "PJT_REC709_normal");
            button_mode1_PJT_movie.SetResourceReference(Button.BackgroundProperty, "PJT_Movie_normal");
            button_mode1_PJT_DarkCinema.SetResourceReference(Button.BackgroundProperty, "PJT_DarkCinema_normal");
            button_mode1_PJT_game.SetResourceReference(Button.BackgroundProperty, "PJT_Game_normal");
            button_mode1_PJT_GameDark.SetResourceReference(Button.BackgroundProperty, "PJT_GameDark_normal");
            button_mode1_PJT_sports.SetResourceReference(Button.BackgroundProperty, "PJT_Sports_normal");
            button_mode1_PJT_football.SetResourceReference(Button.BackgroundProperty, "PJT_Football_normal");
            // The one button bound to its "_press" resource, matching the only true flag above;
            // the other 20 buttons get their "_normal" variant.
            button_mode1_PJT_GameBright.SetResourceReference(Button.BackgroundProperty, "PJT_GameBright_press");
            button_mode1_PJT_bright.SetResourceReference(Button.BackgroundProperty, "PJT_Bright_normal");

            button_mode1_PJT_silent.SetResourceReference(Button.BackgroundProperty, "PJT_Silent_normal");
            button_mode1_PJT_sRGB.SetResourceReference(Button.BackgroundProperty, "PJT_sRGB_normal");
            button_mode1_PJT_EcoPro.SetResourceReference(Button.BackgroundProperty, "PJT_EcoPro_normal");
            button_mode1_PJT_GameAuto.SetResourceReference(Button.BackgroundProperty, "PJT_GameAuto_normal");
            button_mode1_PJT_DarkFPS.SetResourceReference(Button.BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(Button.BackgroundProperty, "PJT_BrightFPS_normal");



            // Unselected labels get an opaque gray with red, green and blue all 153 (#FF999999). A
            // new SolidColorBrush is created for each label on each call rather than sharing one
            // brush.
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
            label_mode1_PJT_GameDark.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_sports.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_football.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // Opaque white (#FFFFFFFF) marks the selected mode's label. This is the third place,
            // after the flag and the button background, where the selection must agree.
            label_mode1_PJT_GameBright.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            label_mode1_PJT_bright.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));

            label_mode1_PJT_silent.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_EcoPro.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));

            // Called last, after all flags and visuals are updated, so anything it reads from the
            // pressed flags already reflects Game Bright as selected.
            hide_PJT_User_Expand();
        }


        /// <summary>
        /// Same pattern as set_PJT_GameBright_button_UI, with Bright as the selected mode.
        /// PJT_BrightIsPressed is the only true flag, button_mode1_PJT_bright is the only button
        /// bound to a "_press" resource, and label_mode1_PJT_bright is the only white label.
        /// </summary>
        private void set_PJT_bright_button_UI()
        {
            // All 21 flags are written again instead of clearing only the previously selected one,
            // so the method needs no knowledge of the prior mode. Calling it twice in a row leaves
            // the same state.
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
            PJT_GameDarkIsPressed = false;
            PJT_SportsIsPressed = false;
            PJT_FootballIsPressed = false;
            PJT_GameBrightIsPressed = false;
            // Switching from Game Bright to Bright flips exactly two flags:
            // PJT_GameBrightIsPressed goes from true to false just above, and this one goes from
            // false to true.
            PJT_BrightIsPressed = true;

            PJT_SilentIsPressed = false;
            PJT_sRGBIsPressed = false;
            PJT_EcoProIsPressed = false;
            PJT_GameAutoIsPressed = false;
            PJT_DarkFPSIsPressed = false;
            PJT_BrightFPSIsPressed = false;


            // Every button is rebound, including those already showing "_normal". Setting a
            // resource reference to the key it already has leaves the look unchanged, and doing so
            // keeps the method independent of the previous selection.
            button_mode1_PJT_user1.SetResourceReference(Button.BackgroundProperty, "PJT_User1_normal");
            button_mode1_PJT_user2.SetResourceReference(Button.BackgroundProperty, "PJT_User2_normal");
            button_mode1_PJT_user3.SetResourceReference(Button.BackgroundProperty, "PJT_User3_normal");
            button_mode1_PJT_user.SetResourceReference(Button.BackgroundProperty, "PJT_User_normal");
			button_mode1_PJT_presentation.SetResourceReference(Button.BackgroundProperty, "PJT_Presentation_normal");
            button_mode1_PJT_standard.SetResourceReference(Button.BackgroundProperty, "PJT_Standard_normal");
            button_mode1_PJT_Rec709.SetResourceReference(Button.BackgroundProperty, "PJT_REC709_normal");
            button_mode1_PJT_movie.SetResourceReference(Button.BackgroundProperty, "PJT_Movie_normal");
            button_mode1_PJT_DarkCinema.SetResourceReference(Button.BackgroundProperty, "PJT_DarkCinema_normal");
            button_mode1_PJT_game.SetResourceReference(Button.BackgroundProperty, "PJT_Game_normal");
            button_mode1_PJT_GameDark.SetResourceReference(Button.BackgroundProperty, "PJT_GameDark_normal");
            button_mode1_PJT_sports.SetResourceReference(Button.BackgroundProperty, "PJT_Sports_normal");
            button_mode1_PJT_football.SetResourceReference(Button.BackgroundProperty, "PJT_Football_normal");
            button_mode1_PJT_GameBright.SetResourceReference(Button.BackgroundProperty, "PJT_GameBright_normal");
            // This "_press" key takes over from the one set_PJT_GameBright_button_UI puts on
            // button_mode1_PJT_GameBright, which is reset to "_normal" just above.
            button_mode1_PJT_bright.SetResourceReference(Button.BackgroundProperty, "PJT_Bright_press");

            button_mode1_PJT_silent.SetResourceReference(Button.BackgroundProperty, "PJT_Silent_normal");
            button_mode1_PJT_sRGB.SetResourceReference(Button.BackgroundProperty, "PJT_sRGB_normal");
            button_mode1_PJT_EcoPro.SetResourceReference(Button.BackgroundProperty, "PJT_EcoPro_normal");
            button_mode1_PJT_GameAuto.SetResourceReference(Button.BackgroundProperty, "PJT_GameAuto_normal");
            button_mode1_PJT_DarkFPS.SetResourceReference(Button.BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(Button.BackgroundProperty, "PJT_BrightFPS_normal");



            // Labels use the same two colours as in the other methods, gray 153 for unselected and
            // white 255 for selected, so a change of either shade must be made in all three
            // methods to keep them consistent.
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
            label_mode1_PJT_GameDark.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_sports.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_football.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_GameBright.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // The single white label, matching PJT_BrightIsPressed and the "PJT_Bright_press"
            // background.
            label_mode1_PJT_bright.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));

            label_mode1_PJT_silent.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_EcoPro.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));

            // As in the other two methods, this call comes only after the whole selection state
            // has been rewritten.
            hide_PJT_User_Expand();

        }

        /// <summary>
        /// Same pattern again, selecting Silent, the first entry of the six-mode group. The preset
        /// and user groups are cleared just as when a mode from the larger group is picked.
        /// </summary>
        private void set_PJT_silent_button_UI()
        {
            // Worked case: if Bright was selected, this method sets PJT_BrightIsPressed to false,
            // rebinds button_mode1_PJT_bright to "PJT_Bright_normal" and turns
            // label_mode1_PJT_bright gray. Silent receives the true flag, the "_press" resource
            // and the white label.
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
            PJT_GameDarkIsPressed = false;
            PJT_SportsIsPressed = false;
            PJT_FootballIsPressed = false;
            PJT_GameBrightIsPressed = false;
            PJT_BrightIsPressed = false;

            // The only true flag in this method.
            PJT_SilentIsPressed = true;
            PJT_sRGBIsPressed = false;
            PJT_EcoProIsPressed = false;
            PJT_GameAutoIsPressed = false;
            PJT_DarkFPSIsPressed = false;
            PJT_BrightFPSIsPressed = false;


            // Unlike the blocks in the other two methods, here the GameBright and Bright lines
            // both take "_normal" keys and only the Silent line further down takes "_press".
            button_mode1_PJT_user1.SetResourceReference(Button.BackgroundProperty, "PJT_User1_normal");
            button_mode1_PJT_user2.SetResourceReference(Button.BackgroundProperty, "PJT_User2_normal");
            button_mode1_PJT_user3.SetResourceReference(Button.BackgroundProperty, "PJT_User3_normal");
            button_mode1_PJT_user.SetResourceReference(Button.BackgroundProperty, "PJT_User_normal");
			button_mode1_PJT_presentation.SetResourceReference(Button.BackgroundProperty, "PJT_Presentation_normal");
            button_mode1_PJT_standard.SetResourceReference(Button.BackgroundProperty, "PJT_Standard_normal");
            button_mode1_PJT_Rec709.SetResourceReference(Button.BackgroundProperty, "PJT_REC709_normal");
            button_mode1_PJT_movie.SetResourceReference(Button.BackgroundProperty, "PJT_Movie_normal");
            button_mode1_PJT_DarkCinema.SetResourceReference(Button.BackgroundProperty, "PJT_DarkCinema_normal");
            button_mode1_PJT_game.SetResourceReference(Button.BackgroundProperty, "PJT_Game_normal");
            button_mode1_PJT_GameDark.SetResourceReference(Button.BackgroundProperty, "PJT_GameDark_normal");
            button_mode1_PJT_sports.SetResourceReference(Button.BackgroundProperty, "PJT_Sports_normal");
            button_mode1_PJT_football.SetResourceReference(Button.BackgroundProperty, "PJT_Football_normal");
            button_mode1_PJT_GameBright.SetResourceReference(Button.BackgroundProperty, "PJT_GameBright_normal");
            button_mode1_PJT_bright.SetResourceReference(Button.BackgroundProperty, "PJT_Bright_normal");

            // Bound to "PJT_Silent_press", so a resource with that exact key must exist for the
            // pressed look to appear.
            button_mode1_PJT_silent.SetResourceReference(Button.BackgroundProperty, "PJT_Silent_press");
            button_mode1_PJT_sRGB.SetResourceReference(Button.BackgroundProperty, "PJT_sRGB_normal");
            button_mode1_PJT_EcoPro.SetResourceReference(Button.BackgroundProperty, "PJT_EcoPro_normal");
            button_mode1_PJT_GameAuto.SetResourceReference(Button.BackgroundProperty, "PJT_GameAuto_normal");
            button_mode1_PJT_DarkFPS.SetResourceReference(Button.BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(Button.BackgroundProperty, "PJT_BrightFPS_normal");



            // Colours are set directly on Foreground, which as a local value overrides any
            // style-supplied foreground on these labels until another assignment replaces it.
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
            label_mode1_PJT_GameDark.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_sports.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_football.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_GameBright.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_bright.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));

            // White for the selected Silent label; all other 20 labels in this block are gray.
            label_mode1_PJT_silent.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            label_mode1_PJT_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_EcoPro.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));

            // Runs for each of the three selections in this code, so whatever hide_PJT_User_Expand
            // hides ends up hidden whichever mode is chosen.
            hide_PJT_User_Expand();

        }

    }

}
