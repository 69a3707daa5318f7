/*
 * Switches a panel of 21 projector picture-mode buttons so that exactly one mode shows as
 * selected, for three modes: REC709, movie and dark cinema. Each method does the same three steps.
 * It writes all 21 pressed flags with only its own mode true, points every button's Background at
 * a "_normal" resource key except its own, which gets "_press", and paints every label gray except
 * its own, which is painted white. It then calls hide_PJT_User_Expand. Every flag, button and
 * label is written on each call, so the result never depends on which mode was shown before, and
 * calling the same method twice gives the same state.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace WelmeTo
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Marks REC709 as the only selected mode. Flags, button backgrounds and label colors all
        /// change together, so they cannot disagree after the call returns. Worked example: calling
        /// this after set_PJT_movie_button_UI flips PJT_MovieIsPressed from true to false and
        /// PJT_REC709IsPressed from false to true. It also swaps the movie button from
        /// PJT_Movie_press to PJT_Movie_normal and the Rec709 button from PJT_REC709_normal to
        /// PJT_REC709_press.
        /// </summary>
        private void set_PJT_rec709_button_UI()
        {
            // All 21 flags are assigned, not just the old and new mode, so the one-true-flag rule
            // holds whatever state came before. A mode added to the panel needs a line here and in
            // both methods below, or its flag could stay true beside another mode.
            PJT_User1IsPressed = false;
            PJT_User2IsPressed = false;
            PJT_User3IsPressed = false;
            PJT_UserIsPressed = false;
            PJT_PresentationIsPressed = false;
            PJT_StandardIsPressed = false;
            // The single true flag, matching the "_press" key and the white label set further down
            // in this method.
            PJT_REC709IsPressed = true;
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

            // SetResourceReference sets a dynamic resource reference by key. The brush is looked
            // up in the element's resource scope at run time and follows later changes to that
            // resource, instead of being fixed at this call. Keys follow the pattern of mode name
            // plus "_normal" or "_press".
            button_mode1_PJT_user1.SetResourceReference(BackgroundProperty, "PJT_User1_normal");
            button_mode1_PJT_user2.SetResourceReference(BackgroundProperty, "PJT_User2_normal");
            button_mode1_PJT_user3.SetResourceReference(BackgroundProperty, "PJT_User3_normal");
            button_mode1_PJT_user.SetResourceReference(BackgroundProperty, "PJT_User_normal");
            button_mode1_PJT_presentation.SetResourceReference(BackgroundProperty, "PJT_Presentation_normal");
            button_mode1_PJT_standard.SetResourceReference(BackgroundProperty, "PJT_Standard_normal");
            // The only button given its "_press" key here. The key spells REC709 in upper case
            // while the control name uses Rec709, so a rename must keep the key string exactly as
            // the resource dictionary defines it.
            button_mode1_PJT_Rec709.SetResourceReference(BackgroundProperty, "PJT_REC709_press");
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

            // Color.FromArgb(255, 153, 153, 153) is opaque gray (hex 999999), used for every
            // unselected label. Each assignment creates a new SolidColorBrush, so the labels do
            // not share one brush instance.
            label_mode1_PJT_user1.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user2.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user3.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_presentation.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_standard.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // Opaque white (all channels 255) marks the selected label. It pairs with the REC709
            // button's "_press" background above.
            label_mode1_PJT_Rec709.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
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

            // Runs last, after the flags and all 21 buttons and labels have been set. The same
            // call ends each of the three methods.
            hide_PJT_User_Expand();
        }

        /// <summary>
        /// Same pattern as set_PJT_rec709_button_UI, with movie as the selected mode. The three
        /// methods differ only in which flag is true, which button gets "_press" and which label is
        /// white. Any change to the shared lists must be repeated in all three.
        /// </summary>
        private void set_PJT_movie_button_UI()
        {
            // Writes every flag so that only PJT_MovieIsPressed ends true. This is needed because
            // the previous mode's flag, whichever it was, must be cleared here too.
            PJT_User1IsPressed = false;
            PJT_User2IsPressed = false;
            PJT_User3IsPressed = false;
            PJT_UserIsPressed = false;           
            PJT_PresentationIsPressed = false;   
            PJT_StandardIsPressed = false;       
            PJT_REC709IsPressed = false;         
            // The selected mode for this method. Its button gets PJT_Movie_press and its label
            // gets white below.
            PJT_MovieIsPressed = true;           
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

            // Every button except the movie button is reset to its "_normal" key. Resetting all of
            // them, not only the one that was pressed before, means no earlier selection can leave
            // a stale pressed background.
            button_mode1_PJT_user1.SetResourceReference(BackgroundProperty, "PJT_User1_normal");
            button_mode1_PJT_user2.SetResourceReference(BackgroundProperty, "PJT_User2_normal");
            button_mode1_PJT_user3.SetResourceReference(BackgroundProperty, "PJT_User3_normal");
            button_mode1_PJT_user.SetResourceReference(BackgroundProperty, "PJT_User_normal");
            button_mode1_PJT_presentation.SetResourceReference(BackgroundProperty, "PJT_Presentation_normal");
            button_mode1_PJT_standard.SetResourceReference(BackgroundProperty, "PJT_Standard_normal");
            button_mode1_PJT_Rec709.SetResourceReference(BackgroundProperty, "PJT_REC709_normal");
            // The movie button's "_press" key. Worked example: after set_PJT_DarkCinema_button_UI,
            // this line and the DarkCinema line below swap which of the two buttons looks pressed.
            button_mode1_PJT_movie.SetResourceReference(BackgroundProperty, "PJT_Movie_press");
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

            // Unselected labels get the same opaque gray (255, 153, 153, 153) used by the other
            // two methods. Changing the gray means editing every such line in all three methods.
            label_mode1_PJT_user1.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user2.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user3.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_presentation.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_standard.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_Rec709.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // The movie label is the only white one in this method.
            label_mode1_PJT_movie.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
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

            // Called after all visual updates, the same as at the end of the other two methods.
            hide_PJT_User_Expand();
        }

        /// <summary>
        /// Same pattern again, with dark cinema as the selected mode. After it returns,
        /// PJT_DarkCinemaIsPressed is the only true flag, the DarkCinema button alone uses its
        /// "_press" key and its label alone is white.
        /// </summary>
        private void set_PJT_DarkCinema_button_UI()
        {
            // All 21 flags are written, with only the dark cinema flag true. Because each method
            // writes the full set, the three methods can be called in any order and the last call
            // decides the state.
            PJT_User1IsPressed = false;
            PJT_User2IsPressed = false;
            PJT_User3IsPressed = false;
            PJT_UserIsPressed = false;           
            PJT_PresentationIsPressed = false;   
            PJT_StandardIsPressed = false;       
            PJT_REC709IsPressed = false;         
            PJT_MovieIsPressed = false;          
            // The single true flag for this method. It must stay in step with the "_press" key and
            // the white label below.
            PJT_DarkCinemaIsPressed = true;      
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

            // Buttons other than DarkCinema get their "_normal" keys. The list covers the same 21
            // controls, in the same order, as in the two methods above.
            button_mode1_PJT_user1.SetResourceReference(BackgroundProperty, "PJT_User1_normal");
            button_mode1_PJT_user2.SetResourceReference(BackgroundProperty, "PJT_User2_normal");
            button_mode1_PJT_user3.SetResourceReference(BackgroundProperty, "PJT_User3_normal");
            button_mode1_PJT_user.SetResourceReference(BackgroundProperty, "PJT_User_normal");
            button_mode1_PJT_presentation.SetResourceReference(BackgroundProperty, "PJT_Presentation_normal");
            button_mode1_PJT_standard.SetResourceReference(BackgroundProperty, "PJT_Standard_normal");
            button_mode1_PJT_Rec709.SetResourceReference(BackgroundProperty, "PJT_REC709_normal");
            button_mode1_PJT_movie.SetResourceReference(BackgroundProperty, "PJT_Movie_normal");
            // The only "_press" key set by this method. A misspelled key raises no error at this
            // call; the lookup happens later through the dynamic resource reference.
            button_mode1_PJT_DarkCinema.SetResourceReference(BackgroundProperty, "PJT_DarkCinema_press");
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

            // Unselected labels are painted gray with a new brush each time, the same as in the
            // other two methods.
            label_mode1_PJT_user1.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user2.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user3.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_user.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_presentation.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_standard.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_Rec709.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_movie.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // White for the dark cinema label, matching its pressed button background and its true
            // flag.
            label_mode1_PJT_DarkCinema.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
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

            // Final step, run after the flags, backgrounds and label colors have all been updated.
            hide_PJT_User_Expand();
        }        
    }
}
