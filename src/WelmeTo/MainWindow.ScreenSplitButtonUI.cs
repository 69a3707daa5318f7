/*
 * Keeps the screen-split selector buttons and the split settings in step with the window's state.
 * Each set_ScreenSplit_*_button_UI method marks one selector as pressed by setting its IsPressed
 * flag and giving its button the "_press" background resource, and resets every other flag and
 * button to "_normal". The registry readers load the split on/off state and the partition type for
 * the current Curr_Model and Curr_DriverID pair into Toggle_ScreenSplit and
 * comboBox_ScreenPartitionSetting. The monitor scan walks the monitors reported by
 * read_EDID_class, runs Alririo_ScreenSplit.init_ScreenSplit on each one, and stores the result in
 * MCCS_status.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Threading;
using Microsoft.Win32;
using Color = System.Windows.Media.Color;
using Application = System.Windows.Application;
using Menu = System.Windows.Controls.Menu;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.MessageBox;
using System.Speech.Synthesis;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Controls.Primitives;
using System.IO.Ports;
using BelveZa.Alririo_Class;
using System.Net.NetworkInformation;

namespace WelmeTo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {

        /// <summary>
        /// Selects layout 5: ScreenSplit_5_IsPressed becomes the only true flag and
        /// button_ScreenSplit_5 gets the "ScreenSplit_5_press" brush, while the other fourteen
        /// buttons get their "_normal" keys. All fifteen flags and brushes are rewritten on every
        /// call, so the result does not depend on the previous selection. For example, calling this
        /// after set_ScreenSplit_9_button_UI clears 9 and lights 5 in a single pass.
        /// </summary>
        private void set_ScreenSplit_5_button_UI()
        {
            // Every flag is assigned here, not just the one that was previously true, so exactly
            // one IsPressed flag is true when the method returns, even if earlier code left
            // several set.
            ScreenSplit_0_IsPressed = false;
            ScreenSplit_1_IsPressed = false;
            ScreenSplit_2_IsPressed = false;
            ScreenSplit_3_IsPressed = false;
            ScreenSplit_4_IsPressed = false;
            ScreenSplit_5_IsPressed = true;
            ScreenSplit_6_IsPressed = false;
            ScreenSplit_7_IsPressed = false;
            ScreenSplit_8_IsPressed = false;
            ScreenSplit_9_IsPressed = false;
            ScreenSplit_10_IsPressed = false;
            ScreenSplit_11_IsPressed = false;
            ScreenSplit_12_IsPressed = false;
            ScreenSplit_13_IsPressed = false;
            ScreenSplit_Customize_IsPressed = false;

            // SetResourceReference attaches a dynamic reference to a resource key that is looked
            // up in the element's resource tree at runtime. If a resource with the same key is
            // later replaced, the button picks up the new brush without this method running again.
            // The keys follow the pattern "ScreenSplit_<n>_normal" and "ScreenSplit_<n>_press", so
            // renaming them in the resource dictionaries requires the same change here.
            button_ScreenSplit_0.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_0_normal");
            button_ScreenSplit_1.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_1_normal");
            button_ScreenSplit_2.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_2_normal");
            button_ScreenSplit_3.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_3_normal");
            button_ScreenSplit_4.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_4_normal");
            // This is the only "_press" key in this method, and it matches the single true flag
            // set above.
            button_ScreenSplit_5.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_5_press");
            button_ScreenSplit_6.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_6_normal");
            button_ScreenSplit_7.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_7_normal");
            button_ScreenSplit_8.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_8_normal");
            button_ScreenSplit_9.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_9_normal");
            button_ScreenSplit_10.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_10_normal");
            button_ScreenSplit_11.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_11_normal");
            button_ScreenSplit_12.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_12_normal");
            button_ScreenSplit_13.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_13_normal");
            button_ScreenSplit_Customize.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_Customize_normal");
        }

        /// <summary>
        /// Same pattern for layout 6: only ScreenSplit_6_IsPressed is true, and
        /// button_ScreenSplit_6 is the one button pointed at its "_press" resource. Calling it
        /// twice leaves the same state, because each assignment is absolute rather than toggled.
        /// </summary>
        private void set_ScreenSplit_6_button_UI()
        {
            ScreenSplit_0_IsPressed = false;
            ScreenSplit_1_IsPressed = false;
            ScreenSplit_2_IsPressed = false;
            ScreenSplit_3_IsPressed = false;
            ScreenSplit_4_IsPressed = false;
            ScreenSplit_5_IsPressed = false;
            // This flag and the "_press" key for button 6 further down must refer to the same
            // index. Otherwise the stored state and the visible highlight disagree.
            ScreenSplit_6_IsPressed = true;
            ScreenSplit_7_IsPressed = false;
            ScreenSplit_8_IsPressed = false;
            ScreenSplit_9_IsPressed = false;
            ScreenSplit_10_IsPressed = false;
            ScreenSplit_11_IsPressed = false;
            ScreenSplit_12_IsPressed = false;
            ScreenSplit_13_IsPressed = false;
            ScreenSplit_Customize_IsPressed = false;

            button_ScreenSplit_0.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_0_normal");
            button_ScreenSplit_1.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_1_normal");
            button_ScreenSplit_2.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_2_normal");
            button_ScreenSplit_3.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_3_normal");
            button_ScreenSplit_4.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_4_normal");
            button_ScreenSplit_5.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_5_normal");
            button_ScreenSplit_6.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_6_press");
            button_ScreenSplit_7.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_7_normal");
            button_ScreenSplit_8.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_8_normal");
            button_ScreenSplit_9.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_9_normal");
            button_ScreenSplit_10.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_10_normal");
            button_ScreenSplit_11.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_11_normal");
            button_ScreenSplit_12.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_12_normal");
            button_ScreenSplit_13.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_13_normal");
            button_ScreenSplit_Customize.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_Customize_normal");
        }

        /// <summary>
        /// Selects layout 7. ScreenSplit_7_IsPressed is set true and button_ScreenSplit_7 gets
        /// "ScreenSplit_7_press". All other flags, including ScreenSplit_Customize_IsPressed, are
        /// cleared, and their buttons return to their normal brushes.
        /// </summary>
        private void set_ScreenSplit_7_button_UI()
        {
            ScreenSplit_0_IsPressed = false;
            ScreenSplit_1_IsPressed = false;
            ScreenSplit_2_IsPressed = false;
            ScreenSplit_3_IsPressed = false;
            ScreenSplit_4_IsPressed = false;
            ScreenSplit_5_IsPressed = false;
            ScreenSplit_6_IsPressed = false;
            ScreenSplit_7_IsPressed = true;
            ScreenSplit_8_IsPressed = false;
            ScreenSplit_9_IsPressed = false;
            ScreenSplit_10_IsPressed = false;
            ScreenSplit_11_IsPressed = false;
            ScreenSplit_12_IsPressed = false;
            ScreenSplit_13_IsPressed = false;
            ScreenSplit_Customize_IsPressed = false;

            button_ScreenSplit_0.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_0_normal");
            button_ScreenSplit_1.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_1_normal");
            button_ScreenSplit_2.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_2_normal");
            button_ScreenSplit_3.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_3_normal");
            button_ScreenSplit_4.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_4_normal");
            button_ScreenSplit_5.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_5_normal");
            button_ScreenSplit_6.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_6_normal");
            // The pressed look comes from a separate resource key per button rather than a shared
            // brush, so each button can have its own pressed artwork.
            button_ScreenSplit_7.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_7_press");
            button_ScreenSplit_8.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_8_normal");
            button_ScreenSplit_9.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_9_normal");
            button_ScreenSplit_10.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_10_normal");
            button_ScreenSplit_11.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_11_normal");
            button_ScreenSplit_12.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_12_normal");
            button_ScreenSplit_13.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_13_normal");
            button_ScreenSplit_Customize.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_Customize_normal");
        }

        /// <summary>
        /// Selects layout 8 in the same two passes: first all fifteen state flags with only index 8
        /// true, then all fifteen background references with only button 8 pointing at "_press".
        /// </summary>
        private void set_ScreenSplit_8_button_UI()
        {
            ScreenSplit_0_IsPressed = false;
            ScreenSplit_1_IsPressed = false;
            ScreenSplit_2_IsPressed = false;
            ScreenSplit_3_IsPressed = false;
            ScreenSplit_4_IsPressed = false;
            ScreenSplit_5_IsPressed = false;
            ScreenSplit_6_IsPressed = false;
            ScreenSplit_7_IsPressed = false;
            // The flags are written before the brushes. No step here reads the flags back, so the
            // two passes are independent within this method.
            ScreenSplit_8_IsPressed = true;
            ScreenSplit_9_IsPressed = false;
            ScreenSplit_10_IsPressed = false;
            ScreenSplit_11_IsPressed = false;
            ScreenSplit_12_IsPressed = false;
            ScreenSplit_13_IsPressed = false;
            ScreenSplit_Customize_IsPressed = false;

            button_ScreenSplit_0.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_0_normal");
            button_ScreenSplit_1.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_1_normal");
            button_ScreenSplit_2.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_2_normal");
            button_ScreenSplit_3.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_3_normal");
            button_ScreenSplit_4.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_4_normal");
            button_ScreenSplit_5.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_5_normal");
            button_ScreenSplit_6.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_6_normal");
            button_ScreenSplit_7.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_7_normal");
            button_ScreenSplit_8.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_8_press");
            button_ScreenSplit_9.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_9_normal");
            button_ScreenSplit_10.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_10_normal");
            button_ScreenSplit_11.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_11_normal");
            button_ScreenSplit_12.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_12_normal");
            button_ScreenSplit_13.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_13_normal");
            button_ScreenSplit_Customize.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_Customize_normal");
        }

        /// <summary>
        /// Selects layout 9: ScreenSplit_9_IsPressed is true and button_ScreenSplit_9 uses
        /// "ScreenSplit_9_press". Buttons 0 to 8, 10 to 13 and the Customize button are all reset
        /// to their "_normal" keys.
        /// </summary>
        private void set_ScreenSplit_9_button_UI()
        {
            ScreenSplit_0_IsPressed = false;
            ScreenSplit_1_IsPressed = false;
            ScreenSplit_2_IsPressed = false;
            ScreenSplit_3_IsPressed = false;
            ScreenSplit_4_IsPressed = false;
            ScreenSplit_5_IsPressed = false;
            ScreenSplit_6_IsPressed = false;
            ScreenSplit_7_IsPressed = false;
            ScreenSplit_8_IsPressed = false;
            ScreenSplit_9_IsPressed = true;
            ScreenSplit_10_IsPressed = false;
            ScreenSplit_11_IsPressed = false;
            ScreenSplit_12_IsPressed = false;
            ScreenSplit_13_IsPressed = false;
            ScreenSplit_Customize_IsPressed = false;

            button_ScreenSplit_0.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_0_normal");
            button_ScreenSplit_1.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_1_normal");
            button_ScreenSplit_2.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_2_normal");
            button_ScreenSplit_3.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_3_normal");
            button_ScreenSplit_4.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_4_normal");
            button_ScreenSplit_5.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_5_normal");
            button_ScreenSplit_6.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_6_normal");
            button_ScreenSplit_7.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_7_normal");
            button_ScreenSplit_8.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_8_normal");
            button_ScreenSplit_9.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_9_press");
            button_ScreenSplit_10.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_10_normal");
            button_ScreenSplit_11.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_11_normal");
            button_ScreenSplit_12.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_12_normal");
            button_ScreenSplit_13.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_13_normal");
            button_ScreenSplit_Customize.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_Customize_normal");
        }

        /// <summary>
        /// Selects layout 10. Only the digit differs between this method and its neighbours: both
        /// the index of the true flag and the key ending in "_press" are 10.
        /// </summary>
        private void set_ScreenSplit_10_button_UI()
        {
            ScreenSplit_0_IsPressed = false;
            ScreenSplit_1_IsPressed = false;
            ScreenSplit_2_IsPressed = false;
            ScreenSplit_3_IsPressed = false;
            ScreenSplit_4_IsPressed = false;
            ScreenSplit_5_IsPressed = false;
            ScreenSplit_6_IsPressed = false;
            ScreenSplit_7_IsPressed = false;
            ScreenSplit_8_IsPressed = false;
            ScreenSplit_9_IsPressed = false;
            ScreenSplit_10_IsPressed = true;
            ScreenSplit_11_IsPressed = false;
            ScreenSplit_12_IsPressed = false;
            ScreenSplit_13_IsPressed = false;
            ScreenSplit_Customize_IsPressed = false;

            button_ScreenSplit_0.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_0_normal");
            button_ScreenSplit_1.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_1_normal");
            button_ScreenSplit_2.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_2_normal");
            button_ScreenSplit_3.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_3_normal");
            button_ScreenSplit_4.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_4_normal");
            button_ScreenSplit_5.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_5_normal");
            button_ScreenSplit_6.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_6_normal");
            button_ScreenSplit_7.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_7_normal");
            button_ScreenSplit_8.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_8_normal");
            button_ScreenSplit_9.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_9_normal");
            // Button 10 switches to its pressed brush. Every other button is re-referenced to its
            // normal key, even if it already used that key.
            button_ScreenSplit_10.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_10_press");
            button_ScreenSplit_11.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_11_normal");
            button_ScreenSplit_12.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_12_normal");
            button_ScreenSplit_13.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_13_normal");
            button_ScreenSplit_Customize.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_Customize_normal");
        }

        /// <summary>
        /// Selects layout 11: ScreenSplit_11_IsPressed is true, and button_ScreenSplit_11 is the
        /// only button referencing a "_press" resource after the call.
        /// </summary>
        private void set_ScreenSplit_11_button_UI()
        {
            ScreenSplit_0_IsPressed = false;
            ScreenSplit_1_IsPressed = false;
            ScreenSplit_2_IsPressed = false;
            ScreenSplit_3_IsPressed = false;
            ScreenSplit_4_IsPressed = false;
            ScreenSplit_5_IsPressed = false;
            ScreenSplit_6_IsPressed = false;
            ScreenSplit_7_IsPressed = false;
            ScreenSplit_8_IsPressed = false;
            ScreenSplit_9_IsPressed = false;
            ScreenSplit_10_IsPressed = false;
            ScreenSplit_11_IsPressed = true;
            ScreenSplit_12_IsPressed = false;
            ScreenSplit_13_IsPressed = false;
            ScreenSplit_Customize_IsPressed = false;

            button_ScreenSplit_0.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_0_normal");
            button_ScreenSplit_1.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_1_normal");
            button_ScreenSplit_2.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_2_normal");
            button_ScreenSplit_3.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_3_normal");
            button_ScreenSplit_4.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_4_normal");
            button_ScreenSplit_5.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_5_normal");
            button_ScreenSplit_6.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_6_normal");
            button_ScreenSplit_7.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_7_normal");
            button_ScreenSplit_8.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_8_normal");
            button_ScreenSplit_9.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_9_normal");
            button_ScreenSplit_10.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_10_normal");
            button_ScreenSplit_11.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_11_press");
            button_ScreenSplit_12.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_12_normal");
            button_ScreenSplit_13.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_13_normal");
            button_ScreenSplit_Customize.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_Customize_normal");
        }
        /// <summary>
        /// Selects layout 12 and clears every other selection, including Customize. After the call,
        /// ScreenSplit_12_IsPressed is the only flag that reads true.
        /// </summary>
        private void set_ScreenSplit_12_button_UI()
        {
            ScreenSplit_0_IsPressed = false;
            ScreenSplit_1_IsPressed = false;
            ScreenSplit_2_IsPressed = false;
            ScreenSplit_3_IsPressed = false;
            ScreenSplit_4_IsPressed = false;
            ScreenSplit_5_IsPressed = false;
            ScreenSplit_6_IsPressed = false;
            ScreenSplit_7_IsPressed = false;
            ScreenSplit_8_IsPressed = false;
            ScreenSplit_9_IsPressed = false;
            ScreenSplit_10_IsPressed = false;
            ScreenSplit_11_IsPressed = false;
            ScreenSplit_12_IsPressed = true;
            ScreenSplit_13_IsPressed = false;
            ScreenSplit_Customize_IsPressed = false;

            button_ScreenSplit_0.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_0_normal");
            button_ScreenSplit_1.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_1_normal");
            button_ScreenSplit_2.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_2_normal");
            button_ScreenSplit_3.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_3_normal");
            button_ScreenSplit_4.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_4_normal");
            button_ScreenSplit_5.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_5_normal");
            button_ScreenSplit_6.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_6_normal");
            button_ScreenSplit_7.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_7_normal");
            button_ScreenSplit_8.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_8_normal");
            button_ScreenSplit_9.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_9_normal");
            button_ScreenSplit_10.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_10_normal");
            button_ScreenSplit_11.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_11_normal");
            // The "ScreenSplit_12_press" key must exist in a resource dictionary that
            // button_ScreenSplit_12 can reach for the pressed look to appear.
            button_ScreenSplit_12.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_12_press");
            button_ScreenSplit_13.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_13_normal");
            button_ScreenSplit_Customize.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_Customize_normal");
        }

        /// <summary>
        /// Selects layout 13, the highest-numbered fixed layout, in the same way: index 13 is set
        /// true and marked pressed, and indices 0 to 12 and Customize are reset.
        /// </summary>
        private void set_ScreenSplit_13_button_UI()
        {
            ScreenSplit_0_IsPressed = false;
            ScreenSplit_1_IsPressed = false;
            ScreenSplit_2_IsPressed = false;
            ScreenSplit_3_IsPressed = false;
            ScreenSplit_4_IsPressed = false;
            ScreenSplit_5_IsPressed = false;
            ScreenSplit_6_IsPressed = false;
            ScreenSplit_7_IsPressed = false;
            ScreenSplit_8_IsPressed = false;
            ScreenSplit_9_IsPressed = false;
            ScreenSplit_10_IsPressed = false;
            ScreenSplit_11_IsPressed = false;
            ScreenSplit_12_IsPressed = false;
            ScreenSplit_13_IsPressed = true;
            ScreenSplit_Customize_IsPressed = false;

            button_ScreenSplit_0.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_0_normal");
            button_ScreenSplit_1.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_1_normal");
            button_ScreenSplit_2.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_2_normal");
            button_ScreenSplit_3.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_3_normal");
            button_ScreenSplit_4.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_4_normal");
            button_ScreenSplit_5.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_5_normal");
            button_ScreenSplit_6.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_6_normal");
            button_ScreenSplit_7.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_7_normal");
            button_ScreenSplit_8.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_8_normal");
            button_ScreenSplit_9.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_9_normal");
            button_ScreenSplit_10.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_10_normal");
            button_ScreenSplit_11.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_11_normal");
            button_ScreenSplit_12.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_12_normal");
            button_ScreenSplit_13.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_13_press");
            button_ScreenSplit_Customize.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_Customize_normal");
        }

        /// <summary>
        /// Selects the Customize button instead of a numbered layout.
        /// ScreenSplit_Customize_IsPressed is set true, all fourteen numbered flags are cleared,
        /// and only button_ScreenSplit_Customize gets its "_press" brush.
        /// </summary>
        private void set_ScreenSplit_Customize_button_UI()
        {
            ScreenSplit_0_IsPressed = false;
            ScreenSplit_1_IsPressed = false;
            ScreenSplit_2_IsPressed = false;
            ScreenSplit_3_IsPressed = false;
            ScreenSplit_4_IsPressed = false;
            ScreenSplit_5_IsPressed = false;
            ScreenSplit_6_IsPressed = false;
            ScreenSplit_7_IsPressed = false;
            ScreenSplit_8_IsPressed = false;
            ScreenSplit_9_IsPressed = false;
            ScreenSplit_10_IsPressed = false;
            ScreenSplit_11_IsPressed = false;
            ScreenSplit_12_IsPressed = false;
            ScreenSplit_13_IsPressed = false;
            ScreenSplit_Customize_IsPressed = true;

            button_ScreenSplit_0.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_0_normal");
            button_ScreenSplit_1.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_1_normal");
            button_ScreenSplit_2.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_2_normal");
            button_ScreenSplit_3.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_3_normal");
            button_ScreenSplit_4.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_4_normal");
            button_ScreenSplit_5.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_5_normal");
            button_ScreenSplit_6.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_6_normal");
            button_ScreenSplit_7.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_7_normal");
            button_ScreenSplit_8.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_8_normal");
            button_ScreenSplit_9.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_9_normal");
            button_ScreenSplit_10.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_10_normal");
            button_ScreenSplit_11.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_11_normal");
            button_ScreenSplit_12.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_12_normal");
            button_ScreenSplit_13.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_13_normal");
            // Customize follows the same naming pattern as the numbered buttons, with
            // "ScreenSplit_Customize_press" as its pressed key.
            button_ScreenSplit_Customize.SetResourceReference(Button.BackgroundProperty, "ScreenSplit_Customize_press");
        }

        /// <summary>
        /// Loads the stored split on/off state for the current model and driver and applies it
        /// through Toggle_ScreenSplit. There are three cases: the registry says on and the toggle
        /// is already checked, so the split is restarted; the registry says on and the toggle is
        /// not checked, so the toggle is checked; or the registry says off, so the toggle is
        /// unchecked.
        /// </summary>
        private void Get_SplitScreen_Status_from_Registry()
        {
            // The result is looked up by the Curr_Model and Curr_DriverID pair, so both must
            // already hold the current device's values before this runs.
            if (AlririoReadWriteRegistry.Alririo_Get_Split_from_Registry(Curr_Model, Curr_DriverID))
            {
                // IsChecked is a nullable bool, so comparing it with true treats both null
                // (indeterminate) and false as "not checked". Those states take the else branch
                // below.
                if (Toggle_ScreenSplit.IsChecked == true)
                {
                    //restart Split window on Screen
                    ScreenSplit_Unchecked();
                    // Calling Unchecked before Checked tears down the existing split before
                    // building it again. The handlers are called directly because assigning true
                    // to an IsChecked that is already true is not a change, so the toggle would
                    // raise no Checked event.
                    ScreenSplit_Checked();
                }
                else
                {
                    // Changing IsChecked from false or null to true makes the ToggleButton raise
                    // its Checked event, so the split is started by whatever handler is attached
                    // to the toggle rather than by a direct call here.
                    Toggle_ScreenSplit.IsChecked = true;
                }
            }
            else
            {
                // If the toggle was already false, assigning false again raises no Unchecked
                // event, so nothing further runs.
                Toggle_ScreenSplit.IsChecked = false;
            }
        }

        /// <summary>
        /// Loads the stored partition type for the current Curr_Model and Curr_DriverID and shows
        /// it by selecting the matching entry in comboBox_ScreenPartitionSetting.
        /// </summary>
        private void Get_Cur_Monitor_Partition_setting_from_Registry()
        {
            // The registry value is used directly as a list position, so the combo box items must
            // be in the same order as the stored split-type numbers. In WPF, an index of -1 clears
            // the selection.
            comboBox_ScreenPartitionSetting.SelectedIndex = AlririoReadWriteRegistry.Alririo_Get_SplitType_from_Registry(Curr_Model, Curr_DriverID);
        }

        /// <summary>
        /// Runs the split initialisation once for each monitor that read_EDID_class reports,
        /// passing the monitor's position and device name. Each result overwrites MCCS_status, so
        /// after the loop it holds only the status of the last monitor. With two monitors,
        /// init_ScreenSplit runs for index 0 and then index 1, and MCCS_status keeps the index-1
        /// result.
        /// </summary>
        private void ScreenSplit_detect_if_Monitor_Exist()
        {
            // devicename is reassigned on every iteration, so the null starting value is never
            // passed to init_ScreenSplit.
            string devicename = null;
            // The loop bound comes from the model-name list, but the names come from the
            // device-name list. The two lists must therefore have the same length and order. With
            // no monitors, the count is zero, the loop does not run and MCCS_status keeps its
            // previous value.
            int device_count = read_EDID_class.Get_Monitor_ModelName_List().Count;

            for (int i = 0; i < device_count; i++)
            {
                // The device-name list is fetched again on every iteration, and element i is taken
                // as the name of the monitor at position i.
                devicename = read_EDID_class.Get_Monitor_DeviceName_List()[i];

                // The monitor index i and its device name are passed together, so init_ScreenSplit
                // gets the position and the name of the same monitor.
                MCCS_status = Alririo_ScreenSplit.init_ScreenSplit(i, devicename);
            }
        }
    }
}
