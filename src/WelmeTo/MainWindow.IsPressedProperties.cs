/*
 * Manages the pressed state of the main window's option buttons. Two methods switch the projector
 * mode panel to DarkFPS or BrightFPS. Each one clears every PJT_*IsPressed flag except the chosen
 * one, sets each button's background resource and label colour to match, and then calls
 * hide_PJT_User_Expand. Two click handlers hide the import status grid and the page mask. The rest
 * is a long run of bool properties: each setter stores a new value and raises PropertyChanged only
 * when the value really changes. The Calibration1 and Calibration2 setters also work together to
 * enable or dim button_AdvanceSetting.
 */
using System.Windows;
using System.Media;
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Web.Script.Serialization;
using System.Runtime.CompilerServices;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using Forms = System.Windows.Forms;
using System.Xml.Serialization;
using System.Windows.Interop;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using Color = System.Windows.Media.Color;
using Window = System.Windows.Window;
using System.Windows.Threading;
using System.Windows.Media.Effects;

namespace WelmeTo
{
    /// <summary>
    /// Class for mainwindow
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Sets the button UI for PJT_DarkFPS_button.
        /// </summary>
        private void set_PJT_DarkFPS_button_UI()
        {
            // All twenty-one PJT_*IsPressed flags are written here, twenty to false and DarkFPS to
            // true, so afterwards exactly one of them is set. For the setters in this file, a
            // write raises PropertyChanged only when the value differs from the stored one, so
            // flags that were already false stay silent.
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
            PJT_GameAutoIsPressed = false;
            // DarkFPS is the one flag left true. Any further mode flag must also be cleared in
            // this list and in the BrightFPS method, or two modes could read as pressed at the
            // same time.
            PJT_DarkFPSIsPressed = true;
            PJT_BrightFPSIsPressed = false;

            // Backgrounds are set by resource key with SetResourceReference rather than by
            // assigning a brush. The brush is looked up through the resource tree, and the button
            // follows any later change to that key. The "_normal" keys give the unselected look.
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
            button_mode1_PJT_GameAuto.SetResourceReference(Control.BackgroundProperty, "PJT_GameAuto_normal");
            // The "_press" key is used for this button alone, matching the flag set to true above.
            // Flag, background and label colour must all name the same mode, or the panel shows
            // one mode as selected while the bound state reports another.
            button_mode1_PJT_DarkFPS.SetResourceReference(Control.BackgroundProperty, "PJT_DarkFPS_press");
            button_mode1_PJT_BrightFPS.SetResourceReference(Control.BackgroundProperty, "PJT_BrightFPS_normal");

            // Unselected labels get opaque grey, ARGB (255, 153, 153, 153). A new SolidColorBrush
            // is built for each label, so no two labels share a brush instance.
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
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // The selected label gets opaque white, ARGB (255, 255, 255, 255). This makes it the
            // one bright caption among the twenty-one grey ones.
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // hide_PJT_User_Expand runs last, after flags, backgrounds and labels are all updated.
            // It is called on every selection of DarkFPS, whatever state the panel was in before.
            hide_PJT_User_Expand();
        }

        /// <summary>
        /// Mirrors set_PJT_DarkFPS_button_UI with BrightFPS as the selected mode. It makes the same
        /// three passes over flags, button backgrounds and label colours, then makes the same
        /// closing call.
        /// </summary>
        private void set_PJT_BrightFPS_button_UI()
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
            PJT_FootballIsPressed = false;
            PJT_GameBrightIsPressed = false;
            PJT_BrightIsPressed = false;
            PJT_SilentIsPressed = false;
            PJT_sRGBIsPressed = false;
            PJT_EcoProIsPressed = false;
            PJT_GameAutoIsPressed = false;
            // These two lines are the only flag difference from the DarkFPS method. Switching
            // straight from DarkFPS to BrightFPS therefore flips just these two flags, and every
            // other flag is rewritten with the false it already held.
            PJT_DarkFPSIsPressed = false;
            PJT_BrightFPSIsPressed = true;

            // All buttons except BrightFPS are pointed back at their "_normal" key. This also
            // undoes whatever "_press" key an earlier selection left on another button.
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
            button_mode1_PJT_GameAuto.SetResourceReference(Control.BackgroundProperty, "PJT_GameAuto_normal");
            // DarkFPS goes back to its "_normal" key while BrightFPS, on the next line, takes
            // "_press". Running the two methods one after the other swaps exactly these two
            // backgrounds.
            button_mode1_PJT_DarkFPS.SetResourceReference(Control.BackgroundProperty, "PJT_DarkFPS_normal");
            button_mode1_PJT_BrightFPS.SetResourceReference(Control.BackgroundProperty, "PJT_BrightFPS_press");

            // Label colours follow the same rule as in the DarkFPS method: grey for every
            // unselected mode and white for the selected one.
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
            label_mode1_PJT_GameAuto.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            // Example: calling set_PJT_DarkFPS_button_UI and then this method turns the DarkFPS
            // label from white (255) to grey (153) on each channel and the BrightFPS label from
            // grey to white; all other labels stay grey.
            label_mode1_PJT_DarkFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 153, 153, 153));
            label_mode1_PJT_BrightFPS.Foreground = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            // Same closing call as the DarkFPS method, again made after all visual updates are
            // done.
            hide_PJT_User_Expand();
        }

        
        /// <summary>
        /// Dismisses the import status panel by hiding both Import_status_grid and
        /// MainPage_mask_grid, so neither is left visible without the other. Visibility.Hidden
        /// keeps their layout space reserved, unlike Visibility.Collapsed.
        /// </summary>
        private void button_ok_Click(object sender, RoutedEventArgs e)
        {
            Import_status_grid.Visibility = Visibility.Hidden;
            MainPage_mask_grid.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Leaves the window in exactly the same state as button_ok_Click. Keep the two handlers in
        /// step if either one changes, so that closing the panel and confirming it end alike.
        /// </summary>
        private void button_close_page_Click(object sender, RoutedEventArgs e)
        {
            Import_status_grid.Visibility = Visibility.Hidden;
            MainPage_mask_grid.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Backing field for ScreenSplit_0_IsPressed. Like every bool field here, it starts as
        /// false until something assigns it.
        /// </summary>
        bool _ScreenSplit_0_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_0_IsPressed
        /// </summary>
        public bool ScreenSplit_0_IsPressed
        {
            get { return _ScreenSplit_0_IsPressed; }
            set
            {
                // The comparison comes before the store, so assigning the current value does
                // nothing: no field write, no PropertyChanged, and no binding refresh.
                if (_ScreenSplit_0_IsPressed != value)
                {
                    _ScreenSplit_0_IsPressed = value;
                    // The string must match the property name exactly, including case. This is the
                    // name that bindings on this INotifyPropertyChanged class compare against to
                    // decide what to re-read.
                    OnPropertyChanged("ScreenSplit_0_IsPressed");
                }
            }
        }

        /// <summary>
        /// Same pattern as ScreenSplit_0. The setters of the ScreenSplit flags never clear one
        /// another, so any number of them can be true at once unless callers reset them.
        /// </summary>
        bool _ScreenSplit_1_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_1_IsPressed
        /// </summary>
        public bool ScreenSplit_1_IsPressed
        {
            get { return _ScreenSplit_1_IsPressed; }
            set
            {
                if (_ScreenSplit_1_IsPressed != value)
                {
                    _ScreenSplit_1_IsPressed = value;
                    OnPropertyChanged("ScreenSplit_1_IsPressed");
                }
            }
        }

        /// <summary>
        /// ScreenSplit_2 flag, same compare-store-notify setter.
        /// </summary>
        bool _ScreenSplit_2_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_2_IsPressed
        /// </summary>
        public bool ScreenSplit_2_IsPressed
        {
            get { return _ScreenSplit_2_IsPressed; }
            set
            {
                if (_ScreenSplit_2_IsPressed != value)
                {
                    _ScreenSplit_2_IsPressed = value;
                    OnPropertyChanged("ScreenSplit_2_IsPressed");
                }
            }
        }

        /// <summary>
        /// ScreenSplit_3 flag. Setting it to true does not change ScreenSplit_2 or ScreenSplit_4;
        /// exclusivity, if wanted, is up to the caller.
        /// </summary>
        bool _ScreenSplit_3_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_3_IsPressed
        /// </summary>
        public bool ScreenSplit_3_IsPressed
        {
            get { return _ScreenSplit_3_IsPressed; }
            set
            {
                if (_ScreenSplit_3_IsPressed != value)
                {
                    _ScreenSplit_3_IsPressed = value;
                    OnPropertyChanged("ScreenSplit_3_IsPressed");
                }
            }
        }

        bool _ScreenSplit_4_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_4_IsPressed
        /// </summary>
        public bool ScreenSplit_4_IsPressed
        {
            get { return _ScreenSplit_4_IsPressed; }
            set
            {
                // The guard means toggling true then false raises two notifications, while writing
                // false twice raises none.
                if (_ScreenSplit_4_IsPressed != value)
                {
                    _ScreenSplit_4_IsPressed = value;
                    OnPropertyChanged("ScreenSplit_4_IsPressed");
                }
            }
        }

        bool _ScreenSplit_5_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_5_IsPressed
        /// </summary>
        public bool ScreenSplit_5_IsPressed
        {
            get { return _ScreenSplit_5_IsPressed; }
            set
            {
                if (_ScreenSplit_5_IsPressed != value)
                {
                    _ScreenSplit_5_IsPressed = value;
                    OnPropertyChanged("ScreenSplit_5_IsPressed");
                }
            }
        }

        /// <summary>
        /// ScreenSplit_6 flag, independent of its neighbours.
        /// </summary>
        bool _ScreenSplit_6_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_6_IsPressed
        /// </summary>
        public bool ScreenSplit_6_IsPressed
        {
            get { return _ScreenSplit_6_IsPressed; }
            set
            {
                if (_ScreenSplit_6_IsPressed != value)
                {
                    _ScreenSplit_6_IsPressed = value;
                    OnPropertyChanged("ScreenSplit_6_IsPressed");
                }
            }
        }

        bool _ScreenSplit_7_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_7_IsPressed
        /// </summary>
        public bool ScreenSplit_7_IsPressed
        {
            get { return _ScreenSplit_7_IsPressed; }
            set
            {
                if (_ScreenSplit_7_IsPressed != value)
                {
                    _ScreenSplit_7_IsPressed = value;
                    OnPropertyChanged("ScreenSplit_7_IsPressed");
                }
            }
        }

        /// <summary>
        /// ScreenSplit_8 flag; the notification name carries the same numeric index as the
        /// property.
        /// </summary>
        bool _ScreenSplit_8_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_8_IsPressed
        /// </summary>
        public bool ScreenSplit_8_IsPressed
        {
            get { return _ScreenSplit_8_IsPressed; }
            set
            {
                if (_ScreenSplit_8_IsPressed != value)
                {
                    _ScreenSplit_8_IsPressed = value;
                    OnPropertyChanged("ScreenSplit_8_IsPressed");
                }
            }
        }

        bool _ScreenSplit_9_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_9_IsPressed
        /// </summary>
        public bool ScreenSplit_9_IsPressed
        {
            get { return _ScreenSplit_9_IsPressed; }
            set
            {
                if (_ScreenSplit_9_IsPressed != value)
                {
                    _ScreenSplit_9_IsPressed = value;
                    OnPropertyChanged("ScreenSplit_9_IsPressed");
                }
            }
        }

        /// <summary>
        /// From ScreenSplit_10 on, the index has two digits. The notification string still has to
        /// spell out the full property name, for example "ScreenSplit_10_IsPressed".
        /// </summary>
        bool _ScreenSplit_10_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_10_IsPressed
        /// </summary>
        public bool ScreenSplit_10_IsPressed
        {
            get { return _ScreenSplit_10_IsPressed; }
            set
            {
                if (_ScreenSplit_10_IsPressed != value)
                {
                    _ScreenSplit_10_IsPressed = value;
                    OnPropertyChanged("ScreenSplit_10_IsPressed");
                }
            }
        }

        bool _ScreenSplit_11_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_11_IsPressed
        /// </summary>
        public bool ScreenSplit_11_IsPressed
        {
            get { return _ScreenSplit_11_IsPressed; }
            set
            {
                if (_ScreenSplit_11_IsPressed != value)
                {
                    _ScreenSplit_11_IsPressed = value;
                    OnPropertyChanged("ScreenSplit_11_IsPressed");
                }
            }
        }

        bool _ScreenSplit_12_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_12_IsPressed
        /// </summary>
        public bool ScreenSplit_12_IsPressed
        {
            get { return _ScreenSplit_12_IsPressed; }
            set
            {
                if (_ScreenSplit_12_IsPressed != value)
                {
                    _ScreenSplit_12_IsPressed = value;
                    OnPropertyChanged("ScreenSplit_12_IsPressed");
                }
            }
        }

        /// <summary>
        /// ScreenSplit_13 is the highest numbered split flag in this group; ScreenSplit_Customize
        /// follows it.
        /// </summary>
        bool _ScreenSplit_13_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_13_IsPressed
        /// </summary>
        public bool ScreenSplit_13_IsPressed
        {
            get { return _ScreenSplit_13_IsPressed; }
            set
            {
                if (_ScreenSplit_13_IsPressed != value)
                {
                    _ScreenSplit_13_IsPressed = value;
                    OnPropertyChanged("ScreenSplit_13_IsPressed");
                }
            }
        }

        /// <summary>
        /// ScreenSplit_Customize flag. It uses the same setter pattern, and no numbered split flag
        /// is cleared when it changes.
        /// </summary>
        bool _ScreenSplit_Customize_IsPressed;
        /// <summary>
        /// Gets or sets the property ScreenSplit_Customize_IsPressed
        /// </summary>
        public bool ScreenSplit_Customize_IsPressed
        {
            get { return _ScreenSplit_Customize_IsPressed; }
            set
            {
                if (_ScreenSplit_Customize_IsPressed != value)
                {
                    _ScreenSplit_Customize_IsPressed = value;
                    OnPropertyChanged("ScreenSplit_Customize_IsPressed");
                }
            }
        }

        /// <summary>
        /// The Alririo monitor, NonAlririo monitor, Predator monitor and Alririo projector flags
        /// each stand alone. None of their setters reads or resets another, so keeping only one of
        /// them true is the caller's job.
        /// </summary>
        bool _AlririoMonitorIsPressed;
        /// <summary>
        /// Gets or sets the property AlririoMonitorIsPressed
        /// </summary>
        public bool AlririoMonitorIsPressed
        {
            get { return _AlririoMonitorIsPressed; }
            set
            {
                if (_AlririoMonitorIsPressed != value)
                {
                    _AlririoMonitorIsPressed = value;
                    OnPropertyChanged("AlririoMonitorIsPressed");
                }
            }
        }

        /// <summary>
        /// NonAlririoMonitorIsPressed keeps its own field. Setting it does not make
        /// AlririoMonitorIsPressed false.
        /// </summary>
        bool _NonAlririoMonitorIsPressed;
        /// <summary>
        /// Gets or sets the property NonAlririoMonitorIsPressed
        /// </summary>
        public bool NonAlririoMonitorIsPressed
        {
            get { return _NonAlririoMonitorIsPressed; }
            set
            {
                if (_NonAlririoMonitorIsPressed != value)
                {
                    _NonAlririoMonitorIsPressed = value;
                    OnPropertyChanged("NonAlririoMonitorIsPressed");
                }
            }
        }

        bool _PredatorMonitorIsPressed;
        /// <summary>
        /// Gets or sets the property PredatorMonitorIsPressed
        /// </summary>
        public bool PredatorMonitorIsPressed
        {
            get { return _PredatorMonitorIsPressed; }
            set
            {
                if (_PredatorMonitorIsPressed != value)
                {
                    _PredatorMonitorIsPressed = value;
                    OnPropertyChanged("PredatorMonitorIsPressed");
                }
            }
        }

        /// <summary>
        /// AlririoProjectorIsPressed is separate from the PJT_* mode flags further down. Changing
        /// it triggers nothing in the projector mode methods.
        /// </summary>
        bool _AlririoProjectorIsPressed;
        /// <summary>
        /// Gets or sets the property AlririoProjectorIsPressed
        /// </summary>
        public bool AlririoProjectorIsPressed
        {
            get { return _AlririoProjectorIsPressed; }
            set
            {
                if (_AlririoProjectorIsPressed != value)
                {
                    _AlririoProjectorIsPressed = value;
                    OnPropertyChanged("AlririoProjectorIsPressed");
                }
            }
        }

        /// <summary>
        /// Game1, Game2 and Game3 flags follow the plain pattern. A change to any one of them
        /// raises only its own property name.
        /// </summary>
        bool _Game1IsPressed;
        /// <summary>
        /// Gets or sets the property Game1IsPressed
        /// </summary>
        public bool Game1IsPressed
        {
            get { return _Game1IsPressed; }
            set
            {
                if (_Game1IsPressed != value)
                {
                    _Game1IsPressed = value;
                    OnPropertyChanged("Game1IsPressed");
                }
            }
        }

        bool _Game2IsPressed;
        /// <summary>
        /// Gets or sets the property Game2IsPressed
        /// </summary>
        public bool Game2IsPressed
        {
            get { return _Game2IsPressed; }
            set
            {
                if (_Game2IsPressed != value)
                {
                    _Game2IsPressed = value;
                    OnPropertyChanged("Game2IsPressed");
                }
            }
        }

        bool _Game3IsPressed;
        /// <summary>
        /// Gets or sets the property Game3IsPressed
        /// </summary>
        public bool Game3IsPressed
        {
            get { return _Game3IsPressed; }
            set
            {
                if (_Game3IsPressed != value)
                {
                    _Game3IsPressed = value;
                    OnPropertyChanged("Game3IsPressed");
                }
            }
        }

        /// <summary>
        /// UserIsPressed has its own field and notification name, separate from PJT_UserIsPressed.
        /// The set_PJT_* methods never write it.
        /// </summary>
        bool _UserIsPressed;
        /// <summary>
        /// Gets or sets the property UserIsPressed
        /// </summary>
        public bool UserIsPressed
        {
            get { return _UserIsPressed; }
            set
            {
                if (_UserIsPressed != value)
                {
                    _UserIsPressed = value;
                    OnPropertyChanged("UserIsPressed");
                }
            }
        }

        /// <summary>
        /// StandardIsPressed is likewise separate from PJT_StandardIsPressed. Resetting the
        /// projector modes leaves it unchanged.
        /// </summary>
        bool _StandardIsPressed;
        /// <summary>
        /// Gets or sets the property StandardIsPressed
        /// </summary>
        public bool StandardIsPressed
        {
            get { return _StandardIsPressed; }
            set
            {
                if (_StandardIsPressed != value)
                {
                    _StandardIsPressed = value;
                    OnPropertyChanged("StandardIsPressed");
                }
            }
        }

        /// <summary>
        /// ECO flag, same compare-store-notify setter.
        /// </summary>
        bool _ECOIsPressed;
        /// <summary>
        /// Gets or sets the property ECOIsPressed
        /// </summary>
        public bool ECOIsPressed
        {
            get { return _ECOIsPressed; }
            set
            {
                if (_ECOIsPressed != value)
                {
                    _ECOIsPressed = value;
                    OnPropertyChanged("ECOIsPressed");
                }
            }
        }

        bool _GraphicIsPressed;
        /// <summary>
        /// Gets or sets the property GraphicIsPressed
        /// </summary>
        public bool GraphicIsPressed
        {
            get { return _GraphicIsPressed; }
            set
            {
                if (_GraphicIsPressed != value)
                {
                    _GraphicIsPressed = value;
                    OnPropertyChanged("GraphicIsPressed");
                }
            }
        }

        bool _MovieIsPressed;
        /// <summary>
        /// Gets or sets the property MovieIsPressed
        /// </summary>
        public bool MovieIsPressed
        {
            get { return _MovieIsPressed; }
            set
            {
                if (_MovieIsPressed != value)
                {
                    _MovieIsPressed = value;
                    OnPropertyChanged("MovieIsPressed");
                }
            }
        }

        /// <summary>
        /// The property name starts with a lower-case letter. The notification string copies it
        /// exactly, because a case difference would not match the name bindings compare against.
        /// </summary>
        bool _sRGBIsPressed;
        /// <summary>
        /// Gets or sets the property sRGBIsPressed
        /// </summary>
        public bool sRGBIsPressed
        {
            get { return _sRGBIsPressed; }
            set
            {
                if (_sRGBIsPressed != value)
                {
                    _sRGBIsPressed = value;
                    OnPropertyChanged("sRGBIsPressed");
                }
            }
        }

        /// <summary>
        /// RGB1, RGB2 and RGB3 each keep their own field. Nothing in their setters links them
        /// together.
        /// </summary>
        bool _RGB1_IsPressed;
        /// <summary>
        /// Gets or sets the property RGB1_IsPressed
        /// </summary>
        public bool RGB1_IsPressed
        {
            get { return _RGB1_IsPressed; }
            set
            {
                if (_RGB1_IsPressed != value)
                {
                    _RGB1_IsPressed = value;
                    OnPropertyChanged("RGB1_IsPressed");
                }
            }
        }

        bool _RGB2_IsPressed;
        /// <summary>
        /// Gets or sets the property RGB2_IsPressed
        /// </summary>
        public bool RGB2_IsPressed
        {
            get { return _RGB2_IsPressed; }
            set
            {
                if (_RGB2_IsPressed != value)
                {
                    _RGB2_IsPressed = value;
                    OnPropertyChanged("RGB2_IsPressed");
                }
            }
        }

        bool _RGB3_IsPressed;
        /// <summary>
        /// Gets or sets the property RGB3_IsPressed
        /// </summary>
        public bool RGB3_IsPressed
        {
            get { return _RGB3_IsPressed; }
            set
            {
                if (_RGB3_IsPressed != value)
                {
                    _RGB3_IsPressed = value;
                    OnPropertyChanged("RGB3_IsPressed");
                }
            }
        }

        /// <summary>
        /// Reading, Darkroom and HDR flags use the same setter, with no effects beyond the
        /// notification.
        /// </summary>
        bool _ReadingIsPressed;
        /// <summary>
        /// Gets or sets the property ReadingIsPressed
        /// </summary>
        public bool ReadingIsPressed
        {
            get { return _ReadingIsPressed; }
            set
            {
                if (_ReadingIsPressed != value)
                {
                    _ReadingIsPressed = value;
                    OnPropertyChanged("ReadingIsPressed");
                }
            }
        }

        bool _DarkroomIsPressed;
        /// <summary>
        /// Gets or sets the property DarkroomIsPressed
        /// </summary>
        public bool DarkroomIsPressed
        {
            get { return _DarkroomIsPressed; }
            set
            {
                if (_DarkroomIsPressed != value)
                {
                    _DarkroomIsPressed = value;
                    OnPropertyChanged("DarkroomIsPressed");
                }
            }
        }

        bool _HDRIsPressed;
        /// <summary>
        /// Gets or sets the property HDRIsPressed
        /// </summary>
        public bool HDRIsPressed
        {
            get { return _HDRIsPressed; }
            set
            {
                if (_HDRIsPressed != value)
                {
                    _HDRIsPressed = value;
                    OnPropertyChanged("HDRIsPressed");
                }
            }
        }

        /// <summary>
        /// _Calibration1IsPressed is also read by the Calibration2IsPressed setter, so both fields
        /// together decide the state of button_AdvanceSetting.
        /// </summary>
        bool _Calibration1IsPressed;
        /// <summary>
        /// Gets or sets the property Calibration1IsPressed
        /// </summary>
        public bool Calibration1IsPressed
        {
            get { return _Calibration1IsPressed; }
            set
            {
                if (_Calibration1IsPressed != value)
                {
                    _Calibration1IsPressed = value;
                    // The field is updated before the check below, so the check sees the new
                    // value.
                    OnPropertyChanged("Calibration1IsPressed");

                    // Disables button_AdvanceSetting when either calibration flag is true. For
                    // example, Calibration1 true and Calibration2 false gives disabled; then
                    // setting Calibration1 to false while Calibration2 is false re-enables it.
                    if (((_Calibration1IsPressed) || (_Calibration2IsPressed)))
                    {
                        button_AdvanceSetting.IsEnabled = false;
                        // Opacity 0.3 dims the disabled button so its state shows, since IsEnabled
                        // alone may not change its look under a custom template.
                        button_AdvanceSetting.Opacity = 0.3;
                    }
                    else
                    {
                        // The button is enabled again only in this branch, reached when both
                        // calibration flags are false. With Calibration2 still true, clearing
                        // Calibration1 leaves it disabled.
                        button_AdvanceSetting.IsEnabled = true;
                        button_AdvanceSetting.Opacity = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Calibration2 counterpart of Calibration1IsPressed. It shares the same button rule, so
        /// the two setters must keep identical conditions and values.
        /// </summary>
        bool _Calibration2IsPressed;
        /// <summary>
        /// Gets or sets the property Calibration2IsPressed
        /// </summary>
        public bool Calibration2IsPressed
        {
            get { return _Calibration2IsPressed; }
            set
            {
                // The button state is recomputed only inside this block. Assigning the current
                // value skips it, so a change made to button_AdvanceSetting elsewhere is not
                // undone by a repeated assignment.
                if (_Calibration2IsPressed != value)
                {
                    _Calibration2IsPressed = value;
                    OnPropertyChanged("Calibration2IsPressed");

                    // Example: with Calibration1 false, setting Calibration2 to true disables the
                    // button at 0.3 opacity. Setting it back to false restores opacity 1 and
                    // IsEnabled true.
                    if (((_Calibration1IsPressed) || (_Calibration2IsPressed)))
                    {
                        button_AdvanceSetting.IsEnabled = false;
                        button_AdvanceSetting.Opacity = 0.3;

                    }
                    else
                    {
                        button_AdvanceSetting.IsEnabled = true;
                        button_AdvanceSetting.Opacity = 1;
                    }
                }
            }
        }

        /// <summary>
        /// PJT_BrightIsPressed is one of the mode flags that both set_PJT_DarkFPS_button_UI and
        /// set_PJT_BrightFPS_button_UI reset to false.
        /// </summary>
        bool _PJT_BrightIsPressed;
        /// <summary>
        /// Gets or sets the property PJT_BrightIsPressed
        /// </summary>
        public bool PJT_BrightIsPressed
        {
            get { return _PJT_BrightIsPressed; }
            set
            {
                if (_PJT_BrightIsPressed != value)
                {
                    _PJT_BrightIsPressed = value;
                    OnPropertyChanged("PJT_BrightIsPressed");
                }
            }
        }

        /// <summary>
        /// PJT_Presentation flag, cleared by both FPS mode methods; its button background key is
        /// "PJT_Presentation_normal" while unselected.
        /// </summary>
        bool _PJT_PresentationIsPressed;
        /// <summary>
        /// Gets or sets the property PJT_PresentationIsPressed
        /// </summary>
        public bool PJT_PresentationIsPressed
        {
            get { return _PJT_PresentationIsPressed; }
            set
            {
                if (_PJT_PresentationIsPressed != value)
                {
                    _PJT_PresentationIsPressed = value;
                    OnPropertyChanged("PJT_PresentationIsPressed");
                }
            }
        }

        /// <summary>
        /// PJT_Standard flag. It is separate from StandardIsPressed above, and the FPS mode methods
        /// reset only this one.
        /// </summary>
        bool _PJT_StandardIsPressed;
        /// <summary>
        /// Gets or sets the property PJT_StandardIsPressed
        /// </summary>
        public bool PJT_StandardIsPressed
        {
            get { return _PJT_StandardIsPressed; }
            set
            {
                if (_PJT_StandardIsPressed != value)
                {
                    _PJT_StandardIsPressed = value;
                    OnPropertyChanged("PJT_StandardIsPressed");
                }
            }
        }

        /// <summary>
        /// The REC709 flag's notification name uses upper-case REC709, while its button field is
        /// spelled button_mode1_PJT_Rec709. Only the string here has to match the property.
        /// </summary>
        bool _PJT_REC709IsPressed;
        /// <summary>
        /// Gets or sets the property PJT_REC709IsPressed
        /// </summary>
        public bool PJT_REC709IsPressed
        {
            get { return _PJT_REC709IsPressed; }
            set
            {
                if (_PJT_REC709IsPressed != value)
                {
                    _PJT_REC709IsPressed = value;
                    OnPropertyChanged("PJT_REC709IsPressed");
                }
            }
        }

        /// <summary>
        /// PJT_Movie flag, separate from MovieIsPressed. It uses the plain setter and is reset
        /// whenever an FPS mode is chosen.
        /// </summary>
        bool _PJT_MovieIsPressed;
        /// <summary>
        /// Gets or sets the property PJT_MovieIsPressed
        /// </summary>
        public bool PJT_MovieIsPressed
        {
            get { return _PJT_MovieIsPressed; }
            set
            {
                if (_PJT_MovieIsPressed != value)
                {
                    _PJT_MovieIsPressed = value;
                    OnPropertyChanged("PJT_MovieIsPressed");
                }
            }
        }

        /// <summary>
        /// PJT_DarkCinema flag, cleared by both FPS mode methods along with the other PJT_* flags.
        /// </summary>
        bool _PJT_DarkCinemaIsPressed;
        /// <summary>
        /// Gets or sets the property PJT_DarkCinemaIsPressed
        /// </summary>
        public bool PJT_DarkCinemaIsPressed
        {
            get { return _PJT_DarkCinemaIsPressed; }
            set
            {
                if (_PJT_DarkCinemaIsPressed != value)
                {
                    _PJT_DarkCinemaIsPressed = value;
                    OnPropertyChanged("PJT_DarkCinemaIsPressed");
                }
            }
        }

        /// <summary>
        /// PJT_GameDark flag. When either FPS mode is selected it is written false, and it raises a
        /// notification only if it was true before.
        /// </summary>
        bool _PJT_GameDarkIsPressed;
        /// <summary>
        /// Gets or sets the property PJT_GameDarkIsPressed
        /// </summary>
        public bool PJT_GameDarkIsPressed
        {
            get { return _PJT_GameDarkIsPressed; }
            set
            {
                if (_PJT_GameDarkIsPressed != value)
                {
                    _PJT_GameDarkIsPressed = value;
                    OnPropertyChanged("PJT_GameDarkIsPressed");
                }
            }
        }

    }

    
}
