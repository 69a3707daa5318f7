/*
 * Repaints the monitor's color-mode buttons so the chosen mode (calibration 2, Adobe RGB, sRGB,
 * Rec709 or HDR) looks selected and the others look idle. Each method works in the same order:
 * clear the selection flags, set the chosen one, call shared helpers that return other button
 * groups to their idle look, then assign background resources and label colors button by button. A
 * selected button gets a resource key ending in _press and a white label. An idle button gets a
 * key ending in _normal and a grey label (ARGB 255,153,153,153). Static model flags from BelveZa
 * and Alririo_DisplayMode_supprt_list (entry 1 at a DisplayMode index means the mode is offered)
 * decide which buttons are painted, and position indexes decide which RGB slot artwork sRGB and
 * Rec709 borrow.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Drawing;
using System.Speech.Synthesis;
using System.Speech.Recognition;
using System.Windows.Forms;
using System.ComponentModel;
using BelveZa;
using Control = System.Windows.Controls.Control;
using Window = System.Windows.Window;

namespace WelmeTo
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Selects calibration 2. It resets the game and user/preset buttons, hides the user
        /// expander toggle, greys every mode label except calibration 2, and finally resets the
        /// remaining display-mode buttons through a helper.
        /// </summary>
        private void set_calibration2_button_UI()
        {
            // Clears all seventeen selection flags, Game1–Game3 included, and sets only
            // Calibration2IsPressed. Code that reads these flags afterwards therefore sees
            // calibration 2 as the only one set.
            this.Game1IsPressed = false;
            this.Game2IsPressed = false;
            this.Game3IsPressed = false;
            this.UserIsPressed = false;
            this.StandardIsPressed = false;
            this.ECOIsPressed = false;
            this.GraphicIsPressed = false;
            this.MovieIsPressed = false;
            this.sRGBIsPressed = false;
            this.RGB1_IsPressed = false;
            this.RGB2_IsPressed = false;
            this.RGB3_IsPressed = false;
            this.ReadingIsPressed = false;
            this.DarkroomIsPressed = false;
            this.HDRIsPressed = false;
            this.Calibration1IsPressed = false;
            this.Calibration2IsPressed = true;
            // Returns the game-mode group to its idle look before buttons 4 to 8 are repainted
            // below. No background is assigned to button_mode1 to button_mode3 here; only their
            // labels are greyed further down.
            set_GameMode_UIStatustoNormal();
            // SetResourceReference binds the background to a resource key instead of copying a
            // brush, so the button picks up whatever brush that key resolves to in the resource
            // dictionaries.
            button_mode4.SetResourceReference(Control.BackgroundProperty, "User_normal");
            button_mode5.SetResourceReference(Control.BackgroundProperty, "Standard_normal");
            button_mode6.SetResourceReference(Control.BackgroundProperty, "Graphic_normal");
            // Slots 7 and 8 show different modes depending on the model, so two static model flags
            // choose their idle artwork. The single & on two bools evaluates both sides and gives
            // the same result as &&. Example: IsConceptD_Model true and Is_CM2241W false gives ECO
            // and CAD. Is_CM2241W true gives CAD and Movie whatever the ConceptD flag says. Both
            // flags false gives ECO and Movie.
            if ((BelveZa.Alririo_Class.Alririo_Special_Model_List.IsConceptD_Model) & (!BelveZa.Alririo_Class.Alririo_Special_Model_List.Is_CM2241W))
            {
                button_mode7.SetResourceReference(Control.BackgroundProperty, "ECO_normal");
                button_mode8.SetResourceReference(Control.BackgroundProperty, "CAD_normal");
            }
            else if (BelveZa.Alririo_Class.Alririo_Special_Model_List.Is_CM2241W)
            {
                button_mode7.SetResourceReference(Control.BackgroundProperty, "CAD_normal");
                button_mode8.SetResourceReference(Control.BackgroundProperty, "Movie_normal");
            }
            else
            {
                button_mode7.SetResourceReference(Control.BackgroundProperty, "ECO_normal");
                button_mode8.SetResourceReference(Control.BackgroundProperty, "Movie_normal");
            }
            // Calibration 1 goes idle and calibration 2 gets its pressed artwork, matching
            // Calibration2IsPressed set above.
            button_mode_calibration1.SetResourceReference(Control.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Control.BackgroundProperty, "Calibration2_press");
            // Disables and hides the user expander toggle, and hide_user_expender collapses the
            // panel. This keeps user-mode settings out of reach from that button while calibration
            // 2 is the selection.
            button_enable_user_expander.IsEnabled = false;
            button_enable_user_expander.Visibility = Visibility.Hidden;
            hide_user_expender();
            // Greys labels 1 to 8 with fully opaque ARGB 255,153,153,153. Every line creates its
            // own new SolidColorBrush rather than sharing one.
            label_mode1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mode2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mode3.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mode4.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mode5.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mode6.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mode7.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mode8.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));

            label_mode_calibration1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            // Opaque white (255,255,255,255) is the selected-label color used throughout this
            // file, so only calibration 2's label stands out.
            label_mode_calibration2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
            // Runs last, after the calibration buttons are painted, to put the other display-mode
            // buttons into their idle state.
            set_OtherDisplayMode_UIStatustoNormal();
        }

        /// <summary>
        /// Selects Adobe RGB, which occupies the RGB1 slot. It sets RGB1_IsPressed, clears the
        /// other thirteen flags it lists, and resets the generic mode buttons before painting the
        /// color-space row and the calibration buttons.
        /// </summary>
        private void set_AdobeRGB_button_UI()
        {
            this.UserIsPressed = false;
            this.StandardIsPressed = false;
            this.ECOIsPressed = false;
            this.GraphicIsPressed = false;
            this.MovieIsPressed = false;
            this.sRGBIsPressed = false;
            this.RGB1_IsPressed = true;
            this.RGB2_IsPressed = false;
            this.RGB3_IsPressed = false;
            this.ReadingIsPressed = false;
            this.DarkroomIsPressed = false;
            this.HDRIsPressed = false;
            this.Calibration1IsPressed = false;
            this.Calibration2IsPressed = false;
            set_GenericDisplayMode_UIStatustoNormal();
            // ConceptD models show a fixed three-button row (RGB1, RGB2, RGB3) that does not
            // consult the support list, so all three are painted directly with RGB1 pressed. The
            // RGB1_IsPressed assignment inside this branch repeats the one made above.
            if (BelveZa.Alririo_Class.Alririo_Special_Model_List.IsConceptD_Model)
            {
                button_mode9_AdobeRGB.SetResourceReference(Control.BackgroundProperty, "RGB1_press");
                label_mode9_AdobeRGB.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                button_mode10_sRGB2.SetResourceReference(Control.BackgroundProperty, "RGB2_normal");
                label_mode10_sRGB2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB3_normal");
                label_mode11_Rec709.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                this.RGB1_IsPressed = true;
            }
            else
            {
                // On other models Adobe RGB is painted pressed without consulting its support
                // entry. Only the neighbouring buttons are gated on support.
                button_mode9_AdobeRGB.SetResourceReference(Control.BackgroundProperty, "RGB1_press");
                label_mode9_AdobeRGB.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                // sRGB can live on one of two buttons. When sRGB, Reading and Darkroom are all
                // supported, the dedicated button_mode10_sRGB with sRGB artwork is used. When only
                // sRGB is supported, button_mode10_sRGB2 with RGB2 artwork is used instead.
                // Example: sRGB=1, Reading=1, Darkroom=0 fails the first test and takes the second
                // branch. If the sRGB entry is not 1, neither button is touched.
                if ((Alririo_DisplayMode_supprt_list[(int)DisplayMode.sRGB]==1)&(Alririo_DisplayMode_supprt_list[(int)DisplayMode.Reading]==1)&(Alririo_DisplayMode_supprt_list[(int)DisplayMode.Darkroom]==1))
                {
                    button_mode10_sRGB.SetResourceReference(Control.BackgroundProperty, "sRGB_normal");
                    label_mode10_sRGB.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
                else if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.sRGB] == 1)
                {
                    button_mode10_sRGB2.SetResourceReference(Control.BackgroundProperty, "RGB2_normal");
                    label_mode10_sRGB2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
                // Rec709 is repainted only when its support entry is exactly 1; any other value
                // leaves the button as it was.
                if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Rec709] == 1)
                {

                    // REC709_UI_positon_index picks the slot artwork the Rec709 button borrows.
                    // Rec709_On_RGB2 gives RGB2 art, and both Rec709_On_RGB3 and any other value
                    // give RGB3 art.
                    if (REC709_UI_positon_index == (int)BelveZa.Alririo_Class.Alririo_UI_RGB_Button_Postion.Rec709_On_RGB2)
                    {
                        button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB2_normal");
                    }else if(REC709_UI_positon_index== (int)BelveZa.Alririo_Class.Alririo_UI_RGB_Button_Postion.Rec709_On_RGB3)
                    {
                        button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB3_normal");
                    }
                    else
                    {
                        button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB3_normal");
                    }
                    
                    label_mode11_Rec709.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
                // The HDR button reuses the sRGB artwork key here and in the other methods,
                // pressed or idle.
                if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.HDR] == 1)
                {
                    button_mode12_HDR.SetResourceReference(Control.BackgroundProperty, "sRGB_normal");
                    label_mode12HDR.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
                // Reading and Darkroom are painted idle only when offered. Unsupported buttons
                // keep whatever look they already had.
                if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Reading] == 1)
                {
                    button_mode13_reading.SetResourceReference(Control.BackgroundProperty, "Reading_normal");
                    label_mode13_reading.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
                if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Darkroom] == 1)
                {
                    button_mode14_darkroom.SetResourceReference(Control.BackgroundProperty, "Darkroom_normal");
                    label_mode14_darkroom.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
            }
            // Calibration buttons sit outside both the model and support-list branches, so they
            // are reset to idle on every path.
            button_mode_calibration1.SetResourceReference(Control.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Control.BackgroundProperty, "Calibration2_normal");
            label_mode_calibration1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mode_calibration2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
        }

        /// <summary>
        /// Selects sRGB. It clears all fourteen listed flags, then sets one of sRGBIsPressed,
        /// RGB1_IsPressed or RGB2_IsPressed depending on model and layout. On a non-ConceptD model
        /// whose sRGB entry is not 1, no flag is set and no button is pressed.
        /// </summary>
        private void set_sRGB_button_UI()
        {

            this.UserIsPressed = false;
            this.StandardIsPressed = false;
            this.ECOIsPressed = false;
            this.GraphicIsPressed = false;
            this.MovieIsPressed = false;
            this.sRGBIsPressed = false;
            this.RGB1_IsPressed = false;
            this.RGB2_IsPressed = false;
            this.RGB3_IsPressed = false;
            this.ReadingIsPressed = false;
            this.DarkroomIsPressed = false;
            this.HDRIsPressed = false;
            this.Calibration1IsPressed = false;
            this.Calibration2IsPressed = false;
            set_GenericDisplayMode_UIStatustoNormal();

            // On ConceptD the RGB2 slot is sRGB. It is pressed and RGB2_IsPressed is set, while
            // RGB1 and RGB3 are painted idle.
            if (BelveZa.Alririo_Class.Alririo_Special_Model_List.IsConceptD_Model)
            {
                button_mode9_AdobeRGB.SetResourceReference(Control.BackgroundProperty, "RGB1_normal");
                label_mode9_AdobeRGB.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                button_mode10_sRGB2.SetResourceReference(Control.BackgroundProperty, "RGB2_press");
                label_mode10_sRGB2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB3_normal");
                label_mode11_Rec709.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                this.RGB2_IsPressed = true;
            }
            else
            {
                // Adobe RGB is painted idle only when its support entry is 1.
                if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.AdobeRGB] == 1)
                {
                    button_mode9_AdobeRGB.SetResourceReference(Control.BackgroundProperty, "RGB1_normal");
                    label_mode9_AdobeRGB.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));

                }
                // With sRGB, Reading and Darkroom all supported, the dedicated sRGB button is
                // pressed and sRGBIsPressed is the flag that records it.
                if ((Alririo_DisplayMode_supprt_list[(int)DisplayMode.sRGB] == 1) & (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Reading] == 1) & (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Darkroom] == 1))
                {
                    button_mode10_sRGB.SetResourceReference(Control.BackgroundProperty, "sRGB_press");
                    label_mode10_sRGB.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                    this.sRGBIsPressed = true;
                }
                else if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.sRGB] == 1)
                {
                    // Example: with sRGB=1, Reading=0, Darkroom=1 the triad test fails and this
                    // branch runs. If sRGB_UI_positon_index equals sRGB_On_RGB1, the button shows
                    // RGB1_press and RGB1_IsPressed is set. sRGB_On_RGB2 and any other value show
                    // RGB2_press and set RGB2_IsPressed. The flag follows the borrowed slot, not
                    // sRGBIsPressed.
                    if (sRGB_UI_positon_index == (int)BelveZa.Alririo_Class.Alririo_UI_RGB_Button_Postion.sRGB_On_RGB1)
                    {
                        button_mode10_sRGB2.SetResourceReference(Control.BackgroundProperty, "RGB1_press");
                        this.RGB1_IsPressed = true;
                    }
                    else if (sRGB_UI_positon_index == (int)BelveZa.Alririo_Class.Alririo_UI_RGB_Button_Postion.sRGB_On_RGB2)
                    {
                        button_mode10_sRGB2.SetResourceReference(Control.BackgroundProperty, "RGB2_press");
                        this.RGB2_IsPressed = true;
                    }
                    else
                    {
                        button_mode10_sRGB2.SetResourceReference(Control.BackgroundProperty, "RGB2_press");
                        this.RGB2_IsPressed = true;
                    }
                   
                    // The label turns white whichever slot art was chosen.
                    label_mode10_sRGB2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));

                }

                // Rec709 goes idle with the same mapping as the Adobe RGB method: RGB2 art for
                // Rec709_On_RGB2, otherwise RGB3 art.
                if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Rec709] == 1)
                {

                    if (REC709_UI_positon_index == (int)BelveZa.Alririo_Class.Alririo_UI_RGB_Button_Postion.Rec709_On_RGB2)
                    {
                        button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB2_normal");
                    }
                    else if (REC709_UI_positon_index == (int)BelveZa.Alririo_Class.Alririo_UI_RGB_Button_Postion.Rec709_On_RGB3)
                    {
                        button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB3_normal");
                    }
                    else
                    {
                        button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB3_normal");
                    }

                    label_mode11_Rec709.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
                // HDR, Reading and Darkroom are each painted idle only when their support entry is
                // 1.
                if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.HDR] == 1)
                {
                    button_mode12_HDR.SetResourceReference(Control.BackgroundProperty, "sRGB_normal");
                    label_mode12HDR.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
                if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Reading] == 1)
                {
                    button_mode13_reading.SetResourceReference(Control.BackgroundProperty, "Reading_normal");
                    label_mode13_reading.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
                if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Darkroom] == 1)
                {
                    button_mode14_darkroom.SetResourceReference(Control.BackgroundProperty, "Darkroom_normal");
                    label_mode14_darkroom.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
            }
            // Both calibration buttons and labels are reset to idle on every path.
            button_mode_calibration1.SetResourceReference(Control.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Control.BackgroundProperty, "Calibration2_normal");
            label_mode_calibration1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mode_calibration2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
        }

        /// <summary>
        /// Selects Rec709. It clears the fourteen listed flags, then sets RGB2_IsPressed or
        /// RGB3_IsPressed depending on model and slot position, and paints every other offered
        /// color-space button idle.
        /// </summary>
        private void set_Rec709_button_UI()
        {

            this.UserIsPressed = false;
            this.StandardIsPressed = false;
            this.ECOIsPressed = false;
            this.GraphicIsPressed = false;
            this.MovieIsPressed = false;
            this.sRGBIsPressed = false;
            this.RGB1_IsPressed = false;
            this.RGB2_IsPressed = false;
            this.RGB3_IsPressed = false;
            this.ReadingIsPressed = false;
            this.DarkroomIsPressed = false;
            this.HDRIsPressed = false;
            this.Calibration1IsPressed = false;
            this.Calibration2IsPressed = false;
            set_GenericDisplayMode_UIStatustoNormal();

            // On ConceptD the RGB3 slot is Rec709. It is pressed and RGB3_IsPressed is set, with
            // RGB1 and RGB2 idle.
            if(BelveZa.Alririo_Class.Alririo_Special_Model_List.IsConceptD_Model)
            {
                button_mode9_AdobeRGB.SetResourceReference(Control.BackgroundProperty, "RGB1_normal");
                label_mode9_AdobeRGB.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                button_mode10_sRGB2.SetResourceReference(Control.BackgroundProperty, "RGB2_normal");
                label_mode10_sRGB2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB3_press");
                label_mode11_Rec709.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                this.RGB3_IsPressed = true;
            }
            else
            {
                // Adobe RGB goes idle only when supported.
                if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.AdobeRGB] == 1)
                {
                    button_mode9_AdobeRGB.SetResourceReference(Control.BackgroundProperty, "RGB1_normal");
                    label_mode9_AdobeRGB.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
                // sRGB goes idle on the same button the sRGB method would press. The dedicated
                // button is used when the sRGB, Reading and Darkroom triad is supported. Otherwise
                // sRGB_On_RGB1 gives RGB1_normal, and sRGB_On_RGB2 or any other value gives
                // RGB2_normal.
                if ((Alririo_DisplayMode_supprt_list[(int)DisplayMode.sRGB] == 1) & (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Reading] == 1) & (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Darkroom] == 1))
                {
                    button_mode10_sRGB.SetResourceReference(Control.BackgroundProperty, "sRGB_normal");
                    label_mode10_sRGB.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
                else if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.sRGB] == 1)
                {
                    if (sRGB_UI_positon_index == (int)BelveZa.Alririo_Class.Alririo_UI_RGB_Button_Postion.sRGB_On_RGB1)
                    {
                        button_mode10_sRGB2.SetResourceReference(Control.BackgroundProperty, "RGB1_normal");

                    }
                    else if (sRGB_UI_positon_index == (int)BelveZa.Alririo_Class.Alririo_UI_RGB_Button_Postion.sRGB_On_RGB2)
                    {
                        button_mode10_sRGB2.SetResourceReference(Control.BackgroundProperty, "RGB2_normal");

                    }
                    else
                    {
                        button_mode10_sRGB2.SetResourceReference(Control.BackgroundProperty, "RGB2_normal");
                    }
                    label_mode10_sRGB2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));

                }

                // On other models Rec709 is painted pressed without checking its support entry.
                // Rec709_On_RGB2 presses the RGB2 art and sets RGB2_IsPressed. Rec709_On_RGB3 or
                // any other value presses RGB3 and sets RGB3_IsPressed.
                if (REC709_UI_positon_index == (int)BelveZa.Alririo_Class.Alririo_UI_RGB_Button_Postion.Rec709_On_RGB2)
                {
                    button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB2_press");
                    this.RGB2_IsPressed = true;
                }
                else if (REC709_UI_positon_index == (int)BelveZa.Alririo_Class.Alririo_UI_RGB_Button_Postion.Rec709_On_RGB3)
                {
                    button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB3_press");
                    this.RGB3_IsPressed = true;
                }
                else
                {
                    button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB3_press");
                    this.RGB3_IsPressed = true;
                }
                // The white label is applied after the slot choice, so it holds for every position
                // value.
                label_mode11_Rec709.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
                // The remaining optional buttons are painted idle only when their support entries
                // are 1.
                if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.HDR] == 1)
                {
                    button_mode12_HDR.SetResourceReference(Control.BackgroundProperty, "sRGB_normal");
                    label_mode12HDR.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
                if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Reading] == 1)
                {
                    button_mode13_reading.SetResourceReference(Control.BackgroundProperty, "Reading_normal");
                    label_mode13_reading.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
                if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Darkroom] == 1)
                {
                    button_mode14_darkroom.SetResourceReference(Control.BackgroundProperty, "Darkroom_normal");
                    label_mode14_darkroom.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
                }
            }

            // Calibration visuals are reset after the model branch so both paths end the same way.
            button_mode_calibration1.SetResourceReference(Control.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Control.BackgroundProperty, "Calibration2_normal");
            label_mode_calibration1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mode_calibration2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
        }

        /// <summary>
        /// Selects HDR. Like the calibration 2 method, it clears all seventeen flags including
        /// Game1–Game3 and sets only HDRIsPressed. It then resets both the generic and the
        /// game-mode groups. There is no ConceptD branch, so on every model the color-space row is
        /// driven only by the support list.
        /// </summary>
        private void set_HDR_button_UI()
        {
            this.Game1IsPressed = false;
            this.Game2IsPressed = false;
            this.Game3IsPressed = false;
            this.UserIsPressed = false;
            this.StandardIsPressed = false;
            this.ECOIsPressed = false;
            this.GraphicIsPressed = false;
            this.MovieIsPressed = false;
            this.sRGBIsPressed = false;
            this.RGB1_IsPressed = false;
            this.RGB2_IsPressed = false;
            this.RGB3_IsPressed = false;
            this.ReadingIsPressed = false;
            this.DarkroomIsPressed = false;
            this.HDRIsPressed = true;
            this.Calibration1IsPressed = false;
            this.Calibration2IsPressed = false;
            set_GenericDisplayMode_UIStatustoNormal();
            set_GameMode_UIStatustoNormal();

            // Adobe RGB goes idle only when supported.
            if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.AdobeRGB] == 1)
            {
                button_mode9_AdobeRGB.SetResourceReference(Control.BackgroundProperty, "RGB1_normal");
                label_mode9_AdobeRGB.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));

            }
            // sRGB goes idle either on the dedicated button (when the sRGB, Reading and Darkroom
            // triad is supported) or on button_mode10_sRGB2. In the second case sRGB_On_RGB2 gives
            // RGB2_normal, while sRGB_On_RGB1 and any other value give RGB1_normal.
            if ((Alririo_DisplayMode_supprt_list[(int)DisplayMode.sRGB] == 1) & (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Reading] == 1) & (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Darkroom] == 1))
            {
                button_mode10_sRGB.SetResourceReference(Control.BackgroundProperty, "sRGB_normal");
                label_mode10_sRGB.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            }
            else if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.sRGB] == 1)
            {
                if (sRGB_UI_positon_index == (int)BelveZa.Alririo_Class.Alririo_UI_RGB_Button_Postion.sRGB_On_RGB1)
                {
                    button_mode10_sRGB2.SetResourceReference(Control.BackgroundProperty, "RGB1_normal");

                }
                else if (sRGB_UI_positon_index == (int)BelveZa.Alririo_Class.Alririo_UI_RGB_Button_Postion.sRGB_On_RGB2)
                {
                    button_mode10_sRGB2.SetResourceReference(Control.BackgroundProperty, "RGB2_normal");

                }
                else
                {
                    button_mode10_sRGB2.SetResourceReference(Control.BackgroundProperty, "RGB1_normal");
                }
                label_mode10_sRGB2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));

            }

            // Rec709 goes idle only when supported: RGB2 art for Rec709_On_RGB2, and RGB3 art for
            // Rec709_On_RGB3 or any other value.
            if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Rec709] == 1)
            {

                if (REC709_UI_positon_index == (int)BelveZa.Alririo_Class.Alririo_UI_RGB_Button_Postion.Rec709_On_RGB2)
                {
                    button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB2_normal");
                }
                else if (REC709_UI_positon_index == (int)BelveZa.Alririo_Class.Alririo_UI_RGB_Button_Postion.Rec709_On_RGB3)
                {
                    button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB3_normal");
                }
                else
                {
                    button_mode11_Rec709.SetResourceReference(Control.BackgroundProperty, "RGB3_normal");
                }

                label_mode11_Rec709.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            }

            // HDR is pressed with the sRGB_press artwork and a white label, without checking its
            // support entry.
            button_mode12_HDR.SetResourceReference(Control.BackgroundProperty, "sRGB_press");
            label_mode12HDR.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));

            // Reading and Darkroom are painted idle only when offered.
            if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Reading] == 1)
            {
                button_mode13_reading.SetResourceReference(Control.BackgroundProperty, "Reading_normal");
                label_mode13_reading.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            }
            if (Alririo_DisplayMode_supprt_list[(int)DisplayMode.Darkroom] == 1)
            {
                button_mode14_darkroom.SetResourceReference(Control.BackgroundProperty, "Darkroom_normal");
                label_mode14_darkroom.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            }

            // Calibration buttons and labels end idle, since HDR is the selection.
            button_mode_calibration1.SetResourceReference(Control.BackgroundProperty, "Calibration1_normal");
            button_mode_calibration2.SetResourceReference(Control.BackgroundProperty, "Calibration2_normal");
            label_mode_calibration1.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
            label_mode_calibration2.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 153, 153, 153));
        }
    }
}
