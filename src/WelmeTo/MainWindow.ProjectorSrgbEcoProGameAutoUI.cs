/*
 * Marks one mode as the selected one in a row of 21 PJT mode buttons: sRGB, EcoPro or GameAuto,
 * one method each. Each method runs the same three passes over all 21 modes. First it clears every
 * IsPressed flag except the chosen one. Then it points every button background at its "_normal"
 * resource, except the chosen button, which gets "_press". Then it paints every label gray, except
 * the chosen label, which is white. Each method ends by calling hide_PJT_User_Expand, so the three
 * methods differ only in which mode gets the pressed values.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Timers;
using System.Management;
using System.Web.Script.Serialization;
using System.ComponentModel;
using System.Speech.Synthesis;
namespace WelmeTo
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Selects sRGB. After it runs, PJT_sRGBIsPressed is the only one of the 21 flags set to
        /// true, button_mode1_PJT_sRGB is the only button on a "_press" resource, and
        /// label_mode1_PJT_sRGB is the only white label. A new mode needs a line in each of the
        /// three passes here and in every sibling method. If one line is missed, a later selection
        /// leaves a stale flag, background or label colour from the earlier mode, and the row can
        /// show two modes as selected.
        /// </summary>
        private void set_PJT_sRGB_button_UI()
        {
            // Every flag is written on each call, not only the one that was true before. So the
            // result does not depend on which mode was selected earlier, including the case where
            // no mode was selected yet. The four user entries (User1, User2, User3 and User) are
            // cleared the same way as the named modes.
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
            PJT_SilentIsPressed = false;
            // The one true flag in this method. It must match the button given "PJT_sRGB_press"
            // and the label painted white below.
            PJT_sRGBIsPressed = true;
            PJT_EcoProIsPressed = false;
            PJT_GameAutoIsPressed = false;
            PJT_DarkFPSIsPressed = false;
            PJT_BrightFPSIsPressed = false;

            // SetResourceReference binds the background to a resource key instead of a fixed
            // brush. WPF looks the key up through the resource tree and updates the background
            // when that resource changes. Each key must exist in an enclosing resource dictionary
            // for the button to show its image. The keys follow the pattern "PJT_<Mode>_normal"
            // and "PJT_<Mode>_press", with Rec709 using "PJT_REC709_...".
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
            button_mode1_PJT_GameDark.SetResourceReference(Control.BackgroundProperty, "PJT_GameDark_normal");
            button_mode1_PJT_sports.SetResourceReference(Control.BackgroundProperty, "PJT_Sports_normal");
            button_mode1_PJT_football.SetResourceReference(Control.BackgroundProperty, "PJT_Football_normal");
            button_mode1_PJT_GameBright.SetResourceReference(Control.BackgroundProperty, "PJT_GameBright_normal");
            button_mode1_PJT_bright.SetResourceReference(Control.BackgroundProperty, "PJT_Bright_normal");
            button_mode1_PJT_silent.SetResourceReference(Control.BackgroundProperty, "PJT_Silent_normal");
            // The only "_press" key in this pass.
            button_mode1_PJT_sRGB.SetResourceReference(Control.BackgroundProperty, "PJT_sRGB_press");
            button_mode1_PJT_EcoPro.SetResourceReference(Control.BackgroundProperty, "PJT_EcoPro_normal");
            button_mode1_PJT_GameAuto.SetResourceReference(Control.BackgroundProperty, "PJT_GameAuto_normal");
            button_mode1_PJT_DarkFPS.SetResourceReference(Control.BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(Control.BackgroundProperty, "PJT_BrightFPS_normal");

            // Color.FromArgb(255, 153, 153, 153) is fully opaque gray, #999999, used for
            // unselected labels. Each label gets its own new SolidColorBrush on every call.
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
            label_mode1_PJT_silent.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // Opaque white, #FFFFFF, marks the selected label. It is the only label that differs
            // from the gray of the other 20.
            label_mode1_PJT_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            label_mode1_PJT_EcoPro.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));

            // Runs last, after the flags and all 42 visual updates are set, so it sees the
            // finished selection state.
            hide_PJT_User_Expand();
        }

        /// <summary>
        /// Selects EcoPro. The steps are the same as the sRGB method; only the pressed flag, the
        /// "_press" key and the white label move to the EcoPro entries. PJT_sRGBIsPressed and the
        /// sRGB button and label go back to their normal values here. Switching from sRGB to EcoPro
        /// therefore clears the earlier selection without any separate reset call.
        /// </summary>
        private void set_PJT_EcoPro_button_UI()
        {
            // All 21 flags are written again, so the order of calls among the mode-selection
            // methods does not matter. Whichever method runs last decides the state.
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
            PJT_SilentIsPressed = false;
            PJT_sRGBIsPressed = false;
            // The EcoPro flag is the only true one in this method.
            PJT_EcoProIsPressed = true;
            PJT_GameAutoIsPressed = false;
            PJT_DarkFPSIsPressed = false;
            PJT_BrightFPSIsPressed = false;

            // Every background is reassigned, not just the old and new selection. The method does
            // not need to know which mode was pressed before.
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
            button_mode1_PJT_GameDark.SetResourceReference(Control.BackgroundProperty, "PJT_GameDark_normal");
            button_mode1_PJT_sports.SetResourceReference(Control.BackgroundProperty, "PJT_Sports_normal");
            button_mode1_PJT_football.SetResourceReference(Control.BackgroundProperty, "PJT_Football_normal");
            button_mode1_PJT_GameBright.SetResourceReference(Control.BackgroundProperty, "PJT_GameBright_normal");
            button_mode1_PJT_bright.SetResourceReference(Control.BackgroundProperty, "PJT_Bright_normal");
            button_mode1_PJT_silent.SetResourceReference(Control.BackgroundProperty, "PJT_Silent_normal");
            button_mode1_PJT_sRGB.SetResourceReference(Control.BackgroundProperty, "PJT_sRGB_normal");
            // EcoPro takes the pressed background.
            button_mode1_PJT_EcoPro.SetResourceReference(Control.BackgroundProperty, "PJT_EcoPro_press");
            button_mode1_PJT_GameAuto.SetResourceReference(Control.BackgroundProperty, "PJT_GameAuto_normal");
            button_mode1_PJT_DarkFPS.SetResourceReference(Control.BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(Control.BackgroundProperty, "PJT_BrightFPS_normal");

            // Same #999999 gray for the 20 unselected labels.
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
            label_mode1_PJT_silent.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // EcoPro's label is the white one in this method.
            label_mode1_PJT_EcoPro.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));

            // Called at the end here as in the sRGB and GameAuto methods.
            hide_PJT_User_Expand();
        }
        /// <summary>
        /// Selects GameAuto, with the same three passes and final call as the sRGB and EcoPro
        /// methods. Calling it twice in a row writes the same values again and leaves the state
        /// unchanged.
        /// </summary>
        private void set_PJT_GameAuto_button_UI()
        {
            // Each flag is assigned false or true directly, with no reading of its current value.
            // A mode that was already selected is simply set again.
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
            PJT_SilentIsPressed = false;
            PJT_sRGBIsPressed = false;
            PJT_EcoProIsPressed = false;
            // The GameAuto flag is the only true one in this method.
            PJT_GameAutoIsPressed = true;
            PJT_DarkFPSIsPressed = false;
            PJT_BrightFPSIsPressed = false;

            // These are the normal keys for the 20 unselected buttons; only the GameAuto line
            // below uses a "_press" key.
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
            button_mode1_PJT_GameDark.SetResourceReference(Control.BackgroundProperty, "PJT_GameDark_normal");
            button_mode1_PJT_sports.SetResourceReference(Control.BackgroundProperty, "PJT_Sports_normal");
            button_mode1_PJT_football.SetResourceReference(Control.BackgroundProperty, "PJT_Football_normal");
            button_mode1_PJT_GameBright.SetResourceReference(Control.BackgroundProperty, "PJT_GameBright_normal");
            button_mode1_PJT_bright.SetResourceReference(Control.BackgroundProperty, "PJT_Bright_normal");
            button_mode1_PJT_silent.SetResourceReference(Control.BackgroundProperty, "PJT_Silent_normal");
            button_mode1_PJT_sRGB.SetResourceReference(Control.BackgroundProperty, "PJT_sRGB_normal");
            button_mode1_PJT_EcoPro.SetResourceReference(Control.BackgroundProperty, "PJT_EcoPro_normal");
            // GameAuto gets "PJT_GameAuto_press". It must stay in step with the flag above and the
            // white label below.
            button_mode1_PJT_GameAuto.SetResourceReference(Control.BackgroundProperty, "PJT_GameAuto_press");
            button_mode1_PJT_DarkFPS.SetResourceReference(Control.BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(Control.BackgroundProperty, "PJT_BrightFPS_normal");

            // Gray #999999 for every label except GameAuto's.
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
            label_mode1_PJT_silent.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_EcoPro.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // GameAuto's label is painted opaque white, marking it as the selection.
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));

            // Finishes the GameAuto selection the same way the other two methods finish theirs.
            hide_PJT_User_Expand();
        }
    }
}
