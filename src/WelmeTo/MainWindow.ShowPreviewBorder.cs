/*
 * Draws, wires up and removes the divider lines that mark screen-partition templates on
 * form_ShowPreview, and also handles several main-window actions: Escape per display mode, the
 * EcoPro checkbox, EcoPro support queries, page navigation, background update checks and user
 * hotkeys. For a preview, ShowPreview_Border_mouse_event_setting sizes and places the four frame
 * strips and the chosen template's dividers and attaches their drag handlers.
 * ShowPreview_Border_display_setting then adds those same controls to the form, flags them in
 * bool_hint_border and records their locations. Close_Preview_Window removes every flagged control
 * and clears the flags. The two EcoPro checkbox handlers share Cur_Eco_Status: checking saves the
 * projector's current ECO value before forcing eco mode, and unchecking writes that value back.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using System.ComponentModel;
using System.Windows.Controls.Primitives;

using BelveZa.Alririo_Class;
using BelveZa;
using AutoUpgradeLib;


using System.Drawing;
using System.Drawing.Imaging;


namespace WelmeTo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    /// 
    public partial class MainWindow : System.Windows.Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Sizes and positions divider controls in the preview form's pixel space (System.Drawing
        /// points, origin at the top-left). Slots 0–3 are the outer frame: top, left, right and
        /// bottom strips, each ShowPreview_Border_PixelSize thick. Each template then uses its own
        /// slots of hint_border, so no two templates share a divider control. A Template_index
        /// outside 1–13 falls to default and configures only the frame.
        /// </summary>
        private void ShowPreview_Border_mouse_event_setting(uint Template_index)
        {
            hint_border[0].Width = ShowPreview_Position_Width;
            hint_border[0].Height = ShowPreview_Border_PixelSize;
            hint_border[0].Location = new System.Drawing.Point(0, 0);
            hint_border[1].Width = ShowPreview_Border_PixelSize;
            hint_border[1].Height = ShowPreview_Position_Height;
            hint_border[1].Location = new System.Drawing.Point(0, 0);
            hint_border[2].Width = ShowPreview_Border_PixelSize;
            hint_border[2].Height = ShowPreview_Position_Height;
            // The right strip is pulled in by its own thickness so it lies inside the form; with
            // width 1920 and thickness 4 it starts at x=1916 and covers columns 1916–1919.
            hint_border[2].Location = new System.Drawing.Point(ShowPreview_Position_Width - ShowPreview_Border_PixelSize, 0);
            hint_border[3].Width = ShowPreview_Position_Width;
            hint_border[3].Height = ShowPreview_Border_PixelSize;
            // The bottom strip is inset the same way, so with height 1080 and thickness 4 it
            // starts at y=1076.
            hint_border[3].Location = new System.Drawing.Point(0, ShowPreview_Position_Height - ShowPreview_Border_PixelSize);
            switch (Template_index)
            {
                case 1:
                    hint_border[4].Width = ShowPreview_Border_PixelSize;
                    hint_border[4].Height = ShowPreview_Position_Height;
                    // The split sits at the horizontal centre shifted by Is_Customize_value_1;
                    // with width 1920 and an offset of 30 it lands at x=990, and a negative offset
                    // moves it left of centre.
                    hint_border[4].Location = new System.Drawing.Point(ShowPreview_Position_Width / 2 + Is_Customize_value_1, 0);
                    hint_border[4].MouseDown += (sender, e) => Custom_mouseDown(sender, e);
                    // A vertical line is dragged sideways, so it gets Custom_move_Horizontal;
                    // horizontal lines such as slot 5 get Custom_move_Vertical instead. The shown
                    // cases keep this pairing throughout.
                    hint_border[4].MouseMove += (sender, e) => Custom_move_Horizontal(sender, e);
                    hint_border[4].MouseUp += (sender, e) => Custom_up(sender, e);//1 by 1 Pillarbox Left|Right Fixed
                    break;
                case 2:
                    hint_border[5].Width = ShowPreview_Position_Width;
                    hint_border[5].Height = ShowPreview_Border_PixelSize;
                    // Vertical counterpart of case 1: with height 1080 and offset -20 the
                    // horizontal split sits at y=520.
                    hint_border[5].Location = new System.Drawing.Point(0, ShowPreview_Position_Height / 2 + Is_Customize_value_1);
                    hint_border[5].MouseDown += (sender, e) => Custom_mouseDown(sender, e);
                    hint_border[5].MouseMove += (sender, e) => Custom_move_Vertical(sender, e);
                    hint_border[5].MouseUp += (sender, e) => Custom_up(sender, e);//16 by 9 TV Up|Down Fixed
                    break;
                case 3:
                    hint_border[6].Width = ShowPreview_Border_PixelSize;
                    hint_border[6].Height = ShowPreview_Position_Height;
                    // Two vertical dividers at one third and two thirds of the width, each with
                    // its own offset; width 1920 gives x=640 and x=1280 before offsets.
                    hint_border[6].Location = new System.Drawing.Point(ShowPreview_Position_Width / 3 + Is_Customize_value_1, 0);
                    hint_border[6].MouseDown += (sender, e) => Custom_mouseDown(sender, e);
                    hint_border[6].MouseMove += (sender, e) => Custom_move_Horizontal(sender, e);
                    hint_border[6].MouseUp += (sender, e) => Custom_up(sender, e);
                    hint_border[7].Width = ShowPreview_Border_PixelSize;
                    hint_border[7].Height = ShowPreview_Position_Height;
                    // Multiplying before dividing truncates only once: width 1001 gives 2002/3 =
                    // 667, whereas 1001/3*2 would give 666.
                    hint_border[7].Location = new System.Drawing.Point(ShowPreview_Position_Width * 2 / 3 + Is_Customize_value_2, 0);
                    hint_border[7].MouseDown += (sender, e) => Custom_mouseDown_2(sender, e);
                    hint_border[7].MouseMove += (sender, e) => Custom_move_Horizontal_2(sender, e);
                    hint_border[7].MouseUp += (sender, e) => Custom_up_2(sender, e);//3 by 1 Pillar Left|Mid|Right Fixed
                    break;
                case 4:
                    hint_border[8].Width = ShowPreview_Position_Width;
                    hint_border[8].Height = ShowPreview_Border_PixelSize;
                    hint_border[8].Location = new System.Drawing.Point(0, ShowPreview_Position_Height / 2 + Is_Customize_value_1);
                    hint_border[8].MouseDown += (sender, e) => Custom_mouseDown(sender, e);
                    hint_border[8].MouseMove += (sender, e) => Custom_move_Vertical(sender, e);
                    hint_border[8].MouseUp += (sender, e) => Custom_up(sender, e);
                    hint_border[9].Width = ShowPreview_Border_PixelSize;
                    // The lower vertical divider runs only from the horizontal split down to the
                    // bottom edge. With height 1080 and Is_Customize_value_1 = 20, it starts at
                    // y=560 and its height is 540-20 = 520, so it ends exactly at 1080.
                    hint_border[9].Height = ShowPreview_Position_Height / 2 - Is_Customize_value_1;
                    // Its y equals the horizontal divider's y from slot 8, so the two lines meet;
                    // its x follows Is_Customize_value_2 independently.
                    hint_border[9].Location = new System.Drawing.Point(ShowPreview_Position_Width / 2 + Is_Customize_value_2, ShowPreview_Position_Height / 2 + Is_Customize_value_1);
                    hint_border[9].MouseDown += (sender, e) => Custom_mouseDown_2(sender, e);
                    hint_border[9].MouseMove += (sender, e) => Custom_move_Horizontal_2(sender, e);
                    hint_border[9].MouseUp += (sender, e) => Custom_up_2(sender, e);//2 by 2 Left|Right Fixed
                    break;
                case 5:
                    // This template's horizontal divider is addressed through MCCS_DETECT_COUNT,
                    // not a literal slot number. ShowPreview_Border_display_setting uses the same
                    // index for this case, so the two methods must stay in step.
                    hint_border[MCCS_DETECT_COUNT].Width = ShowPreview_Position_Width;
                    hint_border[MCCS_DETECT_COUNT].Height = ShowPreview_Border_PixelSize;
                    hint_border[MCCS_DETECT_COUNT].Location = new System.Drawing.Point(0, ShowPreview_Position_Height / 2 + Is_Customize_value_1);
                    hint_border[MCCS_DETECT_COUNT].MouseDown += (sender, e) => Custom_mouseDown(sender, e);
                    hint_border[MCCS_DETECT_COUNT].MouseMove += (sender, e) => Custom_move_Vertical(sender, e);
                    hint_border[MCCS_DETECT_COUNT].MouseUp += (sender, e) => Custom_up(sender, e);
                    hint_border[11].Width = ShowPreview_Border_PixelSize;
                    // Mirror of case 4: the vertical divider runs from the top down to the
                    // horizontal split. With height 1080 and offset 20 that is 540+20 = 560,
                    // ending where slot MCCS_DETECT_COUNT sits.
                    hint_border[11].Height = ShowPreview_Position_Height / 2 + Is_Customize_value_1;
                    hint_border[11].Location = new System.Drawing.Point(ShowPreview_Position_Width / 2 + Is_Customize_value_2, 0);
                    hint_border[11].MouseDown += (sender, e) => Custom_mouseDown_2(sender, e);
                    hint_border[11].MouseMove += (sender, e) => Custom_move_Horizontal_2(sender, e);
                    hint_border[11].MouseUp += (sender, e) => Custom_up_2(sender, e);//2 by 2 Up|Down Fixed
                    break;
                case 6:
                    hint_border[12].Width = ShowPreview_Border_PixelSize;
                    hint_border[12].Height = ShowPreview_Position_Height;
                    hint_border[12].Location = new System.Drawing.Point(ShowPreview_Position_Width / 2 + Is_Customize_value_1, 0);
                    hint_border[12].MouseDown += (sender, e) => Custom_mouseDown(sender, e);
                    hint_border[12].MouseMove += (sender, e) => Custom_move_Horizontal(sender, e);
                    hint_border[12].MouseUp += (sender, e) => Custom_up(sender, e);
                    // The horizontal divider covers only the right half, starting at the vertical
                    // divider and reaching the right edge. With width 1920 and
                    // Is_Customize_value_1 = 40 it starts at x=1000 with width 920, so it ends at
                    // 1920.
                    hint_border[13].Width = ShowPreview_Position_Width / 2 - Is_Customize_value_1;
                    hint_border[13].Height = ShowPreview_Border_PixelSize;
                    // Its y uses Is_Customize_value_2 and it drags vertically through the *_2
                    // handlers, while its x start follows the vertical divider's offset.
                    hint_border[13].Location = new System.Drawing.Point(ShowPreview_Position_Width / 2 + Is_Customize_value_1, ShowPreview_Position_Height / 2 + Is_Customize_value_2);
                    hint_border[13].MouseDown += (sender, e) => Custom_mouseDown_2(sender, e);
                    hint_border[13].MouseMove += (sender, e) => Custom_move_Vertical_2(sender, e);
                    hint_border[13].MouseUp += (sender, e) => Custom_up_2(sender, e);//2 by 2 Left|Right Fixed
                    break;
                case 7:
                    hint_border[14].Width = ShowPreview_Border_PixelSize;
                    hint_border[14].Height = ShowPreview_Position_Height;
                    hint_border[14].Location = new System.Drawing.Point(ShowPreview_Position_Width / 2 + Is_Customize_value_1, 0);
                    hint_border[14].MouseDown += (sender, e) => Custom_mouseDown(sender, e);
                    hint_border[14].MouseMove += (sender, e) => Custom_move_Horizontal(sender, e);
                    hint_border[14].MouseUp += (sender, e) => Custom_up(sender, e);
                    // Mirror of case 6: the horizontal divider covers the left half, from x=0 to
                    // the vertical divider. With width 1920 and offset 40 its width is 1000,
                    // ending at x=1000.
                    hint_border[15].Width = ShowPreview_Position_Width / 2 + Is_Customize_value_1;
                    hint_border[15].Height = ShowPreview_Border_PixelSize;
                    hint_border[15].Location = new System.Drawing.Point(0, ShowPreview_Position_Height / 2 + Is_Customize_value_2);
                    hint_border[15].MouseDown += (sender, e) => Custom_mouseDown_2(sender, e);
                    hint_border[15].MouseMove += (sender, e) => Custom_move_Vertical_2(sender, e);
                    hint_border[15].MouseUp += (sender, e) => Custom_up_2(sender, e);//2 by 2 Left|Right Fixed
                    break;
                case 8:
                    hint_border[16].Width = ShowPreview_Border_PixelSize;
                    hint_border[16].Height = ShowPreview_Position_Height;
                    hint_border[16].Location = new System.Drawing.Point(ShowPreview_Position_Width / 2 + Is_Customize_value_1, 0);
                    hint_border[16].MouseDown += (sender, e) => Custom_mouseDown(sender, e);
                    hint_border[16].MouseMove += (sender, e) => Custom_move_Horizontal(sender, e);
                    hint_border[16].MouseUp += (sender, e) => Custom_up(sender, e);
                    // Unlike cases 6 and 7, the horizontal divider spans the full width and
                    // crosses the vertical one, giving four regions.
                    hint_border[17].Width = ShowPreview_Position_Width;
                    hint_border[17].Height = ShowPreview_Border_PixelSize;
                    hint_border[17].Location = new System.Drawing.Point(0, ShowPreview_Position_Height / 2 + Is_Customize_value_2);
                    hint_border[17].MouseDown += (sender, e) => Custom_mouseDown_2(sender, e);
                    hint_border[17].MouseMove += (sender, e) => Custom_move_Vertical_2(sender, e);
                    hint_border[17].MouseUp += (sender, e) => Custom_up_2(sender, e);//2 by 2 Left|Right Fixed
                    break;
                case 9:
                    hint_border[18].Width = ShowPreview_Border_PixelSize;
                    hint_border[18].Height = ShowPreview_Position_Height;
                    // A single draggable vertical divider at two thirds of the width; case 10
                    // below is the same at one third.
                    hint_border[18].Location = new System.Drawing.Point(ShowPreview_Position_Width * 2 / 3 + Is_Customize_value_1, 0);
                    hint_border[18].MouseDown += (sender, e) => Custom_mouseDown(sender, e);
                    hint_border[18].MouseMove += (sender, e) => Custom_move_Horizontal(sender, e);
                    hint_border[18].MouseUp += (sender, e) => Custom_up(sender, e);// 2.3 by 1 Left-Mid+|Right--|Up-|Down--
                    break;
                case 10:
                    hint_border[19].Width = ShowPreview_Border_PixelSize;
                    hint_border[19].Height = ShowPreview_Position_Height;
                    hint_border[19].Location = new System.Drawing.Point(ShowPreview_Position_Width / 3 + Is_Customize_value_1, 0);
                    hint_border[19].MouseDown += (sender, e) => Custom_mouseDown(sender, e);
                    hint_border[19].MouseMove += (sender, e) => Custom_move_Horizontal(sender, e);
                    hint_border[19].MouseUp += (sender, e) => Custom_up(sender, e);// 2.3 by 1 Left--|Right--|Up+-|Down-
                    break;
                case 11:
                    hint_border[20].Width = ShowPreview_Border_PixelSize;
                    hint_border[20].Height = ShowPreview_Position_Height;
                    // Cases 11 and 12 attach no mouse handlers and add no Is_Customize offset, so
                    // these dividers are drawn at a fixed position. The x position is the fraction
                    // Max_PJT_Support_Display_mode/21 of the width.
                    hint_border[20].Location = new System.Drawing.Point(ShowPreview_Position_Width * Max_PJT_Support_Display_mode / 21, 0);
                    break;
                case 12:
                    hint_border[21].Width = ShowPreview_Border_PixelSize;
                    hint_border[21].Height = ShowPreview_Position_Height;
                    hint_border[21].Location = new System.Drawing.Point(ShowPreview_Position_Width * Max_PJT_Support_Display_mode / 21 , 0);
                    // The horizontal divider starts at the vertical divider's x and is 5/21 of the
                    // width long, at half height, so it sits only to the right of that vertical
                    // line.
                    hint_border[22].Width = ShowPreview_Position_Width * 5 / 21;
                    hint_border[22].Height = ShowPreview_Border_PixelSize;
                    hint_border[22].Location = new System.Drawing.Point(ShowPreview_Position_Width * Max_PJT_Support_Display_mode / 21, ShowPreview_Position_Height/2);
                    break;
                case 13:
                    hint_border[23].Width = ShowPreview_Border_PixelSize;
                    hint_border[23].Height = ShowPreview_Position_Height;
                    // Same layout as case 12, but both dividers can be dragged, each shifted by
                    // its own offset.
                    hint_border[23].Location = new System.Drawing.Point(ShowPreview_Position_Width * Max_PJT_Support_Display_mode / 21 + Is_Customize_value_1, 0);
                    hint_border[23].MouseDown += (sender, e) => Custom_mouseDown(sender, e);
                    hint_border[23].MouseMove += (sender, e) => Custom_move_Horizontal(sender, e);
                    hint_border[23].MouseUp += (sender, e) => Custom_up(sender, e);
                    // The width shrinks by Is_Customize_value_1 as its start moves right by the
                    // same amount. Its right end therefore stays at
                    // Width*Max_PJT_Support_Display_mode/21 + Width*5/21 wherever the vertical
                    // divider is dragged.
                    hint_border[24].Width = ShowPreview_Position_Width * 5 / 21 - Is_Customize_value_1;
                    hint_border[24].Height = ShowPreview_Border_PixelSize;
                    hint_border[24].Location = new System.Drawing.Point(ShowPreview_Position_Width * Max_PJT_Support_Display_mode / 21 + Is_Customize_value_1, ShowPreview_Position_Height * 5 / Max_PJT_Support_Display_mode + Is_Customize_value_2);
                    hint_border[24].MouseDown += (sender, e) => Custom_mouseDown_2(sender, e);
                    hint_border[24].MouseMove += (sender, e) => Custom_move_Vertical_2(sender, e);
                    hint_border[24].MouseUp += (sender, e) => Custom_up_2(sender, e);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Shows the controls that ShowPreview_Border_mouse_event_setting configured for the same
        /// Template_index. The frame strips 0–3 are added but not flagged, which is why
        /// Close_Preview_Window removes them explicitly. Template dividers are flagged in
        /// bool_hint_border so the close loop knows what to remove.
        /// </summary>
        private void ShowPreview_Border_display_setting(uint Template_index)
        {
            form_ShowPreview.Controls.Add(hint_border[0]);
            form_ShowPreview.Controls.Add(hint_border[1]);
            form_ShowPreview.Controls.Add(hint_border[2]);
            form_ShowPreview.Controls.Add(hint_border[3]);
            switch (Template_index)
            {
                case 1:
                    form_ShowPreview.Controls.Add(hint_border[4]);
                    bool_hint_border[4] = true;
                    // ShowPreview_record_border_location_1 always receives the slot driven by the
                    // Custom_* handlers and ShowPreview_record_border_location_2 the slot driven
                    // by the *_2 handlers. This keeps the recorded positions tied to the offset
                    // each handler set controls.
                    ShowPreview_record_border_location_1(4);
                    break;
                case 2:
                    form_ShowPreview.Controls.Add(hint_border[5]);
                    bool_hint_border[5] = true;
                    ShowPreview_record_border_location_1(5);
                    break;
                case 3:
                    form_ShowPreview.Controls.Add(hint_border[6]);
                    form_ShowPreview.Controls.Add(hint_border[7]);
                    bool_hint_border[6] = true;
                    bool_hint_border[7] = true;
                    ShowPreview_record_border_location_1(6);
                    ShowPreview_record_border_location_2(7);
                    break;
                case 4:
                    form_ShowPreview.Controls.Add(hint_border[8]);
                    form_ShowPreview.Controls.Add(hint_border[9]);
                    bool_hint_border[8] = true;
                    bool_hint_border[9] = true;
                    ShowPreview_record_border_location_1(8);
                    ShowPreview_record_border_location_2(9);
                    break;
                case 5:
                    form_ShowPreview.Controls.Add(hint_border[MCCS_DETECT_COUNT]);
                    form_ShowPreview.Controls.Add(hint_border[11]);
                    bool_hint_border[MCCS_DETECT_COUNT] = true;
                    bool_hint_border[11] = true;
                    ShowPreview_record_border_location_1(MCCS_DETECT_COUNT);
                    ShowPreview_record_border_location_2(11);
                    break;
                case 6:
                    form_ShowPreview.Controls.Add(hint_border[12]);
                    form_ShowPreview.Controls.Add(hint_border[13]);
                    bool_hint_border[12] = true;
                    bool_hint_border[13] = true;
                    ShowPreview_record_border_location_1(12);
                    ShowPreview_record_border_location_2(13);
                    break;
                case 7:
                    form_ShowPreview.Controls.Add(hint_border[14]);
                    form_ShowPreview.Controls.Add(hint_border[15]);
                    bool_hint_border[14] = true;
                    bool_hint_border[15] = true;
                    ShowPreview_record_border_location_1(14);
                    ShowPreview_record_border_location_2(15);
                    break;
                case 8:
                    form_ShowPreview.Controls.Add(hint_border[16]);
                    form_ShowPreview.Controls.Add(hint_border[17]);
                    bool_hint_border[16] = true;
                    bool_hint_border[17] = true;
                    ShowPreview_record_border_location_1(16);
                    ShowPreview_record_border_location_2(17);
                    break;
                case 9:
                    form_ShowPreview.Controls.Add(hint_border[18]);
                    bool_hint_border[18] = true;
                    ShowPreview_record_border_location_1(18);
                    break;
                case 10:
                    form_ShowPreview.Controls.Add(hint_border[19]);
                    bool_hint_border[19] = true;
                    ShowPreview_record_border_location_1(19);
                    break;
                // Cases 11 and 12 are flagged for removal but record no location, which matches
                // their lack of drag handlers.
                case 11:
                    form_ShowPreview.Controls.Add(hint_border[20]);
                    bool_hint_border[20] = true;
                    break;
                case 12:
                    form_ShowPreview.Controls.Add(hint_border[21]);
                    form_ShowPreview.Controls.Add(hint_border[22]);
                    bool_hint_border[21] = true;
                    bool_hint_border[22] = true;
                    break;
                case 13:
                    form_ShowPreview.Controls.Add(hint_border[23]);
                    form_ShowPreview.Controls.Add(hint_border[24]);
                    bool_hint_border[23] = true;
                    bool_hint_border[24] = true;
                    ShowPreview_record_border_location_1(23);
                    ShowPreview_record_border_location_2(24);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Undoes a preview. It removes flagged hint texts and dividers and clears their flags, so
        /// the next preview starts with all flags false. It then removes the unflagged frame strips
        /// and hint_message, hides the form and re-enables the preview button.
        /// </summary>
        private void Close_Preview_Window()
        {
            // Both loops use the control array's Length to index the matching bool array, so each
            // flag array must be at least as long as its control array.
            for (int i = 0; i < hint_text.Length; i++)
            {
                if (bool_hint_text[i])
                {
                    form_ShowPreview.Controls.Remove(hint_text[i]);
                    bool_hint_text[i] = false;
                }
            }
            for (int i = 0; i < hint_border.Length; i++)
            {
                if (bool_hint_border[i])
                {
                    form_ShowPreview.Controls.Remove(hint_border[i]);
                    bool_hint_border[i] = false;
                }
            }
            form_ShowPreview.Controls.Remove(hint_border[0]);
            form_ShowPreview.Controls.Remove(hint_border[1]);
            form_ShowPreview.Controls.Remove(hint_border[2]);
            form_ShowPreview.Controls.Remove(hint_border[3]);
            form_ShowPreview.Controls.Remove(hint_message);
            form_ShowPreview.KeyUp -= form_ShowPreview_KeyDown;//prohibit form's  KeyDown (Esc to Close)
            // Hide is only called when the form is still showing.
            if (form_ShowPreview.Visible)
            {
                form_ShowPreview.Hide();
            }
            // If a divider was dragged during this preview, the partition combo box is set to item
            // 14. The flag is then cleared so a later close without dragging leaves the selection
            // alone.
            if (border_is_moving)
            {
                comboBox_ScreenPartitionSetting.SelectedIndex = 14;
                border_is_moving = false;
            }
            button_ShowPreview.IsEnabled = true;
        }

        /// <summary>
        /// On Escape, checks current_display_mode_VCPCode against the four Game1/Game2/Game3/User
        /// modes. For the matching mode it collapses that mode's expander and sets its button to
        /// the "_press" brush resource. Any other key, or any other display mode, does nothing.
        /// </summary>
        private void BelveZa_KeyDown(object sender, KeyEventArgs e)
        {//Only available in main window 2017/10/3
            if ((e.Key == Key.Escape))
            {
                if (current_display_mode_VCPCode == (uint)AlririoMCCS_DisplayWidget_API.Display_Mode.Display_Mode_Game1)
                {
                    hide_game1_expender();
                    // SetResourceReference keeps a dynamic resource link, so the button picks up a
                    // changed "Game1_press" resource without being set again.
                    button_mode1.SetResourceReference(Button.BackgroundProperty, "Game1_press");
                }
                else if (current_display_mode_VCPCode == (uint)AlririoMCCS_DisplayWidget_API.Display_Mode.Display_Mode_Game2)
                {
                    hide_game2_expender();
                    button_mode2.SetResourceReference(Button.BackgroundProperty, "Game2_press");
                }
                else if (current_display_mode_VCPCode == (uint)AlririoMCCS_DisplayWidget_API.Display_Mode.Display_Mode_Game3)
                {
                    hide_game3_expender();
                    button_mode3.SetResourceReference(Button.BackgroundProperty, "Game3_press");
                }
                else if (current_display_mode_VCPCode == (uint)AlririoMCCS_DisplayWidget_API.Display_Mode.Display_Mode_User)
                {
                    hide_user_expender();
                    button_mode4.SetResourceReference(Button.BackgroundProperty, "User_press");
                }
            }
        }
        /// <summary>
        /// Before switching the projector to eco mode, reads its current ECO value into
        /// Cur_Eco_Status so the uncheck handler can restore it. A failed read stores -1 as a
        /// marker. MCCS_status is a shared field and is overwritten here.
        /// </summary>
        private void checkBox_EcoPro_Checked(object sender, RoutedEventArgs e)
        {
            MCCS_status = AlririoMCCS_Projector_API.Projector_GET_ECO(ref MCCS_Cur, ref MCCS_Max);
            if (MCCS_status)
            {
                Cur_Eco_Status = (int)MCCS_Cur;
            }
            else
            {
                Cur_Eco_Status = -1;
            }
            // The eco mode is applied whether or not the read succeeded. VisualModes_Grid and
            // AppSync_Grid are then disabled and dimmed to 30% opacity while EcoPro is on.
            AlririoMCCS_Projector_API.Projector_Set_ECO((uint)AlririoMCCS_DisplayWidget_API.EcoPro_Mode.EcoPro_Eco_Mode);
            VisualModes_Grid.IsEnabled = false;
            VisualModes_Grid.Opacity = 0.3;
            AppSync_Grid.IsEnabled = false;
            AppSync_Grid.Opacity = 0.3;
        }
        /// <summary>
        /// Restores the ECO value saved by the check handler. When that read had failed (-1), it
        /// sets EcoPro_Brightness instead, then re-enables the two grids at full opacity.
        /// </summary>
        private void uncheckBox_EcoPro_Checked(object sender, RoutedEventArgs e)
        {
            if (Cur_Eco_Status != -1)
            {
                AlririoMCCS_Projector_API.Projector_Set_ECO((uint)Cur_Eco_Status);
            }
            else
            {
                AlririoMCCS_Projector_API.Projector_Set_ECO((uint)AlririoMCCS_DisplayWidget_API.EcoPro_Mode.EcoPro_Brightness);
            }
            VisualModes_Grid.IsEnabled = true;
            VisualModes_Grid.Opacity = 1;
            AppSync_Grid.IsEnabled = true;
            AppSync_Grid.Opacity = 1;
        }
        private const int Max_EcoPro_Mode = 2;
        /// <summary>
        /// Returns true only when the projector query succeeds and bit 0 of the returned mask is
        /// set. Bit 1 is decoded into EcoPro_Support but does not affect the result. A failed query
        /// leaves every entry 0, so the method returns false. The query also writes MCCS_Max, and
        /// MCCS_status ends up holding this method's result.
        /// </summary>
        public bool Alririo_Query_PJT_Support_EcoPro()
        {
            int[] EcoPro_Support = new int[Max_EcoPro_Mode];
            for (int i = 0; i < Max_EcoPro_Mode; i++)
            {
                EcoPro_Support[i] = 0;
            }
            uint SuppEcoPro_mask = 0;

            MCCS_status = AlririoMCCS_Projector_API.Projector_Query_Support_EcoPro(ref SuppEcoPro_mask, ref MCCS_Max);
            if (MCCS_status)
            {
                // SuppEcoPro_mask is a bitmask of supported EcoPro modes; bit n set means
                // mode n is supported.
                int Bit_index = 0;
                int bit_value = 0;
                // Only the lowest Max_EcoPro_Mode bits are examined; higher bits in the mask are
                // ignored.
                for (Bit_index = 0; Bit_index < Max_EcoPro_Mode; Bit_index++)
                {
                    EcoPro_Support[Bit_index] = 0;
                    bit_value = (int)Math.Pow(2, Bit_index);
                    // Example with mask 2 (binary 10): for n=0, 2 % 2 / 1 = 0, so it is
                    // unsupported. For n=1, 2 % 4 / 2 = 1, so it is supported. The method then
                    // returns false because bit 0 is clear. Mask 3 sets both entries and returns
                    // true.
                    if ((SuppEcoPro_mask % (bit_value * 2) / bit_value) == 1)//((SuppEcoPro_mask/2^n)-((SuppEcoPro_mask/2^(n+1)))*2==1)
                    {
                        EcoPro_Support[Bit_index] = 1;
                    }
                }
            }
            if (EcoPro_Support[0] == 1)
            {
                MCCS_status = true;
            }
            else
            {
                MCCS_status = false;
            }
            return MCCS_status;
        }

        /// <summary>
        /// Shows the calibration test page in frame_main_page with the navigation bar hidden, then
        /// records which calibration button is pressed. If both flags are set, the later check wins
        /// and Calibration_Mode_Test becomes 2. If neither is set, the field keeps its previous
        /// value.
        /// </summary>
        private void Button_Calibration_Test_Click(object sender, RoutedEventArgs e)
        {
            frame_main_page.NavigationService.Navigate(new Uri("Page\\Calibration_Mode_Test.xaml", UriKind.Relative));
            frame_main_page.Visibility = Visibility.Visible;
            frame_main_page.NavigationUIVisibility = NavigationUIVisibility.Hidden;

            if (Calibration1IsPressed)
            {
                Calibration_Mode_Test = 1;
            }
            if (Calibration2IsPressed)
            {
                Calibration_Mode_Test = 2;
            }
        }

        /// <summary>
        /// Starts a background update check against a remote version manifest, with this window as
        /// owner of any update form. It then subscribes ShowQueryResult to the server-state result
        /// and RebackMainPage to the update form closing.
        /// </summary>
        private void Background_Version_Detect()
        {
            AutoUpdater.SetbackgroundUpdate = true;
            AutoUpdater.SetFormOwner(this);
            AutoUpdater.Start("https://downloads.vendor.example/supportfiles/files/support/sourcefile/MonitorWidget_version.xml");
            AutoUpdater.ServerStateChanged += ShowQueryResult;
            AutoUpdater.UpdateFormCloseChanged += RebackMainPage;
        }
        /// <summary>
        /// Runs through Dispatcher.Invoke so the grid is changed on the window's UI thread whatever
        /// thread raises the event. When a newer version is reported, the main page is dimmed and
        /// disabled; otherwise nothing changes.
        /// </summary>
        public void ShowQueryResult(object sender, System.EventArgs e)
        {
            this.Dispatcher.Invoke((Action)(() =>
            {
                if (AutoUpdater.IsWithNewversion())
                {
                    MainPage_Grid.Opacity = 0.3;
                    MainPage_Grid.IsEnabled = false;
                }
            }));
        }
        /// <summary>
        /// Counterpart of ShowQueryResult: re-enables MainPage_Grid and restores full opacity once
        /// the update form closes, again through the window's Dispatcher.
        /// </summary>
        public void RebackMainPage(object sender, System.EventArgs e)
        {
            this.Dispatcher.Invoke((Action)(() =>
            {
                MainPage_Grid.Opacity = 1;
                MainPage_Grid.IsEnabled = true;
            }));
        }
        private void Button_FaceID_Click(object sender, RoutedEventArgs e)
        {

            // Same navigation pattern as the calibration button: load the page, make the frame
            // visible and hide the navigation bar.
            frame_main_page.NavigationService.Navigate(new Uri("Page\\FaceID.xaml", UriKind.Relative));
            frame_main_page.Visibility = Visibility.Visible;
            frame_main_page.NavigationUIVisibility = NavigationUIVisibility.Hidden;
        }


        /// <summary>
        /// Stores a user hotkey in the Alririo_KB_Hotkey tables at slot keyboardHotkeyType, which
        /// must be a valid index for both arrays. Modifer 1, 2 and 3 map to Control, Shift and Alt.
        /// Any other value leaves that slot's existing modifier untouched, while the key is still
        /// replaced.
        /// </summary>
        private void Add_User_Hotkey(int keyboardHotkeyType, int modifer, string keycode)
        {
            // Convert.ToChar(string) accepts exactly one character and throws on a null, empty or
            // longer string.
            char k1 = System.Convert.ToChar(keycode);
            if (modifer == 1)
            {
                Alririo_KB_Hotkey.KeyboardHotkey_Modifer[keyboardHotkeyType] = System.Windows.Forms.Keys.Control;
            }
            else if (modifer == 2)
            {
                Alririo_KB_Hotkey.KeyboardHotkey_Modifer[keyboardHotkeyType] = System.Windows.Forms.Keys.Shift;
            }
            else if (modifer == 3)
            {
                Alririo_KB_Hotkey.KeyboardHotkey_Modifer[keyboardHotkeyType] = System.Windows.Forms.Keys.Alt;
            }
            // The cast uses the character code as the key value: 'A' (65) becomes Keys.A and '7'
            // (55) becomes Keys.D7. A lowercase 'a' (97) becomes Keys.NumPad1, so letters only map
            // to their own key in upper case.
            Alririo_KB_Hotkey.KeyboardHotkey_User[keyboardHotkeyType] = (System.Windows.Forms.Keys)k1;
        }
    }
}
