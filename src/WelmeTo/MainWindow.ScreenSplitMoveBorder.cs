/*
 * Handles dragging of the divider controls in the split-screen preview form, and saves where they
 * end up. While a divider is dragged, a move handler shifts it by the mouse movement along one
 * axis. It clamps the result between limits taken from the preview size and MCCS_DETECT_COUNT,
 * then resizes or repositions the hint_text labels for each region according to
 * Customize_select_template. The first divider is tracked through act_control and the second
 * through act_control_2, and each move handler returns early unless its control is set and is the
 * sender. On mouse-up, if has_been_moved is set, the divider position becomes a shift from the
 * template's default line. That shift is stored per model index, passed to Alririo_ScreenSplit,
 * written to the registry and applied to clone monitors.
 */
using BelveZa.Alririo_Class;
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;

using InputCursors = System.Windows.Input.Cursors;

namespace WelmeTo
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Drags the second divider left or right. e.Location is relative to the divider itself, so
        /// the new X is the divider's current X plus the cursor's distance from
        /// mousedown_Location_2. Y is left unchanged.
        /// </summary>
        private void Custom_move_Horizontal_2(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Repaints the preview even when one of the guards below ends the handler.
            form_ShowPreview.Refresh();

            if (act_control_2 == null)
                return;

            // Mouse moves only count for the divider being dragged; moves over any other control
            // are ignored.
            if (act_control_2 != sender)
                return;

            Customize_template_setting();

            control_Location_2 = act_control_2.Location;
            control_Location_2.Offset(e.Location.X - mousedown_Location_2.X, 0);

            // The allowed X range runs from one MCCS_DETECT_COUNT-th of the preview width to nine
            // of them. Integer division truncates, so both limits can land slightly short of the
            // exact fraction.
            border_limit_left = ShowPreview_Position_Width / MCCS_DETECT_COUNT;
            border_limit_right = ShowPreview_Position_Width * 9 / MCCS_DETECT_COUNT;
            // In template 3 this divider lies to the right of hint_border[6], so its left limit is
            // that border's X plus the same margin. The plain left limit is only tested when this
            // case does not match.
            if (Customize_select_template == 3 && control_Location_2.X <= hint_border[6].Location.X + border_limit_left)
            {
                control_Location_2.X = hint_border[6].Location.X + border_limit_left;
                act_control_2.Location = control_Location_2;
            }
            else if (control_Location_2.X <= border_limit_left)
            {
                control_Location_2.X = border_limit_left;
                act_control_2.Location = control_Location_2;
            }
            else if (control_Location_2.X >= border_limit_right)
            {
                control_Location_2.X = border_limit_right;
                act_control_2.Location = control_Location_2;
            }
            else
                act_control_2.Location = control_Location_2;
            Mouse.OverrideCursor = InputCursors.SizeWE;
            if (Customize_select_template == 3)
            {
                // Template 3 has three columns. Region 1 spans from the first divider to this one,
                // and region 2 runs from here to the right edge. Example: width 1200, act_control
                // at 400 and this divider at 800 give both regions a width of 400.
                hint_text[1].Width = act_control_2.Location.X - act_control.Location.X;
                hint_text[2].Width = ShowPreview_Position_Width - act_control_2.Location.X;
                hint_text[2].Location = new System.Drawing.Point(act_control_2.Location.X, hint_text[2].Location.Y);
            }
            else if (Customize_select_template == 4)
            {
                // Template 4: region 1 runs from the left edge to this divider and region 2 from
                // here to the right edge. Region 0 is sized by the vertical handler.
                hint_text[1].Width = act_control_2.Location.X;
                hint_text[2].Width = ShowPreview_Position_Width - act_control_2.Location.X;
                hint_text[2].Location = new System.Drawing.Point(act_control_2.Location.X, hint_text[2].Location.Y);
            }
            else if (Customize_select_template == 5)
            {
                // Template 5 splits regions 0 and 1 left and right of this divider. Region 2 is
                // sized by the vertical handler.
                hint_text[0].Width = act_control_2.Location.X;
                hint_text[1].Width = ShowPreview_Position_Width - act_control_2.Location.X;
                hint_text[1].Location = new System.Drawing.Point(act_control_2.Location.X, hint_text[1].Location.Y);
            }
            form_ShowPreview.Refresh();
        }

        /// <summary>
        /// Drags the first divider up or down, clamped between top and bottom limits taken from the
        /// preview height, then sizes the regions above and below it. In templates 4 and 5 it also
        /// moves and stretches act_control_2, so the second divider stays on the correct side of
        /// this one.
        /// </summary>
        private void Custom_move_Vertical(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            form_ShowPreview.Refresh();

            if (act_control == null)
                return;

            if (act_control != sender)
                return;

            Customize_template_setting();

            control_Location = act_control.Location;

            // Only the vertical offset from mousedown_Location is applied, so X stays where it
            // was.
            control_Location.Offset(0, e.Location.Y - mousedown_Location.Y);
            System.Windows.Input.Mouse.OverrideCursor = InputCursors.SizeNS;

            border_limit_top = ShowPreview_Position_Height / MCCS_DETECT_COUNT;
            border_limit_bottom = ShowPreview_Position_Height * 9 / MCCS_DETECT_COUNT;


            // Positions at or beyond a limit snap to that limit; the divider itself is always
            // moved to the clamped point.
            if (control_Location.Y <= border_limit_top)
            {
                control_Location.Y = border_limit_top;
                act_control.Location = control_Location;

            }
            else if (control_Location.Y >= border_limit_bottom)
            {
                control_Location.Y = border_limit_bottom;
                act_control.Location = control_Location;

            }
            else
                act_control.Location = control_Location;

            // Template 2 has two rows: region 0 above the divider and region 1 from the divider to
            // the bottom.
            if (Customize_select_template == 2)
            {

                hint_text[0].Height = act_control.Location.Y;
                hint_text[1].Height = ShowPreview_Position_Height - act_control.Location.Y;
                hint_text[1].Location = new System.Drawing.Point(hint_text[1].Location.X, act_control.Location.Y);
            }
            else if (Customize_select_template == 4)
            {
                // In template 4 the second divider hangs below this one, starting at its Y and
                // reaching the bottom. Example: height 900 with this divider at 300 puts
                // act_control_2 at Y 300 with height 600, matching regions 1 and 2 below region 0.
                act_control_2.Location = new System.Drawing.Point(act_control_2.Location.X, act_control.Location.Y);
                act_control_2.Height = ShowPreview_Position_Height - act_control.Location.Y;

                hint_text[0].Height = act_control.Location.Y;
                hint_text[1].Height = ShowPreview_Position_Height - act_control.Location.Y;
                hint_text[1].Location = new System.Drawing.Point(hint_text[1].Location.X, act_control.Location.Y);
                hint_text[2].Height = ShowPreview_Position_Height - act_control.Location.Y;
                hint_text[2].Location = new System.Drawing.Point(hint_text[2].Location.X, act_control.Location.Y);


            }
            else if (Customize_select_template == 5)
            {
                // Template 5 mirrors template 4. The second divider runs from the top down to this
                // divider, regions 0 and 1 sit side by side above it, and region 2 spans below.
                act_control_2.Location = new System.Drawing.Point(act_control_2.Location.X, 0);
                act_control_2.Height = act_control.Location.Y;

                hint_text[0].Height = act_control.Location.Y;
                hint_text[1].Height = act_control.Location.Y;
                hint_text[2].Height = ShowPreview_Position_Height - act_control.Location.Y;
                hint_text[2].Location = new System.Drawing.Point(hint_text[2].Location.X, act_control.Location.Y);
            }
            form_ShowPreview.Refresh();
        }
        /// <summary>
        /// Drags the second divider vertically with the same clamping as Custom_move_Vertical. It
        /// never moves act_control, and only resizes labels for templates 6, 7, 8 and 13; other
        /// templates just move the divider.
        /// </summary>
        private void Custom_move_Vertical_2(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            form_ShowPreview.Refresh();

            if (act_control_2 == null)
                return;

            if (act_control_2 != sender)
                return;

            Customize_template_setting();

            // curr_location_2 holds the working position here; Custom_up_2 overwrites it from the
            // divider's final location.
            curr_location_2 = act_control_2.Location;

            curr_location_2.Offset(0, e.Location.Y - mousedown_Location_2.Y);

            border_limit_top = ShowPreview_Position_Height / MCCS_DETECT_COUNT;
            border_limit_bottom = ShowPreview_Position_Height * 9 / MCCS_DETECT_COUNT;
            if (curr_location_2.Y <= border_limit_top)
            {
                curr_location_2.Y = border_limit_top;
                act_control_2.Location = curr_location_2;

            }
            else if (curr_location_2.Y >= border_limit_bottom)
            {
                curr_location_2.Y = border_limit_bottom;
                act_control_2.Location = curr_location_2;

            }
            else
                act_control_2.Location = curr_location_2;


            // Template 6: region 1 lies above the second divider and region 2 below it, while
            // region 0 keeps its size.
            if (Customize_select_template == 6)
            {
                hint_text[1].Height = act_control_2.Location.Y;
                hint_text[2].Height = ShowPreview_Position_Height - act_control_2.Location.Y;
                hint_text[2].Location = new System.Drawing.Point(hint_text[2].Location.X, act_control_2.Location.Y);
            }
            else if (Customize_select_template == 7)
            {
                // Template 7 splits regions 0 and 1 above and below the divider.
                hint_text[0].Height = act_control_2.Location.Y;
                hint_text[1].Height = ShowPreview_Position_Height - act_control_2.Location.Y;
                hint_text[1].Location = new System.Drawing.Point(hint_text[1].Location.X, act_control_2.Location.Y);

            }
            else if (Customize_select_template == 8)
            {
                // Template 8 has four regions: 0 and 1 side by side above the divider, and 2 and 3
                // side by side below it.
                hint_text[0].Height = act_control_2.Location.Y;
                hint_text[1].Height = act_control_2.Location.Y;
                hint_text[2].Height = ShowPreview_Position_Height - act_control_2.Location.Y;
                hint_text[2].Location = new System.Drawing.Point(hint_text[2].Location.X, act_control_2.Location.Y);
                hint_text[3].Height = ShowPreview_Position_Height - act_control_2.Location.Y;
                hint_text[3].Location = new System.Drawing.Point(hint_text[3].Location.X, act_control_2.Location.Y);

            }
            else if (Customize_select_template == 13)
            {
                hint_text[1].Height = act_control_2.Location.Y;
                hint_text[2].Height = ShowPreview_Position_Height - act_control_2.Location.Y;
                hint_text[2].Location = new System.Drawing.Point(hint_text[2].Location.X, act_control_2.Location.Y);
            }
            System.Windows.Input.Mouse.OverrideCursor = InputCursors.SizeNS;
            form_ShowPreview.Refresh();
        }
        /// <summary>
        /// Ends a drag of the first divider. If the divider actually moved, its final position
        /// becomes a signed shift from the template's default line, stored in
        /// Customize_shift_value_1 under the selected model's index. Either way the cursor override
        /// and act_control are cleared.
        /// </summary>
        private void Custom_up(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (has_been_moved)
            {
                form_ShowPreview.Refresh();

                int MNT_index;

                // The selected combo box entry picks the per-model slot in the shift arrays, so a
                // valid selection is required whenever a drag ends with movement.
                MNT_index = comboBox_list_model.SelectedIndex;

                if (Customize_select_template == 1)
                {
                    curr_location_1.X = act_control.Location.X;
                    // Template 1's default line is the horizontal centre. Example: width 1000 and
                    // final X 560 store a shift of 60; a divider left of centre gives a negative
                    // shift.
                    Customize_shift_value_1[MNT_index] = curr_location_1.X - (ShowPreview_Position_Width / 2);
                }
                else if (Customize_select_template == 2)
                {
                    curr_location_1.Y = act_control.Location.Y;
                    Customize_shift_value_1[MNT_index] = curr_location_1.Y - (ShowPreview_Position_Height / 2);

                }
                else if (Customize_select_template == 3)
                {
                    curr_location_1.X = act_control.Location.X;
                    curr_location_1.Y = act_control.Location.Y;
                    Customize_shift_value_1[MNT_index] = curr_location_1.X - (ShowPreview_Position_Width / 3);
                    // Templates 3 to 7 and 13 also clear act_control_2, so the second divider's
                    // move handlers do nothing until it is set again.
                    act_control_2 = null;
                }
                else if (Customize_select_template == 4)
                {
                    curr_location_1.X = act_control.Location.X;
                    curr_location_1.Y = act_control.Location.Y;
                    Customize_shift_value_1[MNT_index] = curr_location_1.Y - (ShowPreview_Position_Height / 2);
                    act_control_2 = null;
                }
                else if (Customize_select_template == 5)
                {
                    curr_location_1.X = act_control.Location.X;
                    curr_location_1.Y = act_control.Location.Y;
                    Customize_shift_value_1[MNT_index] = curr_location_1.Y - (ShowPreview_Position_Height / 2);
                    act_control_2 = null;
                }
                else if (Customize_select_template == 6)
                {
                    curr_location_1.X = act_control.Location.X;
                    curr_location_1.Y = act_control.Location.Y;
                    Customize_shift_value_1[MNT_index] = curr_location_1.X - (ShowPreview_Position_Width / 2);
                    act_control_2 = null;
                }
                else if (Customize_select_template == 7)
                {
                    curr_location_1.X = act_control.Location.X;
                    curr_location_1.Y = act_control.Location.Y;
                    Customize_shift_value_1[MNT_index] = curr_location_1.X - (ShowPreview_Position_Width / 2);
                    act_control_2 = null;
                }
                else if (Customize_select_template == 8)
                {
                    curr_location_1.X = act_control.Location.X;
                    curr_location_1.Y = act_control.Location.Y;
                    Customize_shift_value_1[MNT_index] = curr_location_1.X - (ShowPreview_Position_Width / 2);
                }
                else if (Customize_select_template == 9)
                {
                    curr_location_1.X = act_control.Location.X;
                    curr_location_1.Y = act_control.Location.Y;
                    // Template 9's default line is at two thirds of the width. Example: width 900
                    // and X 650 give 650 - 600 = 50.
                    Customize_shift_value_1[MNT_index] = curr_location_1.X - (2 * ShowPreview_Position_Width / 3);

                }
                else if (Customize_select_template == 10)
                {
                    curr_location_1.X = act_control.Location.X;
                    curr_location_1.Y = act_control.Location.Y;
                    Customize_shift_value_1[MNT_index] = curr_location_1.X - (ShowPreview_Position_Width / 3);
                }
                else if (Customize_select_template == 13)
                {
                    curr_location_1.X = act_control.Location.X;
                    curr_location_1.Y = act_control.Location.Y;
                    // Template 13's default line is at 16/21 of the width. Example: width 1050
                    // puts it at 800, so X 780 stores -20.
                    Customize_shift_value_1[MNT_index] = curr_location_1.X - (16 * ShowPreview_Position_Width / 21);
                    act_control_2 = null;

                }
                else
                {
                    // Any other template measures both axes against orig_location_1, but only
                    // value 1 is passed on below.
                    curr_location_1.X = act_control.Location.X;
                    curr_location_1.Y = act_control.Location.Y;
                    Customize_shift_value_1[MNT_index] = curr_location_1.X - orig_location_1.X;
                    Customize_shift_value_2[MNT_index] = curr_location_1.Y - orig_location_1.Y;
                }

                // The shift goes to Alririo_ScreenSplit together with the template, is saved to
                // the registry for the current model and driver, and is then applied to clone
                // monitors with 1 (Custom_up_2 passes 2).
                Alririo_ScreenSplit.alririo_set_Customize_shift_1(MNT_index, Customize_select_template, Customize_shift_value_1[MNT_index]);
                AlririoReadWriteRegistry.Alririo_Set_CustomizeValue1_to_Registry(Curr_Model, Curr_DriverID, Customize_shift_value_1[MNT_index]);
                Customize_Setting_for_CloneMonitor(MNT_index, 1);
                // Clearing the flag means a later click without any movement does not save again.
                has_been_moved = false;
                form_ShowPreview.Refresh();
            }

            // Runs whether or not anything moved, so the resize cursor never outlives the drag.
            System.Windows.Input.Mouse.OverrideCursor = null;
            act_control = null;

        }
        /// <summary>
        /// Ends a drag of the second divider in the same way, using Customize_shift_value_2 and the
        /// second setters. Shifts are only computed for templates 3 to 8 and 13; for any other
        /// template the value already in the slot is sent and saved unchanged.
        /// </summary>
        private void Custom_up_2(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (has_been_moved)
            {
                form_ShowPreview.Refresh();

                int MNT_index;

                MNT_index = comboBox_list_model.SelectedIndex;
                if (Customize_select_template == 3)
                {
                    curr_location_2.X = act_control_2.Location.X;
                    curr_location_2.Y = act_control_2.Location.Y;
                    // Template 3's second default line is at two thirds of the width, matching the
                    // one-third line used for the first divider.
                    Customize_shift_value_2[MNT_index] = curr_location_2.X - (2 * ShowPreview_Position_Width / 3);
                    act_control = null;
                }
                else if (Customize_select_template == 4)
                {
                    curr_location_2.X = act_control_2.Location.X;
                    curr_location_2.Y = act_control_2.Location.Y;
                    Customize_shift_value_2[MNT_index] = curr_location_2.X - (ShowPreview_Position_Width / 2);
                    act_control = null;
                }
                else if (Customize_select_template == 5)
                {
                    curr_location_2.X = act_control_2.Location.X;
                    curr_location_2.Y = act_control_2.Location.Y;
                    Customize_shift_value_2[MNT_index] = curr_location_2.X - (ShowPreview_Position_Width / 2);
                    act_control = null;
                }
                else if (Customize_select_template == 6)
                {
                    curr_location_2.X = act_control_2.Location.X;
                    curr_location_2.Y = act_control_2.Location.Y;
                    // Templates 6 to 8 measure the second divider vertically from half the height.
                    Customize_shift_value_2[MNT_index] = curr_location_2.Y - (ShowPreview_Position_Height / 2);
                    act_control = null;
                }
                else if (Customize_select_template == 7)
                {
                    curr_location_2.X = act_control_2.Location.X;
                    curr_location_2.Y = act_control_2.Location.Y;
                    Customize_shift_value_2[MNT_index] = curr_location_2.Y - (ShowPreview_Position_Height / 2);
                    act_control = null;
                }
                else if (Customize_select_template == 8)
                {
                    curr_location_2.X = act_control_2.Location.X;
                    curr_location_2.Y = act_control_2.Location.Y;
                    Customize_shift_value_2[MNT_index] = curr_location_2.Y - (ShowPreview_Position_Height / 2);

                }
                else if (Customize_select_template == 13)
                {
                    curr_location_2.X = act_control_2.Location.X;
                    curr_location_2.Y = act_control_2.Location.Y;
                    // Template 13's second default line is at 5/16 of the height. Example: height
                    // 800 puts it at 250, so Y 270 stores 20.
                    Customize_shift_value_2[MNT_index] = curr_location_2.Y - (5 * ShowPreview_Position_Height / 16);
                    act_control = null;

                }
                Alririo_ScreenSplit.alririo_set_Customize_shift_2(MNT_index, Customize_select_template, Customize_shift_value_2[MNT_index]);
                AlririoReadWriteRegistry.Alririo_Set_CustomizeValue2_to_Registry(Curr_Model, Curr_DriverID, Customize_shift_value_2[MNT_index]);

                Customize_Setting_for_CloneMonitor(MNT_index, 2);

                has_been_moved = false;
                form_ShowPreview.Refresh();
            }

            System.Windows.Input.Mouse.OverrideCursor = null;
            act_control_2 = null;
        }
        /// <summary>
        /// Highlights the divider under the cursor in red.
        /// </summary>
        private void Custom_hover(Object sender)
        {
            ((System.Windows.Forms.Control)sender).BackColor = HexColor("#ff0000");
        }
        /// <summary>
        /// Restores the divider's light grey and drops any cursor override.
        /// </summary>
        private void Custom_leave(Object sender)
        {
            ((System.Windows.Forms.Control)sender).BackColor = HexColor("#f1f1f1");
            System.Windows.Input.Mouse.OverrideCursor = null;
        }
        /// <summary>
        /// Sets up the preview labels for the selected model's partition. When the partition index
        /// is 0xe, the layout comes from Customize_Ref_template_index instead of the partition
        /// value itself.
        /// </summary>
        private void ShowPreview_Text_setting(Int32 MNT_index)
        {
            UInt32 ScreenSplit_Partition_Index;

            ScreenSplit_Partition_Index = ScreenSplit_Partition[MNT_index];
            ShowPreview_Text_Font_setting();
            if (ScreenSplit_Partition_Index == 0xe)
            {
                ShowPreview_Text_display_setting(System.Convert.ToUInt32(Customize_Ref_template_index[MNT_index]));
            }
            else
                ShowPreview_Text_display_setting(ScreenSplit_Partition_Index);
        }
        /// <summary>
        /// Rebuilds every hint_text label with fixed styling. It first finds the last manifest
        /// resource whose name contains the font file name (index 0 if none matches), copies its
        /// bytes into unmanaged memory and adds them to a PrivateFontCollection. The labels
        /// themselves are given Calibri.
        /// </summary>
        private void ShowPreview_Text_Font_setting()
        {
            Int32 Num = 0;
            System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            string[] resNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();

            for (int i = 0; i < resNames.Length; i++)
            {
                if (resNames[i].Contains("Predator-Regular.ttf"))
                {
                    Num = i;
                }
            }

            //load font resource
            Stream fontStream = myAssembly.GetManifestResourceStream(resNames[Num]);
            byte[] fontdata = new byte[fontStream.Length];
            // The stream length is cast to int, which bounds the resource size that can be read
            // into the buffer.
            fontStream.Read(fontdata, 0, (int)fontStream.Length);
            fontStream.Close();
            // Unmanaged memory is allocated here and released at the end of this method with
            // FreeCoTaskMem.
            IntPtr fontPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(fontdata.Length);    //記憶体配置
            System.Runtime.InteropServices.Marshal.Copy(fontdata, 0, fontPtr, fontdata.Length);        //複製到IntPtr Font上
            pfc.AddMemoryFont(fontPtr, fontdata.Length);    //加入記憶體字型

            for (int i = 0; i < hint_text.Length; i++)
            {
                // New Label objects replace whatever the array held, so any references to the
                // earlier labels no longer point into hint_text.
                hint_text[i] = new System.Windows.Forms.Label();
                hint_text[i].Font = new System.Drawing.Font("Calibri", (float)120);
                hint_text[i].ForeColor = System.Drawing.Color.White;
                // AutoSize is off so the widths and heights set by the move handlers stay exactly
                // as assigned.
                hint_text[i].AutoSize = false;
                hint_text[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                hint_text[i].Dock = System.Windows.Forms.DockStyle.None;
            }

            // Releases the unmanaged copy of the font bytes after the labels are built.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(fontPtr);
        }
    }
}
