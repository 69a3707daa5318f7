/*
 * Maps a per-monitor screen-partition choice to a template number from 0 to 14 and applies it
 * through Alririo_ScreenSplit. The choice comes from a combo-box caption or one of fifteen
 * buttons, and it goes to the monitor selected in comboBox_list_model and, when a clone partner is
 * reported (any index other than -1), to that partner too. AlririoReadWriteRegistry persists the
 * choice keyed by Curr_Model and Curr_DriverID. Template 14 is the customized layout: a reference
 * template plus two shift values, held in per-monitor arrays (Is_Customize_Template,
 * Customize_shift_value_1/2, Customize_Ref_template_index, pre_ref_template) that every method
 * here shares by monitor index. A Windows Forms preview (form_ShowPreview) sized to the monitor's
 * working area shows the layout. Dragging its borders first calls Customize_template_setting to
 * switch the monitor to the customized template, then repositions the borders and text panels.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Windows.Shapes;
using System.Windows.Input;
using System.Windows.Threading;
using System.IO;
using Path = System.IO.Path;
using System.Windows.Resources;
using Microsoft.Win32;
using System.ServiceProcess;

using System.Windows.Interop;
using Drawing = System.Drawing;
using Forms = System.Windows.Forms;
using BelveZa.Alririo_Class;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Security.AccessControl;
using System.Security.Principal;

namespace WelmeTo
{
    public partial class MainWindow : Window
    {
        #region - Initialize
        /// <summary>
        /// Highlights the button for a template number. 14 highlights the customize button, and any
        /// value above 14 matches no branch and changes nothing. SplitScreen_partition_changed
        /// calls it only while Toggle_ScreenSplit is checked.
        /// </summary>
        private void ScreenSplit_Button_Border(uint index)
        {
            if (index == 0)
                this.set_ScreenSplit_0_button_UI();
            else if (index == 1)
                this.set_ScreenSplit_1_button_UI();
            else if (index == 2)
                this.set_ScreenSplit_2_button_UI();
            else if (index == 3)
                this.set_ScreenSplit_3_button_UI();
            else if (index == 4)
                this.set_ScreenSplit_4_button_UI();
            else if (index == 5)
                this.set_ScreenSplit_5_button_UI();
            else if (index == 6)
                this.set_ScreenSplit_6_button_UI();
            else if (index == 7)
                this.set_ScreenSplit_7_button_UI();
            else if (index == 8)
                this.set_ScreenSplit_8_button_UI();
            else if (index == 9)
                this.set_ScreenSplit_9_button_UI();
            else if (index == 10)
                this.set_ScreenSplit_10_button_UI();
            else if (index == 11)
                this.set_ScreenSplit_11_button_UI();
            else if (index == 12)
                this.set_ScreenSplit_12_button_UI();
            else if (index == 13)
                this.set_ScreenSplit_13_button_UI();
            else if (index == 14)
                this.set_ScreenSplit_Customize_button_UI();
        }

        /// <summary>
        /// Caption order is the template numbering. Each caption's position equals the number
        /// SplitScreen_partition_changed assigns to it and the index the matching button handler
        /// selects, so "Default" is 0 and "Customize" is 14. Reordering or inserting entries would
        /// break that match.
        /// </summary>
        private List<String> Partition_Type_Define()
        {
            return new List<String>()
            {
                "Default",
                "2 Screen (Balanced)",
                "2 Screen (Horizontal)",
                "3 Screen (Balanced)",
                "3 Screen (Top)",
                "3 Screen (Bottom)",
                "3 Screen (Left)",
                "3 Screen (Right)",
                "4 Screen (Balanced)",
                "2 Screen (2:1)",
                "2 Screen (1:2)",
                "Predator 1",
                "Predator 2",
                "Predator 3",
                "Customize"

            };
        }

        /// <summary>
        /// WPF raises SelectionChanged whenever SelectedIndex actually changes, including when the
        /// button handlers assign it, so a button click that changes the selection also passes
        /// through SplitScreen_partition_changed.
        /// </summary>
        private void comboBox_ScreenPartitionSetting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.SplitScreen_partition_changed();
        }

        /// <summary>
        /// Turns the selected caption into current_select_PartitionType, applies it to the selected
        /// monitor and its clone partner, and refreshes the cached working-area geometry (Screen_X,
        /// Screen_Y, Screen_Width, Screen_Height) for both.
        /// </summary>
        private void SplitScreen_partition_changed()
        {
            // The as cast gives null when nothing is selected or the item is not a string; then no
            // caption matches and current_select_PartitionType keeps its previous value.
            string selectedItem = comboBox_ScreenPartitionSetting.SelectedItem as String;
            // A monitor must be selected, because this index is used directly as an array index
            // for ScreenSplit_Partition and the Screen_* arrays below.
            int cur_MNT_index = comboBox_list_model.SelectedIndex;

            // Example: "3 Screen (Top)" maps to 4, the same number button_ScreenSplit_4_Click
            // selects and stores.
            if (selectedItem == "Default")
                current_select_PartitionType = 0;
            else if (selectedItem == "2 Screen (Balanced)")
                current_select_PartitionType = 1;
            else if (selectedItem == "2 Screen (Horizontal)")
                current_select_PartitionType = 2;
            else if (selectedItem == "3 Screen (Balanced)")
                current_select_PartitionType = 3;
            else if (selectedItem == "3 Screen (Top)")
                current_select_PartitionType = 4;
            else if (selectedItem == "3 Screen (Bottom)")
                current_select_PartitionType = 5;
            else if (selectedItem == "3 Screen (Left)")
                current_select_PartitionType = 6;
            else if (selectedItem == "3 Screen (Right)")
                current_select_PartitionType = 7;
            else if (selectedItem == "4 Screen (Balanced)")
                current_select_PartitionType = 8;
            else if (selectedItem == "2 Screen (2:1)")
                current_select_PartitionType = 9;
            else if (selectedItem == "2 Screen (1:2)")
                current_select_PartitionType = 10;
            else if (selectedItem == "Predator 1")
                current_select_PartitionType = 11;
            else if (selectedItem == "Predator 2")
                current_select_PartitionType = 12;
            else if (selectedItem == "Predator 3")
                current_select_PartitionType = 13;
            else if (selectedItem == "Customize")
                current_select_PartitionType = 14;

            // The template setup runs before the highlight and the cached geometry are updated. It
            // covers the customize flags, the clone handling and the first alririo_set_screensplit
            // call. The field is unsigned elsewhere (it is passed to ScreenSplit_Button_Border's
            // uint parameter), so it is converted for Default_Template_setting's int parameter.
            this.Default_Template_setting(Convert.ToInt32(current_select_PartitionType));


            ScreenSplit_detect_if_Monitor_Exist();
            // The button highlight follows the combo only while the screen-split toggle is on.
            if (Toggle_ScreenSplit.IsChecked == true)
                ScreenSplit_Button_Border(current_select_PartitionType);

            // The per-monitor template stored here is what button_ShowPreview_Click previews when
            // the monitor is not customized.
            this.ScreenSplit_Partition[cur_MNT_index] = this.current_select_PartitionType;

            Alririo_ScreenSplit.alririo_set_screensplit(cur_MNT_index, this.current_select_PartitionType);
            // The cached geometry is read after alririo_set_screensplit so it reflects the working
            // area that results from the new split.
            this.Screen_X[cur_MNT_index] = Alririo_ScreenSplit.alririo_get_WorkingArea_Left(cur_MNT_index);
            this.Screen_Y[cur_MNT_index] = Alririo_ScreenSplit.alririo_get_WorkingArea_Top(cur_MNT_index);
            // Width is right minus left and height is bottom minus top. For example, a working
            // area from left 1920 to right 3840 gives a cached width of 1920.
            this.Screen_Width[cur_MNT_index] = Alririo_ScreenSplit.alririo_get_WorkingArea_Right(cur_MNT_index) - Alririo_ScreenSplit.alririo_get_WorkingArea_Left(cur_MNT_index);
            this.Screen_Height[cur_MNT_index] = Alririo_ScreenSplit.alririo_get_WorkingArea_Bottom(cur_MNT_index) - Alririo_ScreenSplit.alririo_get_WorkingArea_Top(cur_MNT_index);

            int index_of_cloneMonitor;
            // alririo_ScreenSplit_detect_if_clone_mode returns the index of the monitor mirroring
            // this one, or -1 when there is none. Every clone branch in this file tests against
            // -1.
            index_of_cloneMonitor = Alririo_ScreenSplit.alririo_ScreenSplit_detect_if_clone_mode(cur_MNT_index);
            if (index_of_cloneMonitor != -1)
            {
                // The partner's geometry is read before its alririo_set_screensplit call below.
                // Its split was already applied by Default_Template_setting earlier in this
                // method.
                this.Screen_X[index_of_cloneMonitor] = Alririo_ScreenSplit.alririo_get_WorkingArea_Left(index_of_cloneMonitor);
                this.Screen_Y[index_of_cloneMonitor] = Alririo_ScreenSplit.alririo_get_WorkingArea_Top(index_of_cloneMonitor);
                this.Screen_Width[index_of_cloneMonitor] = Alririo_ScreenSplit.alririo_get_WorkingArea_Right(index_of_cloneMonitor) - Alririo_ScreenSplit.alririo_get_WorkingArea_Left(index_of_cloneMonitor);
                this.Screen_Height[index_of_cloneMonitor] = Alririo_ScreenSplit.alririo_get_WorkingArea_Bottom(index_of_cloneMonitor) - Alririo_ScreenSplit.alririo_get_WorkingArea_Top(index_of_cloneMonitor);

                // Keeps the partner's stored template equal to the selected monitor's, so both
                // mirrored monitors report the same partition.
                this.ScreenSplit_Partition[index_of_cloneMonitor] = this.current_select_PartitionType;
                Alririo_ScreenSplit.alririo_set_screensplit(index_of_cloneMonitor, this.current_select_PartitionType);
            }


        }

        /// <summary>
        /// Sets the per-monitor customize state for a template number, then applies that template
        /// through alririo_set_screensplit to the selected monitor and its clone partner. Any
        /// number other than 14 clears the customize flag and zeroes pre_ref_template. For 14, it
        /// reloads the stored shift values from the registry and copies the non-zero ones to the
        /// clone partner.
        /// </summary>
        private void Default_Template_setting(int template_index)
        {
            int cur_MNT_index = comboBox_list_model.SelectedIndex;
            int index_of_cloneMonitor;

            index_of_cloneMonitor = Alririo_ScreenSplit.alririo_ScreenSplit_detect_if_clone_mode(cur_MNT_index);

            if (template_index != 14) // 14 :Customize Template, other template will initialize
            {
                Is_Customize_Template[cur_MNT_index] = false;

                // Customize_template_setting resets the shift values when pre_ref_template differs
                // from the reference template. With it zeroed here, the next customization drag on
                // any reference other than 0 starts from zero shifts.
                pre_ref_template[cur_MNT_index] = 0;

                if (index_of_cloneMonitor != -1)
                {
                    Is_Customize_Template[index_of_cloneMonitor] = false;
                }
            }
            else
            {
                // Runs first so this monitor's Customize_shift_value_1/2 and
                // Customize_Ref_template_index hold the registry values before
                // Customize_Setting_for_CloneMonitor copies them to the partner. When the stored
                // customized split type is 0, those arrays keep their current values.
                this.reload_customize_shift_value();

                Is_Customize_Template[cur_MNT_index] = true;

                if (index_of_cloneMonitor != -1)
                {
                    Is_Customize_Template[index_of_cloneMonitor] = true;

                    // Reads use the selected monitor's key (Curr_Model, Curr_DriverID). A stored
                    // value of 0 skips the copy for that shift.
                    if (AlririoReadWriteRegistry.Alririo_Get_CustomizeValue1_from_Registry(Curr_Model, Curr_DriverID) != 0)
                        Customize_Setting_for_CloneMonitor(cur_MNT_index, 1);
                    if (AlririoReadWriteRegistry.Alririo_Get_CustomizeValue2_from_Registry(Curr_Model, Curr_DriverID) != 0)
                        Customize_Setting_for_CloneMonitor(cur_MNT_index, 2);
                }
            }


            // Convert.ToUInt32 throws OverflowException for a negative number. The callers in this
            // file pass 0 to 14.
            Alririo_ScreenSplit.alririo_set_screensplit(cur_MNT_index, Convert.ToUInt32(template_index));
            if (index_of_cloneMonitor != -1)
                Alririo_ScreenSplit.alririo_set_screensplit(index_of_cloneMonitor, Convert.ToUInt32(template_index));
        }

        /// <summary>
        /// Mirrors the selected monitor's customize state onto its clone partner. Both monitors are
        /// flagged customized, and both shift values and the reference template are copied. Shift
        /// value 1 or 2, chosen by shift_value_index, is applied through Alririo_ScreenSplit and
        /// written to the registry under the partner's own key. With any other shift_value_index,
        /// only the flags and arrays are copied.
        /// </summary>
        private void Customize_Setting_for_CloneMonitor(int MNT_index, int shift_value_index)
        {
            int CloneMonitor_index = Alririo_ScreenSplit.alririo_ScreenSplit_detect_if_clone_mode(MNT_index);
            if (CloneMonitor_index != -1)
            {
                // The partner's registry key comes from the EDID lists at the partner's index, so
                // writes below land under the partner's model and driver ID, not Curr_Model and
                // Curr_DriverID.
                String clone_ModelName = this.read_EDID_class.Get_Monitor_ModelName_List()[CloneMonitor_index];
                String clone_DriverID = this.read_EDID_class.Get_Monitor_DriverID_List()[CloneMonitor_index];

                this.Is_Customize_Template[MNT_index] = true;
                this.Is_Customize_Template[CloneMonitor_index] = true;
                // Both shift values are copied to the partner in memory whichever
                // shift_value_index was passed.
                this.Customize_shift_value_1[CloneMonitor_index] = this.Customize_shift_value_1[MNT_index];
                this.Customize_shift_value_2[CloneMonitor_index] = this.Customize_shift_value_2[MNT_index];
                if (shift_value_index == 1)
                {
                    // The template passed is Customize_select_template, which
                    // button_ShowPreview_Click last set, not the partner's
                    // Customize_Ref_template_index.
                    Alririo_ScreenSplit.alririo_set_Customize_shift_1(CloneMonitor_index, this.Customize_select_template, this.Customize_shift_value_1[MNT_index]);
                    AlririoReadWriteRegistry.Alririo_Set_CustomizeValue1_to_Registry(clone_ModelName, clone_DriverID, this.Customize_shift_value_1[MNT_index]);
                    AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry_Customized(clone_ModelName, clone_DriverID, this.Customize_select_template);

                    // for Ref_template
                    this.Customize_Ref_template_index[CloneMonitor_index] = this.Customize_Ref_template_index[MNT_index];
                    // After the shift is stored, the copied reference template is applied to the
                    // partner through alririo_set_screensplit_forCustomize.
                    Alririo_ScreenSplit.alririo_set_screensplit_forCustomize(CloneMonitor_index, Convert.ToUInt32(this.Customize_Ref_template_index[CloneMonitor_index]));


                }
                else if (shift_value_index == 2)
                {
                    // Same steps as the shift-1 branch, using the second shift value and its
                    // registry entry.
                    Alririo_ScreenSplit.alririo_set_Customize_shift_2(CloneMonitor_index, this.Customize_select_template, this.Customize_shift_value_2[MNT_index]);
                    AlririoReadWriteRegistry.Alririo_Set_CustomizeValue2_to_Registry(clone_ModelName, clone_DriverID, this.Customize_shift_value_2[MNT_index]);
                    AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry_Customized(clone_ModelName, clone_DriverID, this.Customize_select_template);

                    // for Ref_template
                    this.Customize_Ref_template_index[CloneMonitor_index] = this.Customize_Ref_template_index[MNT_index];
                    Alririo_ScreenSplit.alririo_set_screensplit_forCustomize(CloneMonitor_index, Convert.ToUInt32(this.Customize_Ref_template_index[CloneMonitor_index]));
                }
            }
        }
        #endregion



        #region - Mouse Event



        /// <summary>
        /// Every numbered button handler uses the same order. It selects combo index n, which runs
        /// SplitScreen_partition_changed if the index changes. It then highlights button n, closes
        /// any open preview, stores split type n for Curr_Model/Curr_DriverID, and calls
        /// Default_Template_setting(n).
        /// </summary>
        private void button_ScreenSplit_0_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 0;
            this.set_ScreenSplit_0_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 0);
            Default_Template_setting(0);
        }

        /// <summary>
        /// Template 1, caption "2 Screen (Balanced)".
        /// </summary>
        private void button_ScreenSplit_1_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 1;
            this.set_ScreenSplit_1_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 1);
            Default_Template_setting(1);
        }

        private void button_ScreenSplit_2_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 2;
            this.set_ScreenSplit_2_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 2);
            Default_Template_setting(2);
        }

        private void button_ScreenSplit_3_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 3;
            this.set_ScreenSplit_3_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 3);
            Default_Template_setting(3);
        }

        /// <summary>
        /// Template 4, caption "3 Screen (Top)".
        /// </summary>
        private void button_ScreenSplit_4_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 4;
            this.set_ScreenSplit_4_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 4);
            Default_Template_setting(4);
        }

        private void button_ScreenSplit_5_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 5;
            this.set_ScreenSplit_5_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 5);
            Default_Template_setting(5);
        }

        private void button_ScreenSplit_6_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 6;
            this.set_ScreenSplit_6_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 6);
            Default_Template_setting(6);
        }

        private void button_ScreenSplit_7_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 7;
            this.set_ScreenSplit_7_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 7);
            Default_Template_setting(7);
        }

        /// <summary>
        /// Template 8, caption "4 Screen (Balanced)", the layout whose vertical divider
        /// Custom_move_Horizontal moves across two rows.
        /// </summary>
        private void button_ScreenSplit_8_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 8;
            this.set_ScreenSplit_8_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 8);
            Default_Template_setting(8);
        }

        /// <summary>
        /// Templates 9 and 10 are the 2:1 and 1:2 two-screen layouts, in that order.
        /// </summary>
        private void button_ScreenSplit_9_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 9;
            this.set_ScreenSplit_9_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 9);
            Default_Template_setting(9);
        }

        private void button_ScreenSplit_10_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 10;
            this.set_ScreenSplit_10_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 10);
            Default_Template_setting(10);
        }

        private void button_ScreenSplit_11_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 11;
            this.set_ScreenSplit_11_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 11);
            Default_Template_setting(11);
        }

        private void button_ScreenSplit_12_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 12;
            this.set_ScreenSplit_12_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 12);
            Default_Template_setting(12);
        }

        private void button_ScreenSplit_13_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 13;
            this.set_ScreenSplit_13_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 13);
            Default_Template_setting(13);
        }


        /// <summary>
        /// Same sequence as the numbered buttons with template 14, followed by the customize page.
        /// Default_Template_setting(14) reloads the registry shift values before that page opens.
        /// </summary>
        private void button_ScreenSplit_Customize_Click(object sender, RoutedEventArgs e)
        {
            comboBox_ScreenPartitionSetting.SelectedIndex = 14;
            this.set_ScreenSplit_Customize_button_UI();
            Close_Preview_Window();

            AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 14);
            Default_Template_setting(14);
            Customize_Page_Show();
        }

        /// <summary>
        /// The relative URI is resolved by the frame's navigation service. The frame is made
        /// visible with its navigation bar hidden, so only the customize page shows.
        /// </summary>
        private void Customize_Page_Show()
        {
            Uri resourceLocater = new Uri(@"Page\ScreenSplit_CustomizeUI.xaml", UriKind.Relative);

            frame_main_page.NavigationService.Navigate(resourceLocater);
            frame_main_page.Visibility = Visibility.Visible;
            frame_main_page.NavigationUIVisibility = NavigationUIVisibility.Hidden;
        }
        #endregion

        #region - Screen Preview
        /// <summary>
        /// Despite its name, button_ShowPreview_Click attaches this to the form's KeyUp event, so
        /// Escape closes the preview when the key is released.
        /// </summary>
        private void form_ShowPreview_KeyDown(object sender, Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Forms.Keys.Escape)
            {
                Close_Preview_Window();
            }
        }

        /// <summary>
        /// Opens the preview form over the selected monitor's working area. It first chooses which
        /// template and shift values the preview draws.
        /// </summary>
        private void button_ShowPreview_Click(object sender, RoutedEventArgs e)
        {
            this.button_ShowPreview.IsEnabled = false;

            int MNT_index = comboBox_list_model.SelectedIndex;

            // A customized monitor previews its registry-reloaded shifts on its reference
            // template. Otherwise both shifts are 0 and the preview uses the plain template from
            // ScreenSplit_Partition.
            if (Is_Customize_Template[MNT_index] == true)
            {
                reload_customize_shift_value();
                this.Is_Customize_value_1 = this.Customize_shift_value_1[MNT_index];
                this.Is_Customize_value_2 = this.Customize_shift_value_2[MNT_index];
                this.Customize_select_template = this.Customize_Ref_template_index[MNT_index];
            }
            else
            {
                this.Is_Customize_value_1 = 0;
                this.Is_Customize_value_2 = 0;
                this.Customize_select_template = Convert.ToInt32(this.ScreenSplit_Partition[MNT_index]);
            }

            // Same derivation as SplitScreen_partition_changed: a working area with top 0 and
            // bottom 1080 gives a preview height of 1080.
            ShowPreview_Position_X = Alririo_ScreenSplit.alririo_get_WorkingArea_Left(MNT_index);
            ShowPreview_Position_Y = Alririo_ScreenSplit.alririo_get_WorkingArea_Top(MNT_index);
            ShowPreview_Position_Width = Alririo_ScreenSplit.alririo_get_WorkingArea_Right(MNT_index) - Alririo_ScreenSplit.alririo_get_WorkingArea_Left(MNT_index);
            ShowPreview_Position_Height = Alririo_ScreenSplit.alririo_get_WorkingArea_Bottom(MNT_index) - Alririo_ScreenSplit.alririo_get_WorkingArea_Top(MNT_index);

            form_ShowPreview.Width = ShowPreview_Position_Width;
            form_ShowPreview.Height = ShowPreview_Position_Height;

            // Both setup calls run after the form size and Customize_select_template have been
            // assigned above.
            this.ShowPreview_Border_setting(MNT_index);
            this.ShowPreview_Text_setting(MNT_index);

            form_ShowPreview.KeyUp += new Forms.KeyEventHandler(form_ShowPreview_KeyDown);

            form_ShowPreview.Show();
            // The form is positioned at the working area's top-left corner in screen coordinates
            // once it is shown.
            form_ShowPreview.Location = new Drawing.Point(ShowPreview_Position_X, ShowPreview_Position_Y);
        }

        /// <summary>
        /// Loads the selected monitor's stored customization from the registry under
        /// Curr_Model/Curr_DriverID. A stored customized split type of 0 changes nothing. Any other
        /// value becomes the monitor's reference template: both shift values are loaded, the
        /// non-zero ones are applied through Alririo_ScreenSplit, and the monitor is flagged
        /// customized.
        /// </summary>
        private void reload_customize_shift_value()
        {
            // The -1 is always overwritten by the registry read before it is tested.
            int template_index = -1;
            int MNT_index = comboBox_list_model.SelectedIndex;

            template_index = AlririoReadWriteRegistry.Alririo_Get_SplitType_from_Registry_Customized(Curr_Model, Curr_DriverID);

            if (template_index != 0)
            {
                Customize_shift_value_1[MNT_index] = AlririoReadWriteRegistry.Alririo_Get_CustomizeValue1_from_Registry(Curr_Model, Curr_DriverID);
                Customize_shift_value_2[MNT_index] = AlririoReadWriteRegistry.Alririo_Get_CustomizeValue2_from_Registry(Curr_Model, Curr_DriverID);
                Customize_Ref_template_index[MNT_index] = template_index;

                // Only non-zero shifts are sent to Alririo_ScreenSplit, though both are stored in
                // the arrays.
                if (Customize_shift_value_1[MNT_index] != 0)
                    Alririo_ScreenSplit.alririo_set_Customize_shift_1(MNT_index, template_index, Customize_shift_value_1[MNT_index]);

                if (Customize_shift_value_2[MNT_index] != 0)
                    Alririo_ScreenSplit.alririo_set_Customize_shift_2(MNT_index, template_index, Customize_shift_value_2[MNT_index]);

                Is_Customize_Template[MNT_index] = true;
            }
        }
        #endregion

        #region - Mouse Event for Move Border
        /// <summary>
        /// Starts a drag on the first border by recording the pressed control and the press point.
        /// For templates 3–7 and 13 it also picks the paired second border from hint_border, so
        /// Custom_move_Horizontal can size one against the other. For other templates act_control_2
        /// keeps its previous value.
        /// </summary>
        private void Custom_mouseDown(object sender, Forms.MouseEventArgs e)
        {
            form_ShowPreview.Refresh();
            act_control = (sender as Forms.Control);
            mousedown_Location = e.Location;

            if (Customize_select_template == 3)
                act_control_2 = hint_border[7];
            else if (Customize_select_template == 4)
                act_control_2 = hint_border[9];
            else if (Customize_select_template == 5)
                act_control_2 = hint_border[11];
            else if (Customize_select_template == 6)
                act_control_2 = hint_border[13];
            else if (Customize_select_template == 7)
                act_control_2 = hint_border[15];
            else if (Customize_select_template == 13)
                act_control_2 = hint_border[24];

            form_ShowPreview.Refresh();
        }

        /// <summary>
        /// Counterpart for the second border: records it and its press point, then picks the paired
        /// first border. For each template the index is one below the one Custom_mouseDown picks;
        /// for example, template 5 pairs hint_border[10] with hint_border[11].
        /// </summary>
        private void Custom_mouseDown_2(object sender, Forms.MouseEventArgs e)
        {
            form_ShowPreview.Refresh();
            act_control_2 = (sender as Forms.Control);
            mousedown_Location_2 = e.Location;

            // Template 3 is tested in its own if, and the chain below covers 4–7 and 13, so each
            // template sets act_control at most once.
            if (Customize_select_template == 3)
                act_control = hint_border[6];

            if (Customize_select_template == 4)
                act_control = hint_border[8];
            else if (Customize_select_template == 5)
                act_control = hint_border[10];
            else if (Customize_select_template == 6)
                act_control = hint_border[12];
            else if (Customize_select_template == 7)
                act_control = hint_border[14];
            else if (Customize_select_template == 13)
                act_control = hint_border[23];

            form_ShowPreview.Refresh();
        }

        /// <summary>
        /// Switches the selected monitor into customized mode when a border drag begins.
        /// border_is_moving is set on every call, but the body runs only while has_been_moved is
        /// false, and it sets that flag true at once.
        /// </summary>
        private void Customize_template_setting()
        {
            // for customize border moving UI
            border_is_moving = true;

            int MNT_index = comboBox_list_model.SelectedIndex;
            // The combo index serves as the reference template because captions are in template
            // order. An index of 14 means the combo already shows Customize, so the stored
            // reference is kept.
            int ref_template_index = comboBox_ScreenPartitionSetting.SelectedIndex;

            if (has_been_moved == false)
            {
                has_been_moved = true;

                this.Is_Customize_Template[MNT_index] = true;


                // With a standard template selected, that template becomes the reference. It is
                // applied through alririo_set_screensplit_forCustomize and stored as the
                // customized split type.
                if (ref_template_index != 14)
                {
                    this.Customize_Ref_template_index[MNT_index] = ref_template_index;
                    Alririo_ScreenSplit.alririo_set_screensplit_forCustomize(MNT_index, Convert.ToUInt32(this.Customize_Ref_template_index[MNT_index]));

                    AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry_Customized(Curr_Model, Curr_DriverID, ref_template_index);
                }

                // 重設客製化shift value: 當pre_ref_template 不等於 當前選的 ref_template 就重設
                if (pre_ref_template[MNT_index] != Customize_Ref_template_index[MNT_index] &&
                    Customize_Ref_template_index[MNT_index] != 14 &&
                    ref_template_index != 14)
                {
                    // Example: pre_ref_template is 0 after a standard template, and a drag starts
                    // with "3 Screen (Balanced)" selected. The reference becomes 3, so both shifts
                    // are zeroed in memory, in Alririo_ScreenSplit and in the registry. A later
                    // run on reference 3 finds pre_ref_template equal to 3 and keeps them.
                    Customize_shift_value_1[MNT_index] = 0;
                    Customize_shift_value_2[MNT_index] = 0;

                    // The zeroed shifts are sent with Customize_select_template, the template
                    // chosen when the preview opened.
                    Alririo_ScreenSplit.alririo_set_Customize_shift_1(MNT_index, Customize_select_template, this.Customize_shift_value_1[MNT_index]);
                    Alririo_ScreenSplit.alririo_set_Customize_shift_2(MNT_index, Customize_select_template, this.Customize_shift_value_2[MNT_index]);

                    AlririoReadWriteRegistry.Alririo_Reset_CustomizeValue1_from_Registry(Curr_Model, Curr_DriverID);
                    AlririoReadWriteRegistry.Alririo_Reset_CustomizeValue2_from_Registry(Curr_Model, Curr_DriverID);

                    // A clone partner gets the same reset in memory and in Alririo_ScreenSplit,
                    // and its registry entries are cleared under its own EDID model name and
                    // driver ID.
                    int clone_MNT_index = Alririo_ScreenSplit.alririo_ScreenSplit_detect_if_clone_mode(MNT_index);
                    if (clone_MNT_index != -1)
                    {
                        Customize_shift_value_1[clone_MNT_index] = 0;
                        Customize_shift_value_2[clone_MNT_index] = 0;

                        Alririo_ScreenSplit.alririo_set_Customize_shift_1(clone_MNT_index, Customize_select_template, this.Customize_shift_value_1[clone_MNT_index]);
                        Alririo_ScreenSplit.alririo_set_Customize_shift_2(clone_MNT_index, Customize_select_template, this.Customize_shift_value_2[clone_MNT_index]);

                        AlririoReadWriteRegistry.Alririo_Reset_CustomizeValue1_from_Registry(
                            this.read_EDID_class.Get_Monitor_ModelName_List()[clone_MNT_index],
                            this.read_EDID_class.Get_Monitor_DriverID_List()[clone_MNT_index]);
                        AlririoReadWriteRegistry.Alririo_Reset_CustomizeValue2_from_Registry(
                            this.read_EDID_class.Get_Monitor_ModelName_List()[clone_MNT_index],
                            this.read_EDID_class.Get_Monitor_DriverID_List()[clone_MNT_index]);

                    }
                } // end of rest customize shift value


                // Highlights the customize button and stores split type 14 for the current monitor
                // without changing the combo selection.
                set_ScreenSplit_Customize_button_UI();
                AlririoReadWriteRegistry.Alririo_Set_SplitType_to_Registry(Curr_Model, Curr_DriverID, 14);

                // 紀錄該monitor previous ref template
                this.pre_ref_template[MNT_index] = ref_template_index;
            }

        }

        /// <summary>
        /// Mouse-move handler for a vertical border. It ignores moves unless this control was
        /// pressed in Custom_mouseDown, switches to customized mode, moves the border by the
        /// horizontal mouse delta and clamps it. It then resizes the text panels and the paired
        /// border for the current template.
        /// </summary>
        private void Custom_move_Horizontal(object sender, Forms.MouseEventArgs e)
        {
            form_ShowPreview.Refresh();

            // The cast to object forces a reference comparison, so only the pressed control moves;
            // moving over any other control does nothing.
            if (act_control == null || (object)act_control != sender)
                return;

            Customize_template_setting();

            control_Location = act_control.Location;

            // Forms mouse coordinates are relative to the control raising the event, so the
            // difference is the pointer's horizontal travel from the press point. The Y position
            // is never changed.
            control_Location.Offset(e.Location.X - mousedown_Location.X, 0);

            // Integer limits keep the border within the middle 80% of the preview: a width of 1920
            // gives 192 on the left and 1728 on the right.
            border_limit_left = ShowPreview_Position_Width / 10;
            border_limit_right = ShowPreview_Position_Width * 9 / 10; // Right move limit

            // For template 3 this test comes first: the border must stay at least
            // border_limit_left left of hint_border[7]. For example, with width 1920 and
            // hint_border[7] at X 1280, the border stops at 1088, and the outer limits are not
            // tested then.
            if (Customize_select_template == 3 &&
                control_Location.X >= (hint_border[7].Location.X - border_limit_left))
            {
                control_Location.X = (hint_border[7].Location.X - border_limit_left);
                act_control.Location = control_Location;
            }
            else if (control_Location.X <= border_limit_left)
            {
                control_Location.X = border_limit_left;
                act_control.Location = control_Location;
            }
            else if (control_Location.X >= border_limit_right)
            {
                control_Location.X = border_limit_right;
                act_control.Location = control_Location;
            }
            else
            {
                act_control.Location = control_Location;
            }

            // The panel left of the border gets the border's X as its width, and panels right of
            // it start at the border. Example: width 1920 with template 1 and the border at 640
            // gives hint_text[0] 640 wide and hint_text[1] at X 640 with width 1280.
            if (Customize_select_template == 1)
            {
                hint_text[0].Width = act_control.Location.X;
                hint_text[1].Width = ShowPreview_Position_Width - act_control.Location.X;
                hint_text[1].Location = new Drawing.Point(act_control.Location.X, hint_text[1].Location.Y);
            }
            else if (Customize_select_template == 3)
            {
                hint_text[0].Width = act_control.Location.X;
                // In template 3 the middle panel spans from the first border to the second, so its
                // width is the gap between them.
                hint_text[1].Width = act_control_2.Location.X - act_control.Location.X;
                hint_text[1].Location = new Drawing.Point(act_control.Location.X, hint_text[1].Location.Y);
            }
            else if (Customize_select_template == 6)
            {
                // The paired border starts at the first border and reaches the right edge, so
                // hint_text[1] and hint_text[2] share the right-hand column while hint_text[0]
                // fills the left.
                act_control_2.Location = new Drawing.Point(act_control.Location.X, act_control_2.Location.Y);
                act_control_2.Width = ShowPreview_Position_Width - act_control.Location.X;
                hint_text[0].Width = act_control.Location.X;
                hint_text[1].Width = ShowPreview_Position_Width - act_control.Location.X;
                hint_text[1].Location = new Drawing.Point(act_control.Location.X, hint_text[1].Location.Y);
                hint_text[2].Width = ShowPreview_Position_Width - act_control.Location.X;
                hint_text[2].Location = new Drawing.Point(act_control.Location.X, hint_text[2].Location.Y);
            }
            else if (Customize_select_template == 7)
            {
                act_control_2.Location = new Drawing.Point(act_control_2.Location.X, act_control_2.Location.Y);
                // Mirror of template 6: the paired border spans from the left edge to the first
                // border, so hint_text[0] and hint_text[1] share the left column and hint_text[2]
                // fills the right.
                act_control_2.Width = act_control.Location.X;
                hint_text[0].Width = act_control.Location.X;
                hint_text[1].Width = act_control.Location.X;
                hint_text[2].Width = ShowPreview_Position_Width - act_control.Location.X;
                hint_text[2].Location = new Drawing.Point(act_control.Location.X, hint_text[2].Location.Y);
            }
            else if (Customize_select_template == 8)
            {
                // The divider is shared by both rows: hint_text[0] and hint_text[2] sit left of
                // it, and hint_text[1] and hint_text[3] sit right of it.
                hint_text[0].Width = act_control.Location.X;
                hint_text[1].Width = ShowPreview_Position_Width - act_control.Location.X;
                hint_text[1].Location = new Drawing.Point(act_control.Location.X, hint_text[1].Location.Y);
                hint_text[2].Width = act_control.Location.X;
                hint_text[3].Width = ShowPreview_Position_Width - act_control.Location.X;
                hint_text[3].Location = new Drawing.Point(act_control.Location.X, hint_text[3].Location.Y);
            }
            else if (Customize_select_template == 9)
            {
                // Templates 9 and 10 use the same two-panel relayout as template 1; only the
                // starting border position differs.
                hint_text[0].Width = act_control.Location.X;
                hint_text[1].Width = ShowPreview_Position_Width - act_control.Location.X;
                hint_text[1].Location = new Drawing.Point(act_control.Location.X, hint_text[1].Location.Y);
            }
            else if (Customize_select_template == 10)
            {
                hint_text[0].Width = act_control.Location.X;
                hint_text[1].Width = ShowPreview_Position_Width - act_control.Location.X;
                hint_text[1].Location = new Drawing.Point(act_control.Location.X, hint_text[1].Location.Y);
            }
            else if (Customize_select_template == 13)
            {
                // Same relayout as template 6, with the paired border and panels on the right of
                // the first border.
                act_control_2.Location = new Drawing.Point(act_control.Location.X, act_control_2.Location.Y);
                act_control_2.Width = ShowPreview_Position_Width - act_control.Location.X;
                hint_text[0].Width = act_control.Location.X;
                hint_text[1].Width = ShowPreview_Position_Width - act_control.Location.X;
                hint_text[1].Location = new Drawing.Point(act_control.Location.X, hint_text[1].Location.Y);
                hint_text[2].Width = ShowPreview_Position_Width - act_control.Location.X;
                hint_text[2].Location = new Drawing.Point(act_control.Location.X, hint_text[2].Location.Y);
            }
            else if (Customize_select_template == 14)
            {
                // For template 14 only the paired border follows the first border; no text panel
                // is resized.
                act_control_2.Location = new Drawing.Point(act_control.Location.X, act_control_2.Location.Y);
                act_control_2.Width = ShowPreview_Position_Width - act_control.Location.X;
            }

            // Mouse.OverrideCursor applies to the whole WPF application until it is set back to
            // null.
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.SizeWE;

            form_ShowPreview.Refresh();
        }
        #endregion

    }
}
