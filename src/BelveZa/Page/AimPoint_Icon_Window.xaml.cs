/*
 * Shows an aim-point image in its own WPF window by attaching a named brush resource to
 * Grid_AimPoint's background. The constructor builds a key from the static
 * MainWindow.g_AimpointStyle (1–6) and g_AimpointColor (1–3). It uses the "Min" key family only
 * when sniper mode is on with a ratio of exactly 4, and a color of 4 hands off to
 * SetAimPointAutoColor. SetAimPointAutoColor reads the main window's night-vision and sniper
 * toggles plus a byte profile, and it can be called from any thread. On load the viewbox is sized
 * from the grid divided by current_dpi, and once the native handle exists it is passed to the
 * window service.
 */
using BelveZa.Alririo_Class;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Drawing;
using System.Windows.Media.Animation;

using MessageBox = System.Windows.MessageBox;
using System.Drawing.Drawing2D;
using System.Windows.Interop;
using Point = System.Drawing.Point;

namespace BelveZa.Page
{
    /// <summary>
    /// AimPoint_Icon_Window.xaml 的互動邏輯
    /// </summary>
    public partial class AimPoint_Icon_Window : Window
    {
        /// <summary>
        /// This runs once, as a field initializer, just before the constructor body. The as-cast
        /// yields null when the application's first window is not a WelmeTo.MainWindow.
        /// SetAimPointAutoColor reads Form's toggles, so this window must be created while a
        /// MainWindow is at index 0 of Application.Current.Windows.
        /// </summary>
        WelmeTo.MainWindow Form = System.Windows.Application.Current.Windows[0] as WelmeTo.MainWindow;
        /// <summary>
        /// Window_Loaded divides by this value, and it is the only reader in this class, so callers
        /// must set it before that handler runs. Left at 1, the viewbox matches the grid size. Zero
        /// or negative values mean no scaling.
        /// </summary>
        public float current_dpi = 1f;

        /// <summary>
        /// These are the accepted values of SetAimPointAutoColor's byte ColorProfile. DARK selects
        /// the White keys, RED the Red keys and GREEN the Green keys. Any other byte, such as 3,
        /// matches none and leaves the current background unchanged.
        /// </summary>
        public const int AUTO_COLOR_DARK = 0;
        /// <summary>
        /// RED matters only in the profile-driven branches. When night vision and sniper are both
        /// on, the key is Red whatever profile is passed.
        /// </summary>
        public const int AUTO_COLOR_RED = 1;
        /// <summary>
        /// GREEN is the highest handled value. There is no fallback branch for profiles above it.
        /// </summary>
        public const int AUTO_COLOR_GREEN = 2;

        /// <summary>
        /// toggleSniperIsChecked is nullable, and only true counts, so null behaves like unchecked.
        /// CurrSniperRatio is compared with exactly 4 as a float: 4.0 selects the Min keys, but
        /// 3.99 or 4.01 use the normal keys. CurrAutoColorProfile is used only when g_AimpointColor
        /// is 4.
        /// </summary>
        public AimPoint_Icon_Window(bool? toggleSniperIsChecked, float CurrSniperRatio, byte CurrAutoColorProfile)
        {
            // This must run first. It builds the XAML tree and assigns the Grid_AimPoint field
            // that every branch below dereferences.
            InitializeComponent();

            // This picks between the two key families. Sniper on with ratio 4 uses
            // AimPoint_Min_<style>_<color>; every other case uses AimPoint_<style>_<color>.
            if (toggleSniperIsChecked == true && CurrSniperRatio == 4)
            {
                // The chain is a flat lookup over 6 styles × 3 colors, or 18 pairs, with color 4
                // as a separate last test. A style outside 1–6 with color 1–3, or a color outside
                // 1–4, matches no branch. In that case the grid keeps whatever background the XAML
                // gave it.
                if (WelmeTo.MainWindow.g_AimpointStyle == 1 && WelmeTo.MainWindow.g_AimpointColor == 1)
                {
                    // SetResourceReference works like a DynamicResource. The brush is looked up by
                    // key through the element's resource scope and re-applied if that resource is
                    // later replaced, rather than copied once. If no resource has the key, the
                    // property keeps its default value instead of throwing.
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_1_Red");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 1 && WelmeTo.MainWindow.g_AimpointColor == 2)
                {
                    // Worked case: sniper checked, ratio 4, style 1, color 2. The first test fails
                    // on color, this one matches, and the grid shows AimPoint_Min_1_Green.
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_1_Green");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 1 && WelmeTo.MainWindow.g_AimpointColor == 3)
                {
                    // Color code 3 pairs with the White keys throughout the constructor, 1 with
                    // Red and 2 with Green.
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_1_White");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 2 && WelmeTo.MainWindow.g_AimpointColor == 1)
                {
                    // Each style repeats the same Red, Green, White order, changing only the style
                    // digit in the key.
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_2_Red");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 2 && WelmeTo.MainWindow.g_AimpointColor == 2)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_2_Green");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 2 && WelmeTo.MainWindow.g_AimpointColor == 3)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_2_White");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 3 && WelmeTo.MainWindow.g_AimpointColor == 1)
                {
                    // Worked case: style 3, color 1, sniper on at ratio 4. The six style 1 and
                    // style 2 tests fail first, then this branch applies AimPoint_Min_3_Red.
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_3_Red");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 3 && WelmeTo.MainWindow.g_AimpointColor == 2)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_3_Green");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 3 && WelmeTo.MainWindow.g_AimpointColor == 3)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_3_White");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 4 && WelmeTo.MainWindow.g_AimpointColor == 1)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_4_Red");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 4 && WelmeTo.MainWindow.g_AimpointColor == 2)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_4_Green");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 4 && WelmeTo.MainWindow.g_AimpointColor == 3)
                {
                    // Worked case: style 4, color 3 with sniper at ratio 4 gives
                    // AimPoint_Min_4_White. The same settings at ratio 2 skip this whole block and
                    // give AimPoint_4_White instead.
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_4_White");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 5 && WelmeTo.MainWindow.g_AimpointColor == 1)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_5_Red");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 5 && WelmeTo.MainWindow.g_AimpointColor == 2)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_5_Green");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 5 && WelmeTo.MainWindow.g_AimpointColor == 3)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_5_White");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 6 && WelmeTo.MainWindow.g_AimpointColor == 1)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_6_Red");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 6 && WelmeTo.MainWindow.g_AimpointColor == 2)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_6_Green");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 6 && WelmeTo.MainWindow.g_AimpointColor == 3)
                {
                    // This is the last fixed pair in the Min family. With g_AimpointColor 4, the
                    // next test ignores the style here, because SetAimPointAutoColor does its own
                    // style lookup. That method only ever sets AimPoint_<style>_* keys, so an auto
                    // color at ratio 4 shows the non-Min image.
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_Min_6_White");
                }
                else if (WelmeTo.MainWindow.g_AimpointColor == 4)
                {
                    // Auto Color
                    SetAimPointAutoColor(CurrAutoColorProfile);
                }
            }
            else
            {
                // This is the same 18-pair table without the Min prefix. It is reached when the
                // sniper toggle is unchecked or null, or when the ratio is anything but 4.
                if (WelmeTo.MainWindow.g_AimpointStyle == 1 && WelmeTo.MainWindow.g_AimpointColor == 1)
                {
                    // Worked case: toggle null, ratio 4, style 1, color 1. The outer test fails on
                    // the null toggle, this first test matches, and the key is AimPoint_1_Red.
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_1_Red");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 1 && WelmeTo.MainWindow.g_AimpointColor == 2)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_1_Green");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 1 && WelmeTo.MainWindow.g_AimpointColor == 3)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_1_White");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 2 && WelmeTo.MainWindow.g_AimpointColor == 1)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_2_Red");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 2 && WelmeTo.MainWindow.g_AimpointColor == 2)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_2_Green");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 2 && WelmeTo.MainWindow.g_AimpointColor == 3)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_2_White");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 3 && WelmeTo.MainWindow.g_AimpointColor == 1)
                {
                    // The order of the tests does not affect the result, because each style and
                    // color pair matches exactly one branch.
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_3_Red");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 3 && WelmeTo.MainWindow.g_AimpointColor == 2)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_3_Green");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 3 && WelmeTo.MainWindow.g_AimpointColor == 3)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_3_White");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 4 && WelmeTo.MainWindow.g_AimpointColor == 1)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_4_Red");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 4 && WelmeTo.MainWindow.g_AimpointColor == 2)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_4_Green");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 4 && WelmeTo.MainWindow.g_AimpointColor == 3)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_4_White");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 5 && WelmeTo.MainWindow.g_AimpointColor == 1)
                {
                    // Worked case: sniper checked but ratio 8, style 5, color 1. The ratio sends
                    // control to this non-Min table, which yields AimPoint_5_Red.
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_5_Red");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 5 && WelmeTo.MainWindow.g_AimpointColor == 2)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_5_Green");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 5 && WelmeTo.MainWindow.g_AimpointColor == 3)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_5_White");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 6 && WelmeTo.MainWindow.g_AimpointColor == 1)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_6_Red");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 6 && WelmeTo.MainWindow.g_AimpointColor == 2)
                {
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_6_Green");
                }
                else if (WelmeTo.MainWindow.g_AimpointStyle == 6 && WelmeTo.MainWindow.g_AimpointColor == 3)
                {
                    // If g_AimpointColor is 4, the next branch calls SetAimPointAutoColor. The
                    // constructor runs on the thread that owns this window, so CheckAccess is true
                    // there and that call takes its direct, same-thread path.
                    Grid_AimPoint.SetResourceReference(
                        Control.BackgroundProperty, "AimPoint_6_White");
                }
                else if (WelmeTo.MainWindow.g_AimpointColor == 4)
                {
                    // Auto Color
                    SetAimPointAutoColor(CurrAutoColorProfile);
                }
            }
        }

        /// <summary>
        /// This sizes the viewbox from the grid's declared Width and Height, not ActualWidth,
        /// divided by current_dpi. Example: a 120×120 grid with current_dpi 1.5 gives an 80×80
        /// viewbox; at 1 it stays 120×120. An unset Width is NaN, which passes through the division
        /// and leaves the viewbox at automatic size.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This guards the divisor. Dividing by 0 would give infinity, and a negative divisor a
            // negative size, and WPF rejects both for Width and Height with an exception.
            if (current_dpi > 0)
            {
                viewbox.Width = Grid_AimPoint.Width / current_dpi;
                viewbox.Height = Grid_AimPoint.Height / current_dpi;
            }
            else
            {
                // The fallback copies the grid size unscaled, the same result as a current_dpi of
                // 1.
                viewbox.Width = Grid_AimPoint.Width;
                viewbox.Height = Grid_AimPoint.Height;
            }
        }

        /// <summary>
        /// This runs once the underlying Win32 window has been created. WindowInteropHelper.Handle
        /// is zero before that point, so this override is the earliest place the native handle can
        /// be passed on.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call comes first so the SourceInitialized event reaches other listeners
            // before the handle is handed to the window service.
            base.OnSourceInitialized(e);
            IntPtr WPFWindow = new WindowInteropHelper(this).Handle;
            // This runs once per window instance, because the source is initialized once.
            // Constructing a new AimPoint_Icon_Window is what repeats it.
            BelveZa.Alririo_Class.Alririo_WindowService.SetWindowExTransparent(WPFWindow);
        }

        /// <summary>
        /// This maps the main window's toggle state and a color profile to an
        /// AimPoint_&lt;style&gt;_&lt;color&gt; key for the current g_AimpointStyle. With night
        /// vision and sniper both on, the key is always Red and ColorProfile is ignored. Otherwise
        /// ColorProfile 0, 1 or 2 picks White, Red or Green. A style outside 1–6 or a profile above
        /// 2 sets nothing. Example: style 5, AUTO_COLOR_GREEN, sniper on, night vision off gives
        /// AimPoint_5_Green; turning night vision on gives AimPoint_5_Red.
        /// </summary>
        public void SetAimPointAutoColor(byte ColorProfile)
        {
            // CheckAccess is true on the thread that owns this window, and there the lookup runs
            // inline. From any other thread, the else branch runs the same logic through
            // Dispatcher.Invoke. Invoke blocks the caller until the UI thread has finished it, so
            // a caller must not hold anything the UI thread is waiting on.
            if (this.Dispatcher.CheckAccess())
            {
                // Night vision counts only together with the sniper toggle. Night vision on alone
                // falls to the final else and follows ColorProfile. IsChecked is bool?, so null
                // counts as off. Both toggles are read again on each call, not cached.
                if (Form.Toggle_NightVision.IsChecked == true && Form.Toggle_Sniper.IsChecked == true)
                {
                    // ColorProfile is not consulted anywhere in this branch, so only the style
                    // chooses the key.
                    if (WelmeTo.MainWindow.g_AimpointStyle == 1)
                    {
                        Grid_AimPoint.SetResourceReference(
                            Control.BackgroundProperty, "AimPoint_1_Red");
                    }
                    else if (WelmeTo.MainWindow.g_AimpointStyle == 2)
                    {
                        Grid_AimPoint.SetResourceReference(
                            Control.BackgroundProperty, "AimPoint_2_Red");
                    }
                    else if (WelmeTo.MainWindow.g_AimpointStyle == 3)
                    {
                        // Worked case: style 3 with night vision and sniper on, and any profile,
                        // including 0 or 2, gives AimPoint_3_Red.
                        Grid_AimPoint.SetResourceReference(
                            Control.BackgroundProperty, "AimPoint_3_Red");
                    }
                    else if (WelmeTo.MainWindow.g_AimpointStyle == 4)
                    {
                        Grid_AimPoint.SetResourceReference(
                            Control.BackgroundProperty, "AimPoint_4_Red");
                    }
                    else if (WelmeTo.MainWindow.g_AimpointStyle == 5)
                    {
                        Grid_AimPoint.SetResourceReference(
                            Control.BackgroundProperty, "AimPoint_5_Red");
                    }
                    else if (WelmeTo.MainWindow.g_AimpointStyle == 6)
                    {
                        Grid_AimPoint.SetResourceReference(
                            Control.BackgroundProperty, "AimPoint_6_Red");
                    }
                }
                else if (Form.Toggle_Sniper.IsChecked == true)
                {
                    // This branch covers sniper on with night vision off. The byte is widened and
                    // compared with the int constants, so 0, 1 and 2 are the only values that
                    // match.
                    if (ColorProfile == AUTO_COLOR_DARK)
                    {
                        // AUTO_COLOR_DARK maps to the White keys. For example, style 2 gives
                        // AimPoint_2_White.
                        if (WelmeTo.MainWindow.g_AimpointStyle == 1)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_1_White");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 2)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_2_White");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 3)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_3_White");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 4)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_4_White");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 5)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_5_White");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 6)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_6_White");
                        }
                    }
                    else if (ColorProfile == AUTO_COLOR_RED)
                    {
                        // Profile 1 gives the same Red keys the night-vision branch forces, so
                        // only profiles 0 and 2 look different when night vision is toggled.
                        if (WelmeTo.MainWindow.g_AimpointStyle == 1)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_1_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 2)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_2_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 3)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_3_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 4)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_4_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 5)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_5_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 6)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_6_Red");
                        }
                    }
                    else if (ColorProfile == AUTO_COLOR_GREEN)
                    {
                        // Profile 2 selects the Green keys. For example, style 6 gives
                        // AimPoint_6_Green.
                        if (WelmeTo.MainWindow.g_AimpointStyle == 1)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_1_Green");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 2)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_2_Green");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 3)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_3_Green");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 4)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_4_Green");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 5)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_5_Green");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 6)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_6_Green");
                        }
                    }
                }
                else
                {
                    // This branch covers neither toggle on, or night vision alone. Its table
                    // matches the sniper-only one exactly, so the sniper toggle changes the result
                    // only in combination with night vision.
                    if (ColorProfile == AUTO_COLOR_DARK)
                    {
                        if (WelmeTo.MainWindow.g_AimpointStyle == 1)
                        {
                            // Worked case: both toggles off, profile 0, style 1 gives
                            // AimPoint_1_White, the same key sniper-only would give.
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_1_White");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 2)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_2_White");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 3)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_3_White");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 4)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_4_White");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 5)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_5_White");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 6)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_6_White");
                        }
                    }
                    else if (ColorProfile == AUTO_COLOR_RED)
                    {
                        // A style of 0 or 7 matches none of these tests and leaves the background
                        // as it was.
                        if (WelmeTo.MainWindow.g_AimpointStyle == 1)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_1_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 2)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_2_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 3)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_3_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 4)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_4_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 5)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_5_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 6)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_6_Red");
                        }
                    }
                    else if (ColorProfile == AUTO_COLOR_GREEN)
                    {
                        if (WelmeTo.MainWindow.g_AimpointStyle == 1)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_1_Green");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 2)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_2_Green");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 3)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_3_Green");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 4)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_4_Green");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 5)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_5_Green");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 6)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_6_Green");
                        }
                    }
                }
            }
            else
            {
                // This runs the same decision tree as the direct branch, duplicated inside the
                // lambda. Any change to the key mapping must be made in both copies, or callers on
                // other threads will get different keys from UI-thread callers.
                this.Dispatcher.Invoke(() =>
                {
                    // Form's toggles are read here, inside the lambda, so the reads happen on the
                    // UI thread. Reading a WPF control's properties from a thread other than its
                    // owner throws InvalidOperationException.
                    if (Form.Toggle_NightVision.IsChecked == true && Form.Toggle_Sniper.IsChecked == true)
                    {
                        if (WelmeTo.MainWindow.g_AimpointStyle == 1)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_1_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 2)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_2_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 3)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_3_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 4)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_4_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 5)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_5_Red");
                        }
                        else if (WelmeTo.MainWindow.g_AimpointStyle == 6)
                        {
                            Grid_AimPoint.SetResourceReference(
                                Control.BackgroundProperty, "AimPoint_6_Red");
                        }
                    }
                    else if (Form.Toggle_Sniper.IsChecked == true)
                    {
                        // This mirrors the sniper-only branch of the direct path, with the same
                        // 0/1/2 to White/Red/Green mapping.
                        if (ColorProfile == AUTO_COLOR_DARK)
                        {
                            if (WelmeTo.MainWindow.g_AimpointStyle == 1)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_1_White");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 2)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_2_White");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 3)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_3_White");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 4)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_4_White");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 5)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_5_White");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 6)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_6_White");
                            }
                        }
                        else if (ColorProfile == AUTO_COLOR_RED)
                        {
                            // Worked case from a background thread: sniper on, night vision off,
                            // profile 1, style 4. The caller waits in Invoke while the UI thread
                            // applies AimPoint_4_Red, then returns.
                            if (WelmeTo.MainWindow.g_AimpointStyle == 1)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_1_Red");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 2)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_2_Red");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 3)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_3_Red");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 4)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_4_Red");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 5)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_5_Red");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 6)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_6_Red");
                            }
                        }
                        else if (ColorProfile == AUTO_COLOR_GREEN)
                        {
                            // The Green keys are chosen only when the profile is exactly 2, with
                            // the same style digits as above.
                            if (WelmeTo.MainWindow.g_AimpointStyle == 1)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_1_Green");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 2)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_2_Green");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 3)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_3_Green");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 4)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_4_Green");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 5)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_5_Green");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 6)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_6_Green");
                            }
                        }
                    }
                    else
                    {
                        // This mirrors the direct path's final else, for neither toggle on or
                        // night vision alone.
                        if (ColorProfile == AUTO_COLOR_DARK)
                        {
                            if (WelmeTo.MainWindow.g_AimpointStyle == 1)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_1_White");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 2)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_2_White");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 3)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_3_White");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 4)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_4_White");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 5)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_5_White");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 6)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_6_White");
                            }
                        }
                        else if (ColorProfile == AUTO_COLOR_RED)
                        {
                            // The Red keys again, matching the direct path, so the result does not
                            // depend on the calling thread.
                            if (WelmeTo.MainWindow.g_AimpointStyle == 1)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_1_Red");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 2)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_2_Red");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 3)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_3_Red");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 4)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_4_Red");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 5)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_5_Red");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 6)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_6_Red");
                            }
                        }
                        else if (ColorProfile == AUTO_COLOR_GREEN)
                        {
                            if (WelmeTo.MainWindow.g_AimpointStyle == 1)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_1_Green");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 2)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_2_Green");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 3)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_3_Green");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 4)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_4_Green");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 5)
                            {
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_5_Green");
                            }
                            else if (WelmeTo.MainWindow.g_AimpointStyle == 6)
                            {
                                // This is the last entry. Any profile or style combination outside
                                // these tables leaves the background set by the previous call or
                                // by the constructor.
                                Grid_AimPoint.SetResourceReference(
                                    Control.BackgroundProperty, "AimPoint_6_Green");
                            }
                        }
                    }
                });
            }
        }

    }
}
