/*
 * Drives the look of the display-mode and projector-mode button panels on MainWindow.
 * set_Reading_button_UI, set_Darkroom_button_UI and set_PJT_standard_button_UI each mark one mode
 * pressed by setting its IsPressed flag true and the rest false. They then repaint buttons through
 * SetResourceReference and recolour labels: unselected buttons get a "_normal" resource and an
 * opaque grey 0x99 label, and the chosen one gets a "_press" resource and a white label.
 * set_NoDisplayMode_button_UI clears every selection through the group reset helpers. Which
 * buttons are touched depends on entries equal to 1 in Alririo_DisplayMode_supprt_list and on
 * flags in BelveZa.Alririo_Class.Alririo_Special_Model_List.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.ComponentModel;
using System.Drawing;
using Window = System.Windows.Window;
using Path = System.IO.Path;
using Exception = System.Exception;
using Point = System.Windows.Point;
using ColorConverter = System.Windows.Media.ColorConverter;
using Color = System.Windows.Media.Color;
using System.Web.Script.Serialization;
using BelveZa;


namespace WelmeTo
{
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        #region DisplayMode UI Function
        /// <summary>
        /// Selects Reading mode by clearing the display-mode flags below except ReadingIsPressed,
        /// greying the generic and other-mode groups, then painting button_mode13_reading with
        /// "Reading_press" and a white label. Game1IsPressed to Game3IsPressed are not touched
        /// here. set_GameMode_UIStatustoNormal is not called, so the game button backgrounds are
        /// not reset. Only their labels label_mode1 to label_mode3 turn grey, through the generic
        /// reset.
        /// </summary>
        private void set_Reading_button_UI()
        {
            // Of the flags set in this block only ReadingIsPressed ends true; when a mode is
            // added, keep this block in step with the matching blocks in set_Darkroom_button_UI
            // and set_NoDisplayMode_button_UI.
            UserIsPressed = false;
            StandardIsPressed = false;
            ECOIsPressed = false;
            GraphicIsPressed = false;
            MovieIsPressed = false;
            sRGBIsPressed = false;
            RGB1_IsPressed = false;
            RGB2_IsPressed = false;
            RGB3_IsPressed = false;
            ReadingIsPressed = true;
            DarkroomIsPressed = false;
            HDRIsPressed = false;
            Calibration1IsPressed = false;
            Calibration2IsPressed = false;


            //游戏模式UI
            set_GenericDisplayMode_UIStatustoNormal();

            //另外一组模式
            if (Alririo_DisplayMode_supprt_list[5] == 1)
            {
                // Each button is redrawn only when its entry in Alririo_DisplayMode_supprt_list is
                // 1, so buttons for modes the display lacks keep whatever look they had.
                button_mode9_AdobeRGB.SetResourceReference(Button.BackgroundProperty, "RGB1_normal");
                label_mode9_AdobeRGB.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            // The sRGB mode has two possible buttons. When entries 4, 1 and 0 are all 1,
            // button_mode10_sRGB is reset to "sRGB_normal"; when only entry 4 is 1,
            // button_mode10_sRGB2 is reset instead. Example: entries [0]=1, [1]=0, [4]=1 fail the
            // first test and take the else branch, so only button_mode10_sRGB2 changes.
            if (Alririo_DisplayMode_supprt_list[4] == 1 && Alririo_DisplayMode_supprt_list[1] == 1 && Alririo_DisplayMode_supprt_list[0] == 1)
            {
                button_mode10_sRGB.SetResourceReference(Button.BackgroundProperty, "sRGB_normal");
                label_mode10_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            else if (Alririo_DisplayMode_supprt_list[4] == 1)
            {
                // The key here is fixed to "RGB2_normal", whereas
                // set_OtherDisplayMode_UIStatustoNormal chooses it from sRGB_UI_positon_index.
                button_mode10_sRGB2.SetResourceReference(Button.BackgroundProperty, "RGB2_normal");
                label_mode10_sRGB2.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            if (Alririo_DisplayMode_supprt_list[3] == 1)
            {
                button_mode11_Rec709.SetResourceReference(Button.BackgroundProperty, "RGB3_normal");
                label_mode11_Rec709.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }


            if (Alririo_DisplayMode_supprt_list[2] == 1)
            {
                button_mode12_HDR.SetResourceReference(Button.BackgroundProperty, "sRGB_normal");
                label_mode12HDR.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            // The Reading button is painted pressed without checking entry 1. SetResourceReference
            // binds the background to the resource key the way a DynamicResource does, so a later
            // change to that dictionary entry also updates the button.
            button_mode13_reading.SetResourceReference(Button.BackgroundProperty, "Reading_press");
            label_mode13_reading.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0xff, 0xff));
            // Entry 0 gates the Darkroom button; in set_Darkroom_button_UI the roles swap and
            // entry 1 gates the Reading button instead.
            if (Alririo_DisplayMode_supprt_list[0] == 1)
            {
                button_mode14_darkroom.SetResourceReference(Button.BackgroundProperty, "Darkroom_normal");
                label_mode14_darkroom.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            // The two calibration buttons and their labels are reset with no support-list check in
            // both the Reading and the Darkroom selection.
            button_mode_calibration1.SetResourceReference(Button.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Button.BackgroundProperty, "Calibration2_normal");
            label_mode_calibration1.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode_calibration2.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));

        }

        /// <summary>
        /// Selects Darkroom mode with the same steps as set_Reading_button_UI, except that
        /// DarkroomIsPressed is the flag set true, the Reading button is greyed when entry 1 is 1,
        /// and button_mode14_darkroom gets "Darkroom_press" and a white label.
        /// </summary>
        private void set_Darkroom_button_UI()
        {
            UserIsPressed = false;
            StandardIsPressed = false;
            ECOIsPressed = false;
            GraphicIsPressed = false;
            MovieIsPressed = false;
            sRGBIsPressed = false;
            RGB1_IsPressed = false;
            RGB2_IsPressed = false;
            RGB3_IsPressed = false;
            ReadingIsPressed = false;
            DarkroomIsPressed = true;
            HDRIsPressed = false;
            Calibration1IsPressed = false;
            Calibration2IsPressed = false;

            //游戏模式UI
            set_GenericDisplayMode_UIStatustoNormal();

            //另外一组模式
            if (Alririo_DisplayMode_supprt_list[5] == 1)
            {
                button_mode9_AdobeRGB.SetResourceReference(Button.BackgroundProperty, "RGB1_normal");
                label_mode9_AdobeRGB.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            if (Alririo_DisplayMode_supprt_list[4] == 1 && Alririo_DisplayMode_supprt_list[1] == 1 && Alririo_DisplayMode_supprt_list[0] == 1)
            {
                button_mode10_sRGB.SetResourceReference(Button.BackgroundProperty, "sRGB_normal");
                label_mode10_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            else if (Alririo_DisplayMode_supprt_list[4] == 1)
            {
                button_mode10_sRGB2.SetResourceReference(Button.BackgroundProperty, "RGB2_normal");
                label_mode10_sRGB2.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            if (Alririo_DisplayMode_supprt_list[3] == 1)
            {
                button_mode11_Rec709.SetResourceReference(Button.BackgroundProperty, "RGB3_normal");
                label_mode11_Rec709.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }


            if (Alririo_DisplayMode_supprt_list[2] == 1)
            {
                button_mode12_HDR.SetResourceReference(Button.BackgroundProperty, "sRGB_normal");
                label_mode12HDR.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            // Entry 1 gates the Reading button, the same mapping
            // set_OtherDisplayMode_UIStatustoNormal uses.
            if (Alririo_DisplayMode_supprt_list[1] == 1)
            {
                button_mode13_reading.SetResourceReference(Button.BackgroundProperty, "Reading_normal");
                label_mode13_reading.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            // Unlike the other buttons in this group, the pressed Darkroom button is set without
            // checking entry 0.
            button_mode14_darkroom.SetResourceReference(Button.BackgroundProperty, "Darkroom_press");
            label_mode14_darkroom.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0xff, 0xff));
            button_mode_calibration1.SetResourceReference(Button.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Button.BackgroundProperty, "Calibration2_normal");
            label_mode_calibration1.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode_calibration2.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
        }

        /// <summary>
        /// Clears every selection: all display-mode flags, including the three game flags, become
        /// false, and the game, generic and other-mode groups return to their unselected look. None
        /// of the three helpers repaints the calibration buttons, so those keep their current
        /// background.
        /// </summary>
        private void set_NoDisplayMode_button_UI()
        {
            // Unlike the single-mode selectors above, this also clears the three game flags.
            Game1IsPressed = false;
            Game2IsPressed = false;
            Game3IsPressed = false;

            UserIsPressed = false;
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
            HDRIsPressed = false;
            Calibration1IsPressed = false;
            Calibration2IsPressed = false;

            // The three resets touch separate groups: buttons 1–3 and game expanders, buttons 4–8
            // with labels 1–8 and the user expander, then buttons 9–14. Their order therefore does
            // not change the result.
            set_GameMode_UIStatustoNormal();
            set_GenericDisplayMode_UIStatustoNormal();
            set_OtherDisplayMode_UIStatustoNormal();
        }

        //游戏模式-恢复UI函数
        private void set_GameMode_UIStatustoNormal()
        {
            // Entries 8, 7 and 6 gate Game1, Game2 and Game3, so this reads the list up to index
            // 8. A game mode whose entry is not 1 keeps its button, expander toggle and expander
            // as they are.
            if (Alririo_DisplayMode_supprt_list[8] == 1)
            {
                button_mode1.SetResourceReference(Button.BackgroundProperty, "Game1_normal");
                // Besides the repaint, each supported game button's expander toggle is disabled
                // and collapsed, and hide_game1_expender and its siblings close the expander
                // itself, so no game expander stays open after a reset.
                button_enable_game1_expander.IsEnabled = false;
                button_enable_game1_expander.Visibility = Visibility.Collapsed;
                hide_game1_expender();
            }
            if (Alririo_DisplayMode_supprt_list[7] == 1)
            {
                button_mode2.SetResourceReference(Button.BackgroundProperty, "Game2_normal");
                button_enable_game2_expander.IsEnabled = false;
                button_enable_game2_expander.Visibility = Visibility.Collapsed;
                hide_game2_expender();
            }
            if (Alririo_DisplayMode_supprt_list[6] == 1)
            {
                button_mode3.SetResourceReference(Button.BackgroundProperty, "Game3_normal");
                button_enable_game3_expander.IsEnabled = false;
                button_enable_game3_expander.Visibility = Visibility.Collapsed;
                hide_game3_expender();
            }
        }

        //通用模式-恢复UI函数
        private void set_GenericDisplayMode_UIStatustoNormal()
        {
            // Buttons 4 to 8 are reset with no support-list check, unlike the game and other-mode
            // groups.
            button_mode4.SetResourceReference(Button.BackgroundProperty,"User_normal");
            button_mode5.SetResourceReference(Button.BackgroundProperty, "Standard_normal");
            button_mode6.SetResourceReference(Button.BackgroundProperty, "Graphic_normal");
            // The keys for button_mode7 and button_mode8 come from two model flags. When
            // Is_CM2241W is true the pair is "CAD_normal"/"Movie_normal" whatever IsConceptD_Model
            // says. When it is false, IsConceptD_Model true gives "ECO_normal"/"CAD_normal" and
            // false gives "ECO_normal"/"Movie_normal".
            if (BelveZa.Alririo_Class.Alririo_Special_Model_List.IsConceptD_Model)
            {
                if(BelveZa.Alririo_Class.Alririo_Special_Model_List.Is_CM2241W)
                {
                    button_mode7.SetResourceReference(Button.BackgroundProperty, "CAD_normal");
                    button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_normal");
                }
                else
                {
                    button_mode7.SetResourceReference(Button.BackgroundProperty, "ECO_normal");
                    button_mode8.SetResourceReference(Button.BackgroundProperty, "CAD_normal");
                }
                
            }
            else
            {
                if (BelveZa.Alririo_Class.Alririo_Special_Model_List.Is_CM2241W)
                {
                    button_mode7.SetResourceReference(Button.BackgroundProperty, "CAD_normal");
                    button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_normal");
                }
                else
                {
                    button_mode7.SetResourceReference(Button.BackgroundProperty, "ECO_normal");
                    button_mode8.SetResourceReference(Button.BackgroundProperty, "Movie_normal");
                }
            }
            // The user-mode expander toggle is disabled and collapsed and its expander hidden, so
            // every call to this reset also closes the User panel.
            button_enable_user_expander.IsEnabled = false;
            button_enable_user_expander.Visibility = Visibility.Collapsed;
            hide_user_expender();
            // All eight labels go grey, including label_mode1 to label_mode3 beside the game
            // buttons. A caller that wants one of these shown as selected has to recolour its
            // label after this call.
            label_mode1.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode2.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode3.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode4.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode5.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode6.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode7.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode8.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
        }
        //其他模式-恢复UI函数
        private void set_OtherDisplayMode_UIStatustoNormal()
        {
            // When IsConceptD_Model is true, only the AdobeRGB, sRGB2 and Rec709 buttons are
            // reset, with fixed keys and no support-list check, and the method returns early. In
            // that case the HDR, Reading, Darkroom and button_mode10_sRGB buttons are left
            // unchanged.
            if (BelveZa.Alririo_Class.Alririo_Special_Model_List.IsConceptD_Model)
            {
                button_mode9_AdobeRGB.SetResourceReference(Button.BackgroundProperty, "RGB1_normal");
                label_mode9_AdobeRGB.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
                button_mode10_sRGB2.SetResourceReference(Button.BackgroundProperty, "RGB2_normal");
                label_mode10_sRGB2.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
                button_mode11_Rec709.SetResourceReference(Button.BackgroundProperty, "RGB3_normal");
                label_mode11_Rec709.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
                return;
            }


            // Without that flag, each button is reset only when its support-list entry is 1, using
            // the same index mapping as the Reading and Darkroom selectors.
            if (Alririo_DisplayMode_supprt_list[5] == 1)
            {
                button_mode9_AdobeRGB.SetResourceReference(Button.BackgroundProperty, "RGB1_normal");
                label_mode9_AdobeRGB.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            if (Alririo_DisplayMode_supprt_list[4] == 1 && Alririo_DisplayMode_supprt_list[1] == 1 && Alririo_DisplayMode_supprt_list[0] == 1)
            {
                button_mode10_sRGB.SetResourceReference(Button.BackgroundProperty, "sRGB_normal");
                label_mode10_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            else if (Alririo_DisplayMode_supprt_list[4] == 1)
            {
                // sRGB_UI_positon_index picks the key for button_mode10_sRGB2: 1 gives
                // "RGB1_normal", while 2 and any other value give "RGB2_normal". Example: an index
                // of 3 falls to the final else and uses "RGB2_normal".
                if (sRGB_UI_positon_index == 1)
                    button_mode10_sRGB2.SetResourceReference(Button.BackgroundProperty, "RGB1_normal");
                else if (sRGB_UI_positon_index == 2)
                    button_mode10_sRGB2.SetResourceReference(Button.BackgroundProperty, "RGB2_normal");
                else
                    button_mode10_sRGB2.SetResourceReference(Button.BackgroundProperty, "RGB2_normal");

                label_mode10_sRGB2.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            if (Alririo_DisplayMode_supprt_list[3] == 1)
            {
                // REC709_UI_positon_index works the same way for button_mode11_Rec709: 2 gives
                // "RGB2_normal", while 3 and any other value give "RGB3_normal". Both index fields
                // are only read here, so they must already hold the intended value when this runs.
                if (REC709_UI_positon_index == 2)
                    button_mode11_Rec709.SetResourceReference(Button.BackgroundProperty, "RGB2_normal");
                else if (REC709_UI_positon_index == 3)
                    button_mode11_Rec709.SetResourceReference(Button.BackgroundProperty, "RGB3_normal");
                else
                    button_mode11_Rec709.SetResourceReference(Button.BackgroundProperty, "RGB3_normal");

                label_mode11_Rec709.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            // Entries 2, 1 and 0 gate the HDR, Reading and Darkroom buttons; when IsConceptD_Model
            // is true the early return means these checks are never reached.
            if (Alririo_DisplayMode_supprt_list[2] == 1)
            {
                button_mode12_HDR.SetResourceReference(Button.BackgroundProperty, "sRGB_normal");
                label_mode12HDR.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            if (Alririo_DisplayMode_supprt_list[1] == 1)
            {
                button_mode13_reading.SetResourceReference(Button.BackgroundProperty, "Reading_normal");
                label_mode13_reading.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }
            if (Alririo_DisplayMode_supprt_list[0] == 1)
            {
                button_mode14_darkroom.SetResourceReference(Button.BackgroundProperty, "Darkroom_normal");
                label_mode14_darkroom.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            }

        }


        #endregion
        #region VP Profile UI Rotate Expander

        /// <summary>
        /// Collapses every projector user-profile panel. For each of user1, user2 and user3 it
        /// hides the import/export button and expander, then the colour-profile button and
        /// expander, making twelve hide calls in all.
        /// </summary>
        private void hide_PJT_User_Expand()
        {
            hide_PJT_user1_ImportExport_button();
            hide_PJTuser1_ImportExport_expender();
            hide_PJT_user1_ColorProfile_button();
            hide_PJT_user1_ColorProfile_expender();

            hide_PJT_user2_ImportExport_button();
            hide_PJTuser2_ImportExport_expender();
            hide_PJT_user2_ColorProfile_button();
            hide_PJT_user2_ColorProfile_expender();

            hide_PJT_user3_ImportExport_button();
            hide_PJTuser3_ImportExport_expender();
            hide_PJT_user3_ColorProfile_button();
            hide_PJT_user3_ColorProfile_expender();
        }

        #endregion
        #region Page2 UI Fucntion

        /// <summary>
        /// Selects projector Standard mode on page 2 with no support-list or model check, so every
        /// PJT button is repainted. PJT_StandardIsPressed goes true and every other PJT flag false.
        /// Every button gets its "_normal" key except button_mode1_PJT_standard, which gets
        /// "PJT_Standard_press". Labels turn grey except the white Standard label, and finally the
        /// user-profile panels are closed.
        /// </summary>
        private void set_PJT_standard_button_UI()
        {
            PJT_User1IsPressed = false;
            PJT_User2IsPressed = false;
            PJT_User3IsPressed = false;
            PJT_UserIsPressed = false;
            PJT_PresentationIsPressed = false;
            PJT_StandardIsPressed = true;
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

            // The flag, button and label blocks list the same modes in the same order; adding a
            // PJT mode means a line in each block so they stay aligned.
            button_mode1_PJT_user1.SetResourceReference(Button.BackgroundProperty, "PJT_User1_normal");
            button_mode1_PJT_user2.SetResourceReference(Button.BackgroundProperty, "PJT_User2_normal");
            button_mode1_PJT_user3.SetResourceReference(Button.BackgroundProperty, "PJT_User3_normal");
            button_mode1_PJT_user.SetResourceReference(Button.BackgroundProperty, "PJT_User_normal");
            button_mode1_PJT_presentation.SetResourceReference(Button.BackgroundProperty, "PJT_Presentation_normal");
            button_mode1_PJT_standard.SetResourceReference(Button.BackgroundProperty, "PJT_Standard_press");
            button_mode1_PJT_Rec709.SetResourceReference(Button.BackgroundProperty, "PJT_REC709_normal");
            button_mode1_PJT_movie.SetResourceReference(Button.BackgroundProperty, "PJT_Movie_normal");
            button_mode1_PJT_DarkCinema.SetResourceReference(Button.BackgroundProperty, "PJT_DarkCinema_normal");
            button_mode1_PJT_game.SetResourceReference(Button.BackgroundProperty, "PJT_Game_normal");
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

            label_mode1_PJT_user1.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_user2.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_user3.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_user.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_presentation.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_standard.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 0xff, 0xff));
            label_mode1_PJT_Rec709.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_movie.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_DarkCinema.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_game.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_GameDark.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_sports.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_football.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_GameBright.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_bright.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_silent.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_sRGB.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_EcoPro.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(0xff, 0x99, 0x99, 0x99));


            // Standard is not a user mode, so every user-profile import/export and colour-profile
            // panel is collapsed through hide_PJT_User_Expand.
            hide_PJT_User_Expand();

        }
        #endregion
    }
}
