/*
 * Shows or hides the projector color-profile buttons and lays them out, and sets up the
 * screen-split preview borders. set_support_ColorProfile picks one of three position tables when
 * the page is a user page. It then hides every profile button and border, and shows each mode
 * whose support flag equals 1 at the next free slot, so the shown buttons pack into consecutive
 * positions in a fixed order. The preview helpers copy a hint label's location into original and
 * current point pairs and rebuild the hint_border labels before passing a layout code to the
 * mouse-event and display setup methods. Everything works through state on the partial window: the
 * loc_* tables, the two support flag arrays, hint_border, ScreenSplit_Partition and
 * Customize_Ref_template_index.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Navigation;

// COM port
using System.IO.Ports;

using System.Windows.Threading;
using System.ComponentModel;


using System.Management;


using System.Security.Cryptography;

using System.Windows.Forms;
using System.Drawing.Imaging;

using System.Xml.Linq;

using Microsoft.Win32;

using System.Windows.Automation.Peers;
using System.Web.Script.Serialization;

namespace WelmeTo
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : System.Windows.Window, INotifyPropertyChanged
    {
        #region PJT Color Profile
        /// <summary>
        /// Places the color-profile buttons for the page named by display_mode. Only "user1",
        /// "user2" and "user3" switch the position tables. Any other value keeps whatever tables
        /// loc_ColorProfile_* already referenced, so those fields must be set before the first call
        /// with a non-user mode. On a user page, that page's own User button is never shown.
        /// </summary>
        private void set_support_ColorProfile(string display_mode)
        {
            // num_support_function is the next free slot index and also the number of buttons
            // placed so far. num_max_support_function caps placement at 11 slots, indices 0 to 10,
            // so the position tables need at least 11 entries. Nineteen buttons can qualify, so a
            // supported mode checked after the eleventh placement stays hidden.
            int num_support_function = 0, num_max_support_function = 11;

            // init modify position, if user mode page
            if (display_mode == "user1")
            {
                // The working fields are pointed at the user1 tables, so every later Margin on
                // this page reads user1 coordinates. Buttons and borders have separate tables
                // because the same slot index gives each its own margin.
                loc_ColorProfile_L = loc_User1_ColorProfile_L;
                loc_ColorProfile_Top = loc_User1_ColorProfile_Top;
                loc_ColorProfile_R = loc_User1_ColorProfile_R;
                loc_ColorProfile_Bottom = loc_User1_ColorProfile_Bottom;

                loc_ColorProfile_border_L = loc_User1_ColorProfile_border_L;
                loc_ColorProfile_border_Top = loc_User1_ColorProfile_border_Top;
                loc_ColorProfile_border_R = loc_User1_ColorProfile_border_R;
                loc_ColorProfile_border_Bottom = loc_User1_ColorProfile_border_Bottom;
            }
            else if (display_mode == "user2")
            {
                // Same switch for the user2 page; only the source tables differ from the user1
                // branch.
                loc_ColorProfile_L = loc_User2_ColorProfile_L;
                loc_ColorProfile_Top = loc_User2_ColorProfile_Top;
                loc_ColorProfile_R = loc_User2_ColorProfile_R;
                loc_ColorProfile_Bottom = loc_User2_ColorProfile_Bottom;

                loc_ColorProfile_border_L = loc_User2_ColorProfile_border_L;
                loc_ColorProfile_border_Top = loc_User2_ColorProfile_border_Top;
                loc_ColorProfile_border_R = loc_User2_ColorProfile_border_R;
                loc_ColorProfile_border_Bottom = loc_User2_ColorProfile_border_Bottom;
            }
            else if (display_mode == "user3")
            {
                // Same switch for the user3 page.
                loc_ColorProfile_L = loc_User3_ColorProfile_L;
                loc_ColorProfile_Top = loc_User3_ColorProfile_Top;
                loc_ColorProfile_R = loc_User3_ColorProfile_R;
                loc_ColorProfile_Bottom = loc_User3_ColorProfile_Bottom;

                loc_ColorProfile_border_L = loc_User3_ColorProfile_border_L;
                loc_ColorProfile_border_Top = loc_User3_ColorProfile_border_Top;
                loc_ColorProfile_border_R = loc_User3_ColorProfile_border_R;
                loc_ColorProfile_border_Bottom = loc_User3_ColorProfile_border_Bottom;
            }

            // init all button hidden first
            PJT_button_ColorProfile_Presentation.Visibility = Visibility.Hidden;
            // Resetting everything first matters because the method can run again after the
            // support flags or the page change. A button shown on an earlier call but unsupported
            // now would otherwise stay visible at its old margin. Hidden rather than Collapsed
            // keeps each element in layout, and only its margin moves it.
            PJT_button_ColorProfile_Standard.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_REC709.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_Movie.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_DarkCinema.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_Game.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_GameDark.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_Sports.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_Football.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_GameBright.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_Bright.Visibility = Visibility.Hidden;

            PJT_button_ColorProfile_Silent.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_sRGB.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_GameAuto.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_DarkFPS.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_BrightFPS.Visibility = Visibility.Hidden;

            PJT_button_ColorProfile_User1.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_User2.Visibility = Visibility.Hidden;
            PJT_button_ColorProfile_User3.Visibility = Visibility.Hidden;

            // Each border is hidden with its button so that a pair never shows half-visible. Both
            // are shown again together below with the same slot index.
            border_Presentation.Visibility = Visibility.Hidden;
            border_Standard.Visibility = Visibility.Hidden;
            border_REC709.Visibility = Visibility.Hidden;
            border_Movie.Visibility = Visibility.Hidden;
            border_DarkCinema.Visibility = Visibility.Hidden;
            border_Game.Visibility = Visibility.Hidden;
            border_GameDark.Visibility = Visibility.Hidden;
            border_Sports.Visibility = Visibility.Hidden;
            border_Football.Visibility = Visibility.Hidden;
            border_GameBright.Visibility = Visibility.Hidden;
            border_Bright.Visibility = Visibility.Hidden;

            border_Silent.Visibility = Visibility.Hidden;
            border_sRGB.Visibility = Visibility.Hidden;
            border_GameAuto.Visibility = Visibility.Hidden;
            border_DarkFPS.Visibility = Visibility.Hidden;
            border_BrightFPS.Visibility = Visibility.Hidden;

            border_User1.Visibility = Visibility.Hidden;
            border_User2.Visibility = Visibility.Hidden;
            border_User3.Visibility = Visibility.Hidden;
            
            // Each mode block below has the same shape: test one flag, check that a slot is free,
            // show the button and border at that slot, then advance the slot. Only the value 1
            // counts as supported; any other value leaves the pair hidden. The order of these
            // blocks, not the bit numbers, sets the on-screen order. Presentation, read from
            // HighByte[2], is tested first, so when it is supported it always takes slot 0.
            if (Alririo_PJT_DisplayMode_supprt_list_HighByte[2] == 1)
            {
                // This guard keeps the slot index inside the 11-entry range. Once 11 buttons are
                // placed, every later block falls through and its pair stays hidden.
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_Presentation.Visibility = Visibility.Visible;
                    // Thickness takes left, top, right, bottom, so the same slot index picks the
                    // matching entry from each of the four tables. Because the value is a margin,
                    // the tables give a position inside the parent rather than a size.
                    PJT_button_ColorProfile_Presentation.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                       loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_Presentation.Visibility = Visibility.Visible;
                    border_Presentation.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    // Only a placed mode advances the slot, so unsupported modes leave no gaps.
                    // With only Presentation and REC709 supported, Presentation lands in slot 0
                    // and REC709 in slot 1.
                    num_support_function++;

                }
            }


            // Standard comes from HighByte[1] and is checked after Presentation. If Presentation
            // is unsupported, Standard takes slot 0.
            if (Alririo_PJT_DisplayMode_supprt_list_HighByte[1] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_Standard.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_Standard.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                        loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_Standard.Visibility = Visibility.Visible;
                    border_Standard.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // REC709 comes from HighByte[0], so the three HighByte modes so far are checked in
            // descending bit order (2, 1, 0).
            if (Alririo_PJT_DisplayMode_supprt_list_HighByte[0] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_REC709.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_REC709.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                       loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_REC709.Visibility = Visibility.Visible;
                    border_REC709.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // The checks move to LowByte here. Movie is read from bit 15, the highest LowByte
            // index this method reads.
            if (Alririo_PJT_DisplayMode_supprt_list_LowByte[15] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_Movie.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_Movie.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                        loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_Movie.Visibility = Visibility.Visible;
                    border_Movie.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // DarkCinema comes from LowByte[14] and is placed right after Movie when both are
            // supported.
            if (Alririo_PJT_DisplayMode_supprt_list_LowByte[14] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_DarkCinema.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_DarkCinema.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                        loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_DarkCinema.Visibility = Visibility.Visible;
                    border_DarkCinema.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // Game (LowByte[11]) is checked before GameDark (LowByte[13]) and GameBright
            // (LowByte[12]), so the button order here does not follow the bit order.
            if (Alririo_PJT_DisplayMode_supprt_list_LowByte[11] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_Game.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_Game.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                        loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_Game.Visibility = Visibility.Visible;
                    border_Game.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // GameDark takes the slot after Game when both are supported. If Game is unsupported,
            // GameDark takes Game's slot.
            if (Alririo_PJT_DisplayMode_supprt_list_LowByte[13] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_GameDark.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_GameDark.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                        loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_GameDark.Visibility = Visibility.Visible;
                    border_GameDark.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // Sports comes from LowByte[10]. With Presentation, Standard, REC709, Movie,
            // DarkCinema, Game, GameDark and Sports all supported, Sports lands in slot 7.
            if (Alririo_PJT_DisplayMode_supprt_list_LowByte[10] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_Sports.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_Sports.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                        loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_Sports.Visibility = Visibility.Visible;
                    border_Sports.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // Football comes from LowByte[9], the lowest-numbered bit among the game and sport
            // modes.
            if (Alririo_PJT_DisplayMode_supprt_list_LowByte[9] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_Football.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_Football.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                        loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_Football.Visibility = Visibility.Visible;
                    border_Football.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // GameBright comes from LowByte[12] but is checked after Football, so it is separated
            // from Game and GameDark whenever Sports or Football is shown.
            if (Alririo_PJT_DisplayMode_supprt_list_LowByte[12] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_GameBright.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_GameBright.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                        loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_GameBright.Visibility = Visibility.Visible;
                    border_GameBright.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // Bright is the last HighByte mode read (bit 3). It is checked after the LowByte game
            // and sport modes, so it can only take a slot left over by them.
            if (Alririo_PJT_DisplayMode_supprt_list_HighByte[3] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_Bright.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_Bright.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                        loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_Bright.Visibility = Visibility.Visible;
                    border_Bright.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // From here the checks go down LowByte bits 4 to 0 (Silent, sRGB, GameAuto, DarkFPS,
            // BrightFPS), then to the user bits. This method never reads LowByte[5].
            if (Alririo_PJT_DisplayMode_supprt_list_LowByte[4] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_Silent.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_Silent.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                        loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_Silent.Visibility = Visibility.Visible;
                    border_Silent.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // sRGB comes from LowByte[3]. When eleven earlier modes are already placed, this and
            // every later mode stays hidden even if supported.
            if (Alririo_PJT_DisplayMode_supprt_list_LowByte[3] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_sRGB.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_sRGB.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                        loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_sRGB.Visibility = Visibility.Visible;
                    border_sRGB.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // GameAuto comes from LowByte[2] and follows the same slot rule as the modes above.
            if (Alririo_PJT_DisplayMode_supprt_list_LowByte[2] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_GameAuto.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_GameAuto.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                        loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_GameAuto.Visibility = Visibility.Visible;
                    border_GameAuto.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // DarkFPS comes from LowByte[1].
            if (Alririo_PJT_DisplayMode_supprt_list_LowByte[1] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_DarkFPS.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_DarkFPS.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                        loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_DarkFPS.Visibility = Visibility.Visible;
                    border_DarkFPS.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                        loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // BrightFPS comes from LowByte[0], the lowest flag read for a fixed mode. Once all
            // flags are set, it is the sixteenth fixed-mode candidate, so it is shown only when
            // enough earlier modes are unsupported.
            if (Alririo_PJT_DisplayMode_supprt_list_LowByte[0] == 1)
            {
                if (num_support_function < num_max_support_function)
                {
                    PJT_button_ColorProfile_BrightFPS.Visibility = Visibility.Visible;
                    PJT_button_ColorProfile_BrightFPS.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                       loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                    border_BrightFPS.Visibility = Visibility.Visible;
                    border_BrightFPS.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                       loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                    num_support_function++;

                }
            }

            // The user buttons are placed last. The page's own user button is skipped and takes no
            // slot. On the "user2" page with all three user bits set, User1 and User3 take
            // consecutive slots and User2 stays hidden.
            if (display_mode != "user1")
            {
                // The User1 flag is LowByte[8]. User2 and User3 use bits 7 and 6, so the user
                // buttons also follow descending bit order.
                if (Alririo_PJT_DisplayMode_supprt_list_LowByte[8] == 1)
                {
                    // Even user buttons give way to the 11-slot cap, so on a page with many
                    // supported modes they may not appear at all.
                    if (num_support_function < num_max_support_function)
                    {
                        PJT_button_ColorProfile_User1.Visibility = Visibility.Visible;
                        PJT_button_ColorProfile_User1.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                            loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                        border_User1.Visibility = Visibility.Visible;
                        border_User1.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                            loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                        num_support_function++;

                    }
                }
            }

            // The User2 button is left out only on the "user2" page; it is shown on both other
            // user pages and on non-user pages when its flag is 1.
            if (display_mode != "user2")
            {
                if (Alririo_PJT_DisplayMode_supprt_list_LowByte[7] == 1)
                {
                    if (num_support_function < num_max_support_function)
                    {
                        PJT_button_ColorProfile_User2.Visibility = Visibility.Visible;
                        PJT_button_ColorProfile_User2.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                            loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                        border_User2.Visibility = Visibility.Visible;
                        border_User2.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                           loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                        num_support_function++;

                    }
                }
            }
           

            // The User3 button is left out only on the "user3" page. It is the last candidate, so
            // it gets whatever slot remains.
            if (display_mode != "user3")
            {
                if (Alririo_PJT_DisplayMode_supprt_list_LowByte[6] == 1)
                {
                    if (num_support_function < num_max_support_function)
                    {
                        PJT_button_ColorProfile_User3.Visibility = Visibility.Visible;
                        PJT_button_ColorProfile_User3.Margin = new Thickness(loc_ColorProfile_L[num_support_function], loc_ColorProfile_Top[num_support_function],
                           loc_ColorProfile_R[num_support_function], loc_ColorProfile_Bottom[num_support_function]);

                        border_User3.Visibility = Visibility.Visible;
                        border_User3.Margin = new Thickness(loc_ColorProfile_border_L[num_support_function], loc_ColorProfile_border_Top[num_support_function],
                           loc_ColorProfile_border_R[num_support_function], loc_ColorProfile_border_Bottom[num_support_function]);

                        num_support_function++;

                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Loads the page at a relative pack path into frame_main_page, then shows the frame.
        /// Hiding NavigationUIVisibility removes the frame's back and forward navigation bar, so
        /// the loaded page fills the frame without that chrome.
        /// </summary>
        private void button_AppLunch_2_Click(object sender, RoutedEventArgs e)
        {
      
            // The relative Uri is resolved against the application, so the XAML page must exist at
            // that path in the project.
            frame_main_page.NavigationService.Navigate(new Uri("Page\\ScreenSplit_AppLaunch.xaml", UriKind.Relative));
            frame_main_page.Visibility = Visibility.Visible;
            frame_main_page.NavigationUIVisibility = System.Windows.Navigation.NavigationUIVisibility.Hidden;
        }
        
        /// <summary>
        /// Records where the first preview window starts. Both the original and the current point
        /// get the same X and Y from the chosen hint label, so the two are equal right after this
        /// call. num_border must be a valid index into hint_border, and that slot must already hold
        /// a label.
        /// </summary>
        private void ShowPreview_record_border_location_1(int num_border)
        {
            // record first window location
            orig_location_1.X = hint_border[num_border].Location.X;
            // X and Y are copied one at a time into existing points rather than by assigning a
            // Point, so whatever else orig_location_1 and curr_location_1 hold is left alone.
            orig_location_1.Y = hint_border[num_border].Location.Y;
            curr_location_1.X = hint_border[num_border].Location.X;
            curr_location_1.Y = hint_border[num_border].Location.Y;
        }

        /// <summary>
        /// Same recording as the first-window helper, but into orig_location_2 and curr_location_2,
        /// so the two windows keep separate start and current positions.
        /// </summary>
        private void ShowPreview_record_border_location_2(int num_border)
        {
            // record second window location
            orig_location_2.X = hint_border[num_border].Location.X;
            orig_location_2.Y = hint_border[num_border].Location.Y;
            curr_location_2.X = hint_border[num_border].Location.X;
            curr_location_2.Y = hint_border[num_border].Location.Y;
        }

        /// <summary>
        /// Rebuilds every hint label and then sets up events and display for one monitor. MNT_index
        /// picks the monitor's layout code from ScreenSplit_Partition. Code 14 is replaced by that
        /// monitor's entry in Customize_Ref_template_index before the setup calls. Both branches
        /// call mouse-event setting before display setting with the same code.
        /// </summary>
        private void ShowPreview_Border_setting(int MNT_index)
        {
            // The partition code is unsigned, so only the value 14 takes the template path below.
            // Every other value is passed through unchanged.
            uint display = ScreenSplit_Partition[MNT_index];

            // parameter for border seting
            for (int count = 0; count < hint_border.Length; count++)
            {
                // Each call creates new Label objects in every slot, so labels from an earlier
                // call are dropped from the array rather than reused. Their hover handlers go with
                // them and do not stack on the new labels.
                hint_border[count] = new System.Windows.Forms.Label();
                // Every label starts with the same light background from HexColor, and the setup
                // methods called below work on these fresh labels.
                hint_border[count].BackColor = HexColor("#f1f1f1");

                // user page mouse event
                if (count > 3)
                {
                    // Only indices above 3 get hover and leave handlers; labels 0 to 3 never react
                    // to the mouse through these handlers. The lambdas ignore the event arguments
                    // and pass only the sender, so Custom_hover and Custom_leave tell labels apart
                    // by the sender object itself.
                    hint_border[count].MouseHover += new EventHandler((s, ev) => Custom_hover(s));
                    hint_border[count].MouseLeave += new EventHandler((s, ev) => Custom_leave(s));
                }
            }

            // ref user config
            if (display == 14)
            {
                // For code 14 the referenced template index is converted to uint for both calls.
                // Convert.ToUInt32 throws OverflowException for a negative numeric value, so that
                // entry must be non-negative.
                ShowPreview_Border_mouse_event_setting(Convert.ToUInt32(Customize_Ref_template_index[MNT_index]));
                ShowPreview_Border_display_setting(Convert.ToUInt32(Customize_Ref_template_index[MNT_index]));
            }
            else
            {
                // Any code other than 14 goes straight to both setup methods, so those methods
                // must accept every value ScreenSplit_Partition can hold.
                ShowPreview_Border_mouse_event_setting(display);
                ShowPreview_Border_display_setting(display);
            }
        }

    }
}
