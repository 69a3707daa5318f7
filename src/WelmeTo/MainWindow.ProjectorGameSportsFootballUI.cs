/*
 * Shows one projector picture preset (Game, Sports or Football) as the selected one in the main
 * window's preset panel. Each of the three methods makes the same three passes over the same 21
 * presets. It writes every IsPressed flag so that only the chosen one is true, points every preset
 * button's Background at either its "_press" or its "_normal" resource, and paints the chosen
 * label white and the rest gray. Each method then calls hide_PJT_User_Expand. None of them reads
 * existing state, so the flags, backgrounds and label colours depend only on which of these
 * methods ran last.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Speech.Synthesis;
using System.Windows.Interop;
using System.ComponentModel;
using WelmeTo;

namespace WelmeTo
{
    public partial class MainWindow : Window, System.ComponentModel.INotifyPropertyChanged, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        /// Selects Game. PJT_GameIsPressed becomes true, button_mode1_PJT_game takes the
        /// "PJT_Game_press" resource and label_mode1_PJT_game turns white, while the other 20
        /// presets are set to off, normal and gray. The flag, button and label blocks list the
        /// presets in the same order, so a new preset needs one line in each block of all three
        /// methods, or the flags and visuals will disagree.
        /// </summary>
        private void set_PJT_game_button_UI()
        {
            // Every flag is written, not only the old and new ones, because this method never
            // reads which preset was active. Leaving one out would let two presets count as
            // pressed at once. Each flag's setter raises PropertyChanged only when its value
            // actually changes, so writing a flag that already holds the value notifies nothing.
            PJT_User1IsPressed = false;
            PJT_User2IsPressed = false;
            PJT_User3IsPressed = false;
            PJT_UserIsPressed = false;
            PJT_PresentationIsPressed = false;
            PJT_StandardIsPressed = false;
            PJT_REC709IsPressed = false;
            PJT_MovieIsPressed = false;
            PJT_DarkCinemaIsPressed = false;
            // This is the only true flag in the block. The sports and football methods differ from
            // this one only in which line carries true.
            PJT_GameIsPressed = true;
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

            // SetResourceReference stores a dynamic link to the named resource, not the brush
            // found at this moment. If the dictionary entry behind a key such as "PJT_Game_press"
            // is replaced later, the button follows it without this method running again. Keys use
            // the resource's own spelling, which does not always match the control name:
            // button_mode1_PJT_Rec709 takes "PJT_REC709_normal".
            button_mode1_PJT_user1.SetResourceReference(Button.BackgroundProperty, "PJT_User1_normal");
            button_mode1_PJT_user2.SetResourceReference(Button.BackgroundProperty, "PJT_User2_normal");
            button_mode1_PJT_user3.SetResourceReference(Button.BackgroundProperty, "PJT_User3_normal");
            button_mode1_PJT_user.SetResourceReference(Button.BackgroundProperty, "PJT_User_normal");
            button_mode1_PJT_presentation.SetResourceReference(Button.BackgroundProperty, "PJT_Presentation_normal");
            button_mode1_PJT_standard.SetResourceReference(Button.BackgroundProperty, "PJT_Standard_normal");
            button_mode1_PJT_Rec709.SetResourceReference(Button.BackgroundProperty, "PJT_REC709_normal");
            button_mode1_PJT_movie.SetResourceReference(Button.BackgroundProperty, "PJT_Movie_normal");
            button_mode1_PJT_DarkCinema.SetResourceReference(Button.BackgroundProperty, "PJT_DarkCinema_normal");
            // Only the chosen preset's button gets a "_press" key. This same control takes
            // "PJT_Game_normal" in the sports and football methods.
            button_mode1_PJT_game.SetResourceReference(Button.BackgroundProperty, "PJT_Game_press");
            button_mode1_PJT_GameDark.SetResourceReference(Button.BackgroundProperty, "PJT_GameDark_normal");
            button_mode1_PJT_sports.SetResourceReference(Button.BackgroundProperty, "PJT_Sports_normal");
            button_mode1_PJT_football.SetResourceReference(Button.BackgroundProperty, "PJT_Football_normal");
            button_mode1_PJT_GameBright.SetResourceReference(Button.BackgroundProperty, "PJT_GameBright_normal");
            button_mode1_PJT_bright.SetResourceReference(Button.BackgroundProperty, "PJT_Bright_normal");
            button_mode1_PJT_silent.SetResourceReference(Button.BackgroundProperty, "PJT_Silent_normal");
            button_mode1_PJT_sRGB.SetResourceReference(Button.BackgroundProperty, "PJT_sRGB_normal");
            button_mode1_PJT_EcoPro.SetResourceReference(Button.BackgroundProperty, "PJT_EcoPro_normal");
            button_mode1_PJT_GameAuto.SetResourceReference(Button.BackgroundProperty, "PJT_GameAuto_normal");
            button_mode1_PJT_DarkFPS.SetResourceReference(Button.BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(Button.BackgroundProperty, "PJT_BrightFPS_normal");

            // Inactive labels get opaque gray: alpha 0xFF (255, fully opaque) and 0x99 (153) for
            // each of red, green and blue. A new SolidColorBrush is built for every label, so no
            // two labels share a brush instance.
            label_mode1_PJT_user1.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_user2.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_user3.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_user.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_presentation.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_standard.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_Rec709.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_movie.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_DarkCinema.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            // The chosen label alone gets opaque white, with 0xFF in all four channels, against
            // the 0x99 gray of the other 20.
            label_mode1_PJT_game.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
            label_mode1_PJT_GameDark.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_sports.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_football.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_GameBright.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_bright.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_silent.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_EcoPro.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            // Called last, after every flag, background and label is in its Game state. The sports
            // and football methods end with the same call.
            hide_PJT_User_Expand();
        }

        /// <summary>
        /// Selects Sports with the same three passes as the Game method. Only PJT_SportsIsPressed
        /// is true, only button_mode1_PJT_sports uses a "_press" resource and only
        /// label_mode1_PJT_sports is white. Example: after set_PJT_game_button_UI, calling this
        /// turns PJT_GameIsPressed from true to false, moves the game button back to
        /// "PJT_Game_normal" and its label to 0x99 gray, and gives sports the pressed look.
        /// </summary>
        private void set_PJT_sports_button_UI()
        {
            // PJT_GameIsPressed is cleared here too, so moving from Game to Sports leaves no
            // earlier flag set even though the method never checks which preset came before.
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
            // This is the single true flag. It must agree with the "PJT_Sports_press" key and the
            // white sports label set further down.
            PJT_SportsIsPressed = true;
            PJT_FootballIsPressed = false;
            PJT_GameBrightIsPressed = false;
            PJT_BrightIsPressed = false;
            PJT_SilentIsPressed = false;
            PJT_sRGBIsPressed = false;
            PJT_EcoProIsPressed = false;
            PJT_GameAutoIsPressed = false;
            PJT_DarkFPSIsPressed = false;
            PJT_BrightFPSIsPressed = false;

            // Every button is pointed at a key again, including buttons already on their "_normal"
            // key. Reassigning the same key leaves that button looking the same, so this pass only
            // changes the old and new selections.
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
            // Only sports gets a "_press" resource here. Every other button, including game and
            // football, gets its "_normal" key.
            button_mode1_PJT_sports.SetResourceReference(Button.BackgroundProperty, "PJT_Sports_press");
            button_mode1_PJT_football.SetResourceReference(Button.BackgroundProperty, "PJT_Football_normal");
            button_mode1_PJT_GameBright.SetResourceReference(Button.BackgroundProperty, "PJT_GameBright_normal");
            button_mode1_PJT_bright.SetResourceReference(Button.BackgroundProperty, "PJT_Bright_normal");
            button_mode1_PJT_silent.SetResourceReference(Button.BackgroundProperty, "PJT_Silent_normal");
            button_mode1_PJT_sRGB.SetResourceReference(Button.BackgroundProperty, "PJT_sRGB_normal");
            button_mode1_PJT_EcoPro.SetResourceReference(Button.BackgroundProperty, "PJT_EcoPro_normal");
            button_mode1_PJT_GameAuto.SetResourceReference(Button.BackgroundProperty, "PJT_GameAuto_normal");
            button_mode1_PJT_DarkFPS.SetResourceReference(Button.BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(Button.BackgroundProperty, "PJT_BrightFPS_normal");

            // All 21 labels are set on each call, not just the two that change, so a label left
            // white by any earlier selection returns to the 0x99 gray.
            label_mode1_PJT_user1.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_user2.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_user3. Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_user.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_presentation.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_standard.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_Rec709.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_movie.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_DarkCinema.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_game.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_GameDark.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            // The sports label alone is white (0xFF red, green and blue). In the game and football
            // methods it gets the gray brush instead.
            label_mode1_PJT_sports.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
            label_mode1_PJT_football.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_GameBright.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_bright.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_silent.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_EcoPro.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            // Runs after the Sports state is fully in place, matching the last step of the Game
            // and Football methods.
            hide_PJT_User_Expand();
        }

        /// <summary>
        /// Selects Football using the same flag, background and label passes as the other two
        /// methods. Only PJT_FootballIsPressed is true, only button_mode1_PJT_football gets
        /// "PJT_Football_press" and only label_mode1_PJT_football is white. Example: coming from
        /// Sports, PJT_SportsIsPressed drops to false, the sports button returns to
        /// "PJT_Sports_normal" and its label to gray, while the 19 presets that were already off
        /// are written again with the same values.
        /// </summary>
        private void set_PJT_football_button_UI()
        {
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
            // This is the one true flag for this selection. Both PJT_GameIsPressed and
            // PJT_SportsIsPressed are written false around it, whichever preset was on before.
            PJT_FootballIsPressed = true;
            PJT_GameBrightIsPressed = false;
            PJT_BrightIsPressed = false;
            PJT_SilentIsPressed = false;
            PJT_sRGBIsPressed = false;
            PJT_EcoProIsPressed = false;
            PJT_GameAutoIsPressed = false;
            PJT_DarkFPSIsPressed = false;
            PJT_BrightFPSIsPressed = false;

            // As in the other methods, the buttons follow their resources dynamically. A key
            // missing from the resources would leave that button without the intended background
            // rather than change the flags set above.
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
            // Football is the only button given a "_press" key in this method.
            button_mode1_PJT_football.SetResourceReference(Button.BackgroundProperty, "PJT_Football_press");
            button_mode1_PJT_GameBright.SetResourceReference(Button.BackgroundProperty, "PJT_GameBright_normal");
            button_mode1_PJT_bright.SetResourceReference(Button.BackgroundProperty, "PJT_Bright_normal");
            button_mode1_PJT_silent.SetResourceReference(Button.BackgroundProperty, "PJT_Silent_normal");
            button_mode1_PJT_sRGB.SetResourceReference(Button.BackgroundProperty, "PJT_sRGB_normal");
            button_mode1_PJT_EcoPro.SetResourceReference(Button.BackgroundProperty, "PJT_EcoPro_normal");
            button_mode1_PJT_GameAuto.SetResourceReference(Button.BackgroundProperty, "PJT_GameAuto_normal");
            button_mode1_PJT_DarkFPS.SetResourceReference(Button.BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(Button.BackgroundProperty, "PJT_BrightFPS_normal");

            // The same gray brush is rebuilt for each inactive label, so no label keeps the white
            // brush from an earlier selection.
            label_mode1_PJT_user1.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_user2.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_user3.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_user.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_presentation.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_standard.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_Rec709.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_movie.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_DarkCinema.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_game.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_GameDark.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_sports.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            // The football label is the only white one. Game and sports labels were set to gray
            // just above.
            label_mode1_PJT_football.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
            label_mode1_PJT_GameBright.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_bright.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_silent.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_EcoPro.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(0xFF, 0x99, 0x99, 0x99));
            // Final step, shared with the Game and Sports methods, after all 21 presets have their
            // Football flags and visuals.
            hide_PJT_User_Expand();
        }
    }
}
