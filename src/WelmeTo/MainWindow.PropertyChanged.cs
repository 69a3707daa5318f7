/*
 * Holds the window's change-notifying mode-button flags, a converter from display-mode names to
 * numeric mode codes, and helpers that paint the screen-split buttons. Every PJT_*IsPressed setter
 * stores its backing field and then raises PropertyChanged through OnPropertyChanged, and does so
 * only when the value actually changes. ParsingDisplayMode reads the static curr_Device_if_PJT
 * flag to pick one of two tables of DisplayModeString_Lists indices and the codes they map to. The
 * screen-split helpers clear or set the ScreenSplit_*_IsPressed flags first and then point each
 * button's Background at a named resource, so the flags and the images are updated together.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using BelveZa.Alririo_Class;

namespace WelmeTo
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow 
    {
        // For GamingSettingMode
        public bool PJT_GameBrightIsPressed
        {
            // The getter only returns the backing field, so a binding that reads it never triggers
            // PropertyChanged or any other side effect.
            get { return _PJT_GameBrightIsPressed; }
            set
            {
                // Writing the current value again is a no-op. This keeps a two-way binding that
                // echoes the same value back from raising a fresh notification and refreshing its
                // targets again.
                if (value != _PJT_GameBrightIsPressed)
                {
                    // The field is assigned before the event is raised, so a handler that reads
                    // PJT_GameBrightIsPressed during the notification already sees the new value.
                    _PJT_GameBrightIsPressed = value;
                    // The string must match the property name exactly, including case. WPF
                    // bindings look the name up in the event args, and a mismatch leaves them
                    // showing the stale value.
                    this.OnPropertyChanged("PJT_GameBrightIsPressed");
                }
            }
        }

        /// <summary>
        /// Follows the same guarded pattern: for example, false→true stores true and raises one
        /// "PJT_GameIsPressed" notification, and a second true→true write raises none.
        /// </summary>
        public bool PJT_GameIsPressed
        {
            get { return _PJT_GameIsPressed; }
            set
            {
                if (value != _PJT_GameIsPressed)
                {
                    _PJT_GameIsPressed = value;
                    // Only this one property is announced. The setter leaves every other
                    // PJT_*IsPressed flag unchanged, so a true here does not switch any sibling
                    // button off.
                    this.OnPropertyChanged("PJT_GameIsPressed");
                }
            }
        }

        /// <summary>
        /// Setting this true leaves the other flags as they were. Any one-button-at-a-time
        /// behaviour among these mode buttons depends on the caller clearing the others itself.
        /// </summary>
        public bool PJT_SportsIsPressed
        {
            get { return _PJT_SportsIsPressed; }
            set
            {
                if (value != _PJT_SportsIsPressed)
                {
                    _PJT_SportsIsPressed = value;
                    // The notification name is a literal copy of the property name. If the
                    // property is renamed without this string, bindings stop receiving updates and
                    // no error is raised.
                    this.OnPropertyChanged("PJT_SportsIsPressed");
                }
            }
        }

        /// <summary>
        /// Like the other flags, this setter does no validation or device call. It only records the
        /// state and tells bound UI elements to re-read it.
        /// </summary>
        public bool PJT_FootballIsPressed
        {
            get { return _PJT_FootballIsPressed; }
            set
            {
                if (value != _PJT_FootballIsPressed)
                {
                    _PJT_FootballIsPressed = value;
                    // The event fires synchronously on the calling thread. A handler that does
                    // slow work will delay the return of this setter.
                    this.OnPropertyChanged("PJT_FootballIsPressed");
                }
            }
        }

        /// <summary>
        /// The three numbered user flags and PJT_UserIsPressed are independent fields. Setting one
        /// of them does not change or notify the others.
        /// </summary>
        public bool PJT_User1IsPressed
        {
            get { return _PJT_User1IsPressed; }
            set
            {
                if (value != _PJT_User1IsPressed)
                {
                    _PJT_User1IsPressed = value;
                    // Raised only on a real change. Consumers that need to react to every click,
                    // including repeated clicks on an already pressed button, cannot rely on this
                    // event.
                    this.OnPropertyChanged("PJT_User1IsPressed");
                }
            }
        }

        /// <summary>
        /// Uses the same equality-guarded store-then-notify sequence as PJT_User1IsPressed, with
        /// its own backing field.
        /// </summary>
        public bool PJT_User2IsPressed
        {
            get { return _PJT_User2IsPressed; }
            set
            {
                if (value != _PJT_User2IsPressed)
                {
                    _PJT_User2IsPressed = value;
                    this.OnPropertyChanged("PJT_User2IsPressed");
                }
            }
        }

        /// <summary>
        /// Starts from whatever its backing field was initialised to. For a bool with no
        /// initialiser that is false, so the first write of false raises nothing.
        /// </summary>
        public bool PJT_User3IsPressed
        {
            get { return _PJT_User3IsPressed; }
            set
            {
                if (value != _PJT_User3IsPressed)
                {
                    _PJT_User3IsPressed = value;
                    this.OnPropertyChanged("PJT_User3IsPressed");
                }
            }
        }

        /// <summary>
        /// Tracks its own pressed state apart from PJT_User1IsPressed through PJT_User3IsPressed,
        /// and shares no storage with them.
        /// </summary>
        public bool PJT_UserIsPressed
        {
            get { return _PJT_UserIsPressed; }
            set
            {
                if (value != _PJT_UserIsPressed)
                {
                    _PJT_UserIsPressed = value;
                    this.OnPropertyChanged("PJT_UserIsPressed");
                }
            }
        }

        // For Day2DayMode
        public bool PJT_SilentIsPressed
        {
            // Begins the group grouped under the Day2DayMode comment. The grouping is only
            // organisational, because the setters do not interact.
            get { return _PJT_SilentIsPressed; }
            set
            {
                if (value != _PJT_SilentIsPressed)
                {
                    _PJT_SilentIsPressed = value;
                    // Notifies under "PJT_SilentIsPressed". A XAML binding that uses a different
                    // spelling or case will not pick this change up.
                    this.OnPropertyChanged("PJT_SilentIsPressed");
                }
            }
        }

        /// <summary>
        /// The lower-case "s" in sRGB is part of the property name. The notification string repeats
        /// it exactly, and bindings have to use the same case.
        /// </summary>
        public bool PJT_sRGBIsPressed
        {
            get { return _PJT_sRGBIsPressed; }
            set
            {
                if (value != _PJT_sRGBIsPressed)
                {
                    _PJT_sRGBIsPressed = value;
                    this.OnPropertyChanged("PJT_sRGBIsPressed");
                }
            }
        }

        /// <summary>
        /// Same guarded pattern. Toggling true→false→true raises two notifications, one for each
        /// actual change.
        /// </summary>
        public bool PJT_EcoProIsPressed
        {
            get { return _PJT_EcoProIsPressed; }
            set
            {
                if (value != _PJT_EcoProIsPressed)
                {
                    _PJT_EcoProIsPressed = value;
                    this.OnPropertyChanged("PJT_EcoProIsPressed");
                }
            }
        }


        // For Discrete Gaming Mode
        public bool PJT_GameAutoIsPressed
        {
            // Begins the flags grouped under the Discrete Gaming Mode comment. Like the others, it
            // keeps only UI state and sends nothing to the device.
            get { return _PJT_GameAutoIsPressed; }
            set
            {
                if (value != _PJT_GameAutoIsPressed)
                {
                    _PJT_GameAutoIsPressed = value;
                    this.OnPropertyChanged("PJT_GameAutoIsPressed");
                }
            }
        }


        /// <summary>
        /// Holds the pressed state for the dark FPS button and uses the same compare, store and
        /// notify sequence as its neighbours.
        /// </summary>
        public bool PJT_DarkFPSIsPressed
        {
            get { return _PJT_DarkFPSIsPressed; }
            set
            {
                if (value != _PJT_DarkFPSIsPressed)
                {
                    _PJT_DarkFPSIsPressed = value;
                    this.OnPropertyChanged("PJT_DarkFPSIsPressed");
                }
            }
        }

        /// <summary>
        /// The last of the change-notifying flags. Any property added later needs the same guard
        /// and an exactly matching name string for bindings to update.
        /// </summary>
        public bool PJT_BrightFPSIsPressed
        {
            get { return _PJT_BrightFPSIsPressed; }
            set
            {
                if (value != _PJT_BrightFPSIsPressed)
                {
                    _PJT_BrightFPSIsPressed = value;
                    this.OnPropertyChanged("PJT_BrightFPSIsPressed");
                }
            }
        }

        // Create the OnPropertyChanged method to raise the event
        protected void OnPropertyChanged(string property)
        {
            // The event is copied into a local first. If the last subscriber detaches between the
            // null check and the call, the local still holds the earlier delegate, so the invoke
            // cannot hit null.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            // With no subscribers the event is null and nothing happens. When subscribers exist,
            // each one receives this window as the sender and a new args object carrying the
            // property name.
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(property));
        }

        /// <summary>
        /// Maps a display-mode name to a numeric code by comparing it, ignoring case, against fixed
        /// indices of DisplayModeString_Lists. The first matching index wins, so if two list
        /// entries are equal only the earlier one can ever be returned. The same code means
        /// different entries in the two branches: 9 is index 10 for a non-PJT device but index 20
        /// for a PJT device. A null display_mode matches only a null list entry, because
        /// string.Compare treats null as equal only to null.
        /// </summary>
        public static int ParsingDisplayMode(string display_mode)
        {
            // The static curr_Device_if_PJT selects the lookup table. Flipping it between calls
            // changes the result for the same input string.
            if (curr_Device_if_PJT == false)
            {
                // Compares in the current culture with case ignored. For example, the uppercased
                // text of DisplayModeString_Lists[3] still returns 0 here. Indices are read in
                // order and stop at the first match, so when nothing matches this branch reads up
                // to index 39 and the list needs at least 40 entries.
                if (string.Compare(display_mode, DisplayModeString_Lists[0], true) == 0)
                    return 5;
                else if (string.Compare(display_mode, DisplayModeString_Lists[1], true) == 0)
                    return 6;
                else if (string.Compare(display_mode, DisplayModeString_Lists[2], true) == 0)
                    return 7;
                else if (string.Compare(display_mode, DisplayModeString_Lists[3], true) == 0)//Game
                    return 0;
                else if (string.Compare(display_mode, DisplayModeString_Lists[4], true) == 0)//Movie
                    return 1;
                else if (string.Compare(display_mode, DisplayModeString_Lists[5], true) == 0)//Photo
                    return 2;
                else if (string.Compare(display_mode, DisplayModeString_Lists[6], true) == 0)//Web
                    return 3;
                else if (string.Compare(display_mode, DisplayModeString_Lists[7], true) == 0)//Adobe RGB
                    return 4;
                else if (string.Compare(display_mode, DisplayModeString_Lists[9], true) == 0)//Discrete Gaming
                    return 8;
                else if (string.Compare(display_mode, DisplayModeString_Lists[10], true) == 0)//FPS Dark
                    return 9;
                else if (string.Compare(display_mode, DisplayModeString_Lists[11], true) == 0)//FPS Bright
                    return 10;
                else if (string.Compare(display_mode, DisplayModeString_Lists[12], true) == 0)
                    return 11;
                else if (string.Compare(display_mode, DisplayModeString_Lists[13], true) == 0)// EReader
                    return 12;
                else if (string.Compare(display_mode, DisplayModeString_Lists[14], true) == 0)//User defined mode
                    return 13;
                else if (string.Compare(display_mode, DisplayModeString_Lists[36], true) == 0)//sports mode
                    return 14;
                else if (string.Compare(display_mode, DisplayModeString_Lists[37], true) == 0)//football mode
                    return 15;
                else if (string.Compare(display_mode, DisplayModeString_Lists[38], true) == 0)//Day2Day-Game mode
                    return 16;
                else if (string.Compare(display_mode, DisplayModeString_Lists[39], true) == 0)//Day2Day-Silent mode
                    return 17;
                else
                    return AlririoMonitor_VCPCode_spec.NotDefine_VCP_value;
            }// for pjt mode
            else
            {
                // The PJT table uses indices 15 through 35 and codes 0 through 20. Index 17 maps
                // to 0, 25 to 5 and 35 to 20. Unlike the other branch, a string with no match
                // falls out of the if-chain instead of returning inside it.
                if (string.Compare(display_mode, DisplayModeString_Lists[15], true) == 0)// sports  
                    return 14;
                else if (string.Compare(display_mode, DisplayModeString_Lists[16], true) == 0)// football
                    return 15;
                else if (string.Compare(display_mode, DisplayModeString_Lists[17], true) == 0)// Game
                    return 0;
                else if (string.Compare(display_mode, DisplayModeString_Lists[18], true) == 0)// Movie
                    return 1;
                else if (string.Compare(display_mode, DisplayModeString_Lists[19], true) == 0)// photo
                    return 2;
                else if (string.Compare(display_mode, DisplayModeString_Lists[20], true) == 0)// User
                    return 9;
                else if (string.Compare(display_mode, DisplayModeString_Lists[21], true) == 0)// web
                    return 3;
                else if (string.Compare(display_mode, DisplayModeString_Lists[22], true) == 0)// Adobe RGB
                    return 4;
                else if (string.Compare(display_mode, DisplayModeString_Lists[23], true) == 0)// Discrete Gagming
                    return 10;
                else if (string.Compare(display_mode, DisplayModeString_Lists[24], true) == 0)// fps dark
                    return 11;
                else if (string.Compare(display_mode, DisplayModeString_Lists[25], true) == 0)// fps bright
                    return 5;
                else if (string.Compare(display_mode, DisplayModeString_Lists[26], true) == 0)// fps gun
                    return 6;
                else if (string.Compare(display_mode, DisplayModeString_Lists[27], true) == 0)// ereader
                    return 7;
                else if (string.Compare(display_mode, DisplayModeString_Lists[28], true) == 0)// Silent
                    return 8;
                else if (string.Compare(display_mode, DisplayModeString_Lists[29], true) == 0)// sRGB
                    return 13;
                else if (string.Compare(display_mode, DisplayModeString_Lists[30], true) == 0) // Eco
                    return 12;
                else if (string.Compare(display_mode, DisplayModeString_Lists[31], true) == 0) // Day2day
                    return 16;
                else if (string.Compare(display_mode, DisplayModeString_Lists[32], true) == 0) // Day2day-game-auto
                    return 17;
                else if (string.Compare(display_mode, DisplayModeString_Lists[33], true) == 0) // Day2day-game-daek
                    return 18;
                else if (string.Compare(display_mode, DisplayModeString_Lists[34], true) == 0) // Day2day-game-bright
                    return 19;
                else if (string.Compare(display_mode, DisplayModeString_Lists[35], true) == 0) // Day2day-game-user
                    return 20;
            }
            // Reached only from the PJT branch, because every path in the non-PJT branch returns
            // inside it. A PJT miss therefore returns the projector spec's undefined value, and a
            // non-PJT miss returns the monitor spec's.
            return AlririoProjector_VCPCode_spec.NotDefine_VCP_value;
        }

        /// <summary>
        /// Resets all fifteen screen-split buttons to their "_normal" images. It does not touch any
        /// ScreenSplit_*_IsPressed flag, so a flag left true by a set_ScreenSplit_N call stays true
        /// while its button is drawn unpressed.
        /// </summary>
        private void Enable_ScreenSplit_button_UI()
        {
            // SetResourceReference binds the background to the resource key the way
            // DynamicResource does. If the resource behind "ScreenSplit_0_normal" is replaced
            // later, the button's background follows the change.
            this.button_ScreenSplit_0.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_0_normal");
            this.button_ScreenSplit_1.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_1_normal");
            this.button_ScreenSplit_2.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_2_normal");
            this.button_ScreenSplit_3.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_3_normal");
            this.button_ScreenSplit_4.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_4_normal");
            this.button_ScreenSplit_5.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_5_normal");
            this.button_ScreenSplit_6.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_6_normal");
            this.button_ScreenSplit_7.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_7_normal");
            this.button_ScreenSplit_8.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_8_normal");
            this.button_ScreenSplit_9.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_9_normal");
            this.button_ScreenSplit_10.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_10_normal");
            this.button_ScreenSplit_11.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_11_normal");
            this.button_ScreenSplit_12.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_12_normal");
            this.button_ScreenSplit_13.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_13_normal");
            // The Customize button is reset along with the numbered ones 0 through 13, so together
            // they cover the full set of screen-split buttons.
            this.button_ScreenSplit_Customize.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_Customize_normal");

        }

        private void Disable_ScreenSplit_button_UI()
        {
            // Every pressed flag is cleared before the images change, so none of the buttons is
            // still recorded as selected while shown disabled.
            this.ScreenSplit_0_IsPressed = false;
            this.ScreenSplit_1_IsPressed = false;
            this.ScreenSplit_2_IsPressed = false;
            this.ScreenSplit_3_IsPressed = false;
            this.ScreenSplit_4_IsPressed = false;
            this.ScreenSplit_5_IsPressed = false;
            this.ScreenSplit_6_IsPressed = false;
            this.ScreenSplit_7_IsPressed = false;
            this.ScreenSplit_8_IsPressed = false;
            this.ScreenSplit_9_IsPressed = false;
            this.ScreenSplit_10_IsPressed = false;
            this.ScreenSplit_11_IsPressed = false;
            this.ScreenSplit_12_IsPressed = false;
            this.ScreenSplit_13_IsPressed = false;
            this.ScreenSplit_Customize_IsPressed = false;

            // Switches each button to its "_Disable" resource key. Enable_ScreenSplit_button_UI
            // later switches them back to "_normal" but does not restore a selection.
            this.button_ScreenSplit_0.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_0_Disable");
            this.button_ScreenSplit_1.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_1_Disable");
            this.button_ScreenSplit_2.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_2_Disable");
            this.button_ScreenSplit_3.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_3_Disable");
            this.button_ScreenSplit_4.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_4_Disable");
            this.button_ScreenSplit_5.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_5_Disable");
            this.button_ScreenSplit_6.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_6_Disable");
            this.button_ScreenSplit_7.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_7_Disable");
            this.button_ScreenSplit_8.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_8_Disable");
            this.button_ScreenSplit_9.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_9_Disable");
            this.button_ScreenSplit_10.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_10_Disable");
            this.button_ScreenSplit_11.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_11_Disable");
            this.button_ScreenSplit_12.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_12_Disable");
            this.button_ScreenSplit_13.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_13_Disable");
            this.button_ScreenSplit_Customize.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_Customize_Disable");

        }

        /// <summary>
        /// Makes split 0 the single selection: exactly one flag becomes true and exactly one button
        /// uses its "_press" image. The others are set to false and "_normal" even if they already
        /// were, so the result does not depend on the previous state.
        /// </summary>
        private void set_ScreenSplit_0_button_UI()
        {
            // The flags are written before the images. Any handler that reacts to a flag change
            // runs while the backgrounds still show the previous selection.
            this.ScreenSplit_0_IsPressed = true;
            this.ScreenSplit_1_IsPressed = false;
            this.ScreenSplit_2_IsPressed = false;
            this.ScreenSplit_3_IsPressed = false;
            this.ScreenSplit_4_IsPressed = false;
            this.ScreenSplit_5_IsPressed = false;
            this.ScreenSplit_6_IsPressed = false;
            this.ScreenSplit_7_IsPressed = false;
            this.ScreenSplit_8_IsPressed = false;
            this.ScreenSplit_9_IsPressed = false;
            this.ScreenSplit_10_IsPressed = false;
            this.ScreenSplit_11_IsPressed = false;
            this.ScreenSplit_12_IsPressed = false;
            this.ScreenSplit_13_IsPressed = false;
            this.ScreenSplit_Customize_IsPressed = false;

            // Only the selected button gets its "_press" key. All the others, including Customize,
            // go back to "_normal", which also replaces any "_Disable" image left by
            // Disable_ScreenSplit_button_UI.
            this.button_ScreenSplit_0.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_0_press");
            this.button_ScreenSplit_1.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_1_normal");
            this.button_ScreenSplit_2.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_2_normal");
            this.button_ScreenSplit_3.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_3_normal");
            this.button_ScreenSplit_4.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_4_normal");
            this.button_ScreenSplit_5.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_5_normal");
            this.button_ScreenSplit_6.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_6_normal");
            this.button_ScreenSplit_7.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_7_normal");
            this.button_ScreenSplit_8.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_8_normal");
            this.button_ScreenSplit_9.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_9_normal");
            this.button_ScreenSplit_10.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_10_normal");
            this.button_ScreenSplit_11.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_11_normal");
            this.button_ScreenSplit_12.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_12_normal");
            this.button_ScreenSplit_13.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_13_normal");
            this.button_ScreenSplit_Customize.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_Customize_normal");
        }

        /// <summary>
        /// Same one-of-fifteen selection as set_ScreenSplit_0_button_UI with index 1 chosen. For
        /// example, calling it after set_ScreenSplit_0_button_UI moves both the true flag and the
        /// "_press" image from button 0 to button 1.
        /// </summary>
        private void set_ScreenSplit_1_button_UI()
        {
            this.ScreenSplit_0_IsPressed = false;
            // Only ScreenSplit_1_IsPressed is true after this block, and the fourteen other flags
            // are explicitly false.
            this.ScreenSplit_1_IsPressed = true;
            this.ScreenSplit_2_IsPressed = false;
            this.ScreenSplit_3_IsPressed = false;
            this.ScreenSplit_4_IsPressed = false;
            this.ScreenSplit_5_IsPressed = false;
            this.ScreenSplit_6_IsPressed = false;
            this.ScreenSplit_7_IsPressed = false;
            this.ScreenSplit_8_IsPressed = false;
            this.ScreenSplit_9_IsPressed = false;
            this.ScreenSplit_10_IsPressed = false;
            this.ScreenSplit_11_IsPressed = false;
            this.ScreenSplit_12_IsPressed = false;
            this.ScreenSplit_13_IsPressed = false;
            this.ScreenSplit_Customize_IsPressed = false;

            this.button_ScreenSplit_0.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_0_normal");
            this.button_ScreenSplit_1.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_1_press");
            this.button_ScreenSplit_2.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_2_normal");
            this.button_ScreenSplit_3.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_3_normal");
            this.button_ScreenSplit_4.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_4_normal");
            this.button_ScreenSplit_5.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_5_normal");
            this.button_ScreenSplit_6.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_6_normal");
            this.button_ScreenSplit_7.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_7_normal");
            this.button_ScreenSplit_8.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_8_normal");
            this.button_ScreenSplit_9.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_9_normal");
            this.button_ScreenSplit_10.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_10_normal");
            this.button_ScreenSplit_11.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_11_normal");
            this.button_ScreenSplit_12.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_12_normal");
            this.button_ScreenSplit_13.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_13_normal");
            this.button_ScreenSplit_Customize.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_Customize_normal");
        }

        /// <summary>
        /// Selects split 2. It writes all fifteen flags and all fifteen backgrounds on every call,
        /// so calling it twice leaves the same state as calling it once.
        /// </summary>
        private void set_ScreenSplit_2_button_UI()
        {
            this.ScreenSplit_0_IsPressed = false;
            this.ScreenSplit_1_IsPressed = false;
            this.ScreenSplit_2_IsPressed = true;
            this.ScreenSplit_3_IsPressed = false;
            this.ScreenSplit_4_IsPressed = false;
            this.ScreenSplit_5_IsPressed = false;
            this.ScreenSplit_6_IsPressed = false;
            this.ScreenSplit_7_IsPressed = false;
            this.ScreenSplit_8_IsPressed = false;
            this.ScreenSplit_9_IsPressed = false;
            this.ScreenSplit_10_IsPressed = false;
            this.ScreenSplit_11_IsPressed = false;
            this.ScreenSplit_12_IsPressed = false;
            this.ScreenSplit_13_IsPressed = false;
            this.ScreenSplit_Customize_IsPressed = false;

            this.button_ScreenSplit_0.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_0_normal");
            this.button_ScreenSplit_1.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_1_normal");
            // The pressed image for button 2. Every other key in this block ends in "_normal".
            this.button_ScreenSplit_2.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_2_press");
            this.button_ScreenSplit_3.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_3_normal");
            this.button_ScreenSplit_4.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_4_normal");
            this.button_ScreenSplit_5.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_5_normal");
            this.button_ScreenSplit_6.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_6_normal");
            this.button_ScreenSplit_7.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_7_normal");
            this.button_ScreenSplit_8.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_8_normal");
            this.button_ScreenSplit_9.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_9_normal");
            this.button_ScreenSplit_10.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_10_normal");
            this.button_ScreenSplit_11.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_11_normal");
            this.button_ScreenSplit_12.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_12_normal");
            this.button_ScreenSplit_13.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_13_normal");
            this.button_ScreenSplit_Customize.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_Customize_normal");
        }

        /// <summary>
        /// Selects split 3 with the same flags-then-images sequence. Calling it after
        /// Disable_ScreenSplit_button_UI brings all buttons back from "_Disable" and marks button 3
        /// pressed.
        /// </summary>
        private void set_ScreenSplit_3_button_UI()
        {
            this.ScreenSplit_0_IsPressed = false;
            this.ScreenSplit_1_IsPressed = false;
            this.ScreenSplit_2_IsPressed = false;
            this.ScreenSplit_3_IsPressed = true;
            this.ScreenSplit_4_IsPressed = false;
            this.ScreenSplit_5_IsPressed = false;
            this.ScreenSplit_6_IsPressed = false;
            this.ScreenSplit_7_IsPressed = false;
            this.ScreenSplit_8_IsPressed = false;
            this.ScreenSplit_9_IsPressed = false;
            this.ScreenSplit_10_IsPressed = false;
            this.ScreenSplit_11_IsPressed = false;
            this.ScreenSplit_12_IsPressed = false;
            this.ScreenSplit_13_IsPressed = false;
            this.ScreenSplit_Customize_IsPressed = false;

            this.button_ScreenSplit_0.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_0_normal");
            this.button_ScreenSplit_1.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_1_normal");
            this.button_ScreenSplit_2.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_2_normal");
            this.button_ScreenSplit_3.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_3_press");
            this.button_ScreenSplit_4.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_4_normal");
            this.button_ScreenSplit_5.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_5_normal");
            this.button_ScreenSplit_6.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_6_normal");
            this.button_ScreenSplit_7.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_7_normal");
            this.button_ScreenSplit_8.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_8_normal");
            this.button_ScreenSplit_9.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_9_normal");
            this.button_ScreenSplit_10.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_10_normal");
            this.button_ScreenSplit_11.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_11_normal");
            this.button_ScreenSplit_12.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_12_normal");
            this.button_ScreenSplit_13.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_13_normal");
            this.button_ScreenSplit_Customize.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_Customize_normal");
        }

        /// <summary>
        /// Selects split 4. Like the other setters, it writes every flag and background in full
        /// without reading the current state, so there is no incremental update to keep in step.
        /// </summary>
        private void set_ScreenSplit_4_button_UI()
        {
            this.ScreenSplit_0_IsPressed = false;
            this.ScreenSplit_1_IsPressed = false;
            this.ScreenSplit_2_IsPressed = false;
            this.ScreenSplit_3_IsPressed = false;
            this.ScreenSplit_4_IsPressed = true;
            this.ScreenSplit_5_IsPressed = false;
            this.ScreenSplit_6_IsPressed = false;
            this.ScreenSplit_7_IsPressed = false;
            this.ScreenSplit_8_IsPressed = false;
            this.ScreenSplit_9_IsPressed = false;
            this.ScreenSplit_10_IsPressed = false;
            this.ScreenSplit_11_IsPressed = false;
            this.ScreenSplit_12_IsPressed = false;
            this.ScreenSplit_13_IsPressed = false;
            this.ScreenSplit_Customize_IsPressed = false;

            this.button_ScreenSplit_0.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_0_normal");
            this.button_ScreenSplit_1.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_1_normal");
            this.button_ScreenSplit_2.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_2_normal");
            this.button_ScreenSplit_3.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_3_normal");
            // Button 4 is the only one given a "_press" key here, which keeps the image state
            // matching ScreenSplit_4_IsPressed being the only true flag.
            this.button_ScreenSplit_4.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_4_press");
            this.button_ScreenSplit_5.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_5_normal");
            this.button_ScreenSplit_6.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_6_normal");
            this.button_ScreenSplit_7.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_7_normal");
            this.button_ScreenSplit_8.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_8_normal");
            this.button_ScreenSplit_9.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_9_normal");
            this.button_ScreenSplit_10.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_10_normal");
            this.button_ScreenSplit_11.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_11_normal");
            this.button_ScreenSplit_12.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_12_normal");
            this.button_ScreenSplit_13.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_13_normal");
            this.button_ScreenSplit_Customize.SetResourceReference(Control.BackgroundProperty, "ScreenSplit_Customize_normal");
        }
    }
}
