/*
 * Lays out numbered hint labels on a preview form for each split-screen template, checks over MCCS
 * whether the selected display is a projector, and handles the projector display-mode buttons.
 * ShowPreview_Text_display_setting cuts the preview area into up to four hint_text regions from
 * the preview width and height plus two divider offsets, adds them to form_ShowPreview and flags
 * them in bool_hint_text. detect_device_is_Alririo_PJT starts MCCS for the device picked in the
 * combo box, retries the projector query with a waiting window and pauses, and caches the answer
 * in curr_Device_if_PJT. Each mode button handler switches App Sync off with a balloon tip if it
 * was on, updates the button UI, sends one fixed display-mode code and records that code in
 * current_display_mode_VCPCode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Speech.Synthesis;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using BelveZa;
using BelveZa.Alririo_Class;
using BelveZa.Page;
using Brush = System.Windows.Media.Brush;
using Brushes = System.Windows.Media.Brushes;
using Button = System.Windows.Controls.Button;
using ColorConverter = System.Windows.Media.ColorConverter;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using System.Windows.Forms;
using Label = System.Windows.Controls.Label;

namespace WelmeTo
{
	/// <summary>
	/// MainWindow.xaml 的互動邏輯
	/// </summary>
	public partial class MainWindow : System.Windows.Window, INotifyPropertyChanged
	{
        /// <summary>
        /// Fills the preview with numbered regions for template Template_index (0 to 13); any other
        /// index sets the label texts but adds nothing. Is_Customize_value_1 and
        /// Is_Customize_value_2 are signed pixel offsets that move the dividers between regions.
        /// All sizes use integer division, so with an odd width or height the regions can sum to a
        /// pixel less than the preview. The flags in bool_hint_text are only set to true here.
        /// </summary>
        private void ShowPreview_Text_display_setting(uint Template_index)
        {
            // Texts are set before the switch, so every label carries its number even when the
            // chosen template leaves it off the form.
            hint_text[0].Text = "1";
            hint_text[1].Text = "2";
            hint_text[2].Text = "3";
            hint_text[3].Text = "4";
            switch (Template_index)
            {
                //right view-1
                case 0:
                    // Template 0: a single region covering the whole preview.
                    hint_text[0].Height = ShowPreview_Position_Height;
                    hint_text[0].Width = ShowPreview_Position_Width;
                    hint_text[0].Location = new Point(0, 0);
                    form_ShowPreview.Controls.Add(hint_text[0]);
                    bool_hint_text[0] = true;
                    break;

                //right view-2-1
                case 1:
                    hint_text[0].Height = ShowPreview_Position_Height;
                    // Template 1: two columns with the divider at half width plus
                    // Is_Customize_value_1. With width 800 and offset 40, label 0 is 440 wide at
                    // x=0 and label 1 is 360 wide at x=440, together 800; a negative offset moves
                    // the divider left.
                    hint_text[0].Width = ShowPreview_Position_Width / 2 + Is_Customize_value_1;
                    hint_text[0].Location = new Point(0, 0);
                    hint_text[1].Height = ShowPreview_Position_Height;
                    hint_text[1].Width = ShowPreview_Position_Width / 2 - Is_Customize_value_1;
                    hint_text[1].Location = new Point(ShowPreview_Position_Width / 2 + Is_Customize_value_1, 0);
                    form_ShowPreview.Controls.Add(hint_text[0]);
                    form_ShowPreview.Controls.Add(hint_text[1]);
                    bool_hint_text[0] = true;
                    bool_hint_text[1] = true;
                    break;

                //right view-2-2
                case 2:
                    // Template 2: the same split turned sideways, two full-width rows with the
                    // divider at half height plus Is_Customize_value_1.
                    hint_text[0].Height = ShowPreview_Position_Height / 2 + Is_Customize_value_1;
                    hint_text[0].Width = ShowPreview_Position_Width;
                    hint_text[0].Location = new Point(0, 0);
                    hint_text[1].Height = ShowPreview_Position_Height / 2 - Is_Customize_value_1;
                    hint_text[1].Width = ShowPreview_Position_Width;
                    hint_text[1].Location = new Point(0, ShowPreview_Position_Height / 2 + Is_Customize_value_1);
                    form_ShowPreview.Controls.Add(hint_text[0]);
                    form_ShowPreview.Controls.Add(hint_text[1]);
                    bool_hint_text[0] = true;
                    bool_hint_text[1] = true;
                    break;

                //right view-3
                case 3:
                    hint_text[0].Height = ShowPreview_Position_Height;
                    // Template 3: three columns, value 1 moves the first divider and value 2 the
                    // second. With width 900, value 1 = 30 and value 2 = -20: label 0 is 330 wide
                    // at x=0, label 1 is 300-30-20=250 at x=330, label 2 is 300+20=320 at x=580,
                    // so each label starts where the one before it ends.
                    hint_text[0].Width = ShowPreview_Position_Width / 3 + Is_Customize_value_1;
                    hint_text[0].Location = new Point(0, 0);
                    hint_text[1].Height = ShowPreview_Position_Height;
                    hint_text[1].Width = ShowPreview_Position_Width / 3 - Is_Customize_value_1 + Is_Customize_value_2;
                    hint_text[1].Location = new Point(ShowPreview_Position_Width / 3 + Is_Customize_value_1, 0);
                    hint_text[2].Height = ShowPreview_Position_Height;
                    hint_text[2].Width = ShowPreview_Position_Width / 3 - Is_Customize_value_2;
                    hint_text[2].Location = new Point(ShowPreview_Position_Width / 3 * 2 + Is_Customize_value_2, 0);
                    form_ShowPreview.Controls.Add(hint_text[0]);
                    form_ShowPreview.Controls.Add(hint_text[1]);
                    form_ShowPreview.Controls.Add(hint_text[2]);
                    bool_hint_text[0] = true;
                    bool_hint_text[1] = true;
                    bool_hint_text[2] = true;
                    break;

                //right view-4
                case 4:
                    // Template 4: a full-width top row above a bottom row split in two; value 1
                    // moves the horizontal divider and value 2 the vertical divider of the bottom
                    // row only.
                    hint_text[0].Height = ShowPreview_Position_Height / 2 + Is_Customize_value_1;
                    hint_text[0].Width = ShowPreview_Position_Width;
                    hint_text[0].Location = new Point(0, 0);
                    hint_text[1].Height = ShowPreview_Position_Height / 2 - Is_Customize_value_1;
                    hint_text[1].Width = ShowPreview_Position_Width / 2 + Is_Customize_value_2;
                    hint_text[1].Location = new Point(0, ShowPreview_Position_Height / 2 + Is_Customize_value_1);
                    hint_text[2].Height = ShowPreview_Position_Height / 2 - Is_Customize_value_1;
                    hint_text[2].Width = ShowPreview_Position_Width / 2 - Is_Customize_value_2;
                    hint_text[2].Location = new Point(ShowPreview_Position_Width / 2 + Is_Customize_value_2, ShowPreview_Position_Height / 2 + Is_Customize_value_1);
                    form_ShowPreview.Controls.Add(hint_text[0]);
                    form_ShowPreview.Controls.Add(hint_text[1]);
                    form_ShowPreview.Controls.Add(hint_text[2]);
                    bool_hint_text[0] = true;
                    bool_hint_text[1] = true;
                    bool_hint_text[2] = true;
                    break;

                //right view-5
                case 5:
                    // Template 5: the reverse of template 4, a top row split in two by value 2
                    // over a full-width bottom row; value 1 still moves the horizontal divider.
                    hint_text[0].Height = ShowPreview_Position_Height / 2 + Is_Customize_value_1;
                    hint_text[0].Width = ShowPreview_Position_Width / 2 + Is_Customize_value_2;
                    hint_text[0].Location = new Point(0, 0);
                    hint_text[1].Height = ShowPreview_Position_Height / 2 + Is_Customize_value_1;
                    hint_text[1].Width = ShowPreview_Position_Width / 2 - Is_Customize_value_2;
                    hint_text[1].Location = new Point(ShowPreview_Position_Width / 2 + Is_Customize_value_2, 0);
                    hint_text[2].Height = ShowPreview_Position_Height / 2 - Is_Customize_value_1;
                    hint_text[2].Width = ShowPreview_Position_Width;
                    hint_text[2].Location = new Point(0, ShowPreview_Position_Height / 2 + Is_Customize_value_1);
                    form_ShowPreview.Controls.Add(hint_text[0]);
                    form_ShowPreview.Controls.Add(hint_text[1]);
                    form_ShowPreview.Controls.Add(hint_text[2]);
                    bool_hint_text[0] = true;
                    bool_hint_text[1] = true;
                    bool_hint_text[2] = true;
                    break;

                //right view-6
                case 6:
                    // Template 6: a full-height left column and a right column split into top and
                    // bottom; value 1 moves the vertical divider and value 2 the horizontal
                    // divider inside the right column.
                    hint_text[0].Height = ShowPreview_Position_Height;
                    hint_text[0].Width = ShowPreview_Position_Width / 2 + Is_Customize_value_1;
                    hint_text[0].Location = new Point(0, 0);
                    hint_text[1].Height = ShowPreview_Position_Height / 2 + Is_Customize_value_2;
                    hint_text[1].Width = ShowPreview_Position_Width / 2 - Is_Customize_value_1;
                    hint_text[1].Location = new Point(ShowPreview_Position_Width / 2 + Is_Customize_value_1, 0);
                    hint_text[2].Height = ShowPreview_Position_Height / 2 - Is_Customize_value_2;
                    hint_text[2].Width = ShowPreview_Position_Width / 2 - Is_Customize_value_1;
                    hint_text[2].Location = new Point(ShowPreview_Position_Width / 2 + Is_Customize_value_1, ShowPreview_Position_Height / 2 + Is_Customize_value_2);
                    form_ShowPreview.Controls.Add(hint_text[0]);
                    form_ShowPreview.Controls.Add(hint_text[1]);
                    form_ShowPreview.Controls.Add(hint_text[2]);
                    bool_hint_text[0] = true;
                    bool_hint_text[1] = true;
                    bool_hint_text[2] = true;
                    break;

                //right view-7
                case 7:
                    // Template 7: the mirror of template 6, a left column split by value 2 and a
                    // full-height right column, with value 1 moving the vertical divider.
                    hint_text[0].Height = ShowPreview_Position_Height / 2 + Is_Customize_value_2;
                    hint_text[0].Width = ShowPreview_Position_Width / 2 + Is_Customize_value_1;
                    hint_text[0].Location = new Point(0, 0);
                    hint_text[1].Height = ShowPreview_Position_Height / 2 - Is_Customize_value_2;
                    hint_text[1].Width = ShowPreview_Position_Width / 2 + Is_Customize_value_1;
                    hint_text[1].Location = new Point(0, ShowPreview_Position_Height / 2 + Is_Customize_value_2);
                    hint_text[2].Height = ShowPreview_Position_Height;
                    hint_text[2].Width = ShowPreview_Position_Width / 2 - Is_Customize_value_1;
                    hint_text[2].Location = new Point(ShowPreview_Position_Width / 2 + Is_Customize_value_1, 0);
                    form_ShowPreview.Controls.Add(hint_text[0]);
                    form_ShowPreview.Controls.Add(hint_text[1]);
                    form_ShowPreview.Controls.Add(hint_text[2]);
                    bool_hint_text[0] = true;
                    bool_hint_text[1] = true;
                    bool_hint_text[2] = true;
                    break;

                //right view-8
                case 8:
                    // Template 8: a 2x2 grid and the only case that uses all four labels; value 1
                    // moves the shared vertical divider and value 2 the shared horizontal divider,
                    // so all four regions meet at (W/2+v1, H/2+v2).
                    hint_text[0].Height = ShowPreview_Position_Height / 2 + Is_Customize_value_2;
                    hint_text[0].Width = ShowPreview_Position_Width / 2 + Is_Customize_value_1;
                    hint_text[0].Location = new Point(0, 0);
                    hint_text[1].Height = ShowPreview_Position_Height / 2 + Is_Customize_value_2;
                    hint_text[1].Width = ShowPreview_Position_Width / 2 - Is_Customize_value_1;
                    hint_text[1].Location = new Point(ShowPreview_Position_Width / 2 + Is_Customize_value_1, 0);
                    hint_text[2].Height = ShowPreview_Position_Height / 2 - Is_Customize_value_2;
                    hint_text[2].Width = ShowPreview_Position_Width / 2 + Is_Customize_value_1;
                    hint_text[2].Location = new Point(0, ShowPreview_Position_Height / 2 + Is_Customize_value_2);
                    hint_text[3].Height = ShowPreview_Position_Height / 2 - Is_Customize_value_2;
                    hint_text[3].Width = ShowPreview_Position_Width / 2 - Is_Customize_value_1;
                    hint_text[3].Location = new Point(ShowPreview_Position_Width / 2 + Is_Customize_value_1, ShowPreview_Position_Height / 2 + Is_Customize_value_2);
                    form_ShowPreview.Controls.Add(hint_text[0]);
                    form_ShowPreview.Controls.Add(hint_text[1]);
                    form_ShowPreview.Controls.Add(hint_text[2]);
                    form_ShowPreview.Controls.Add(hint_text[3]);
                    bool_hint_text[0] = true;
                    bool_hint_text[1] = true;
                    bool_hint_text[2] = true;
                    bool_hint_text[3] = true;
                    break;

                //right view-9
                case 9:
                    hint_text[0].Height = ShowPreview_Position_Height;
                    // Template 9: a two-thirds left column and a one-third right column. With
                    // width 900 and value 1 = 0, label 0 is 600 wide and label 1 is 300 wide at
                    // x=600.
                    hint_text[0].Width = ShowPreview_Position_Width / 3 * 2 + Is_Customize_value_1;
                    hint_text[0].Location = new Point(0, 0);
                    hint_text[1].Height = ShowPreview_Position_Height;
                    hint_text[1].Width = ShowPreview_Position_Width / 3 - Is_Customize_value_1;
                    hint_text[1].Location = new Point(ShowPreview_Position_Width / 3 * 2 + Is_Customize_value_1, 0);
                    form_ShowPreview.Controls.Add(hint_text[0]);
                    form_ShowPreview.Controls.Add(hint_text[1]);
                    bool_hint_text[0] = true;
                    bool_hint_text[1] = true;
                    break;

                //right view-10
                case 10:
                    hint_text[0].Height = ShowPreview_Position_Height;
                    // Template 10: the reverse of template 9, a one-third left column and a
                    // two-thirds right column, with value 1 moving the divider.
                    hint_text[0].Width = ShowPreview_Position_Width / 3 + Is_Customize_value_1;
                    hint_text[0].Location = new Point(0, 0);
                    hint_text[1].Height = ShowPreview_Position_Height;
                    hint_text[1].Width = ShowPreview_Position_Width / 3 * 2 - Is_Customize_value_1;
                    hint_text[1].Location = new Point(ShowPreview_Position_Width / 3 + Is_Customize_value_1, 0);
                    form_ShowPreview.Controls.Add(hint_text[0]);
                    form_ShowPreview.Controls.Add(hint_text[1]);
                    bool_hint_text[0] = true;
                    bool_hint_text[1] = true;
                    break;

                //right view-11
                case 11:
                    hint_text[0].Height = ShowPreview_Position_Height;
                    // Template 11: columns in twenty-firsts with no custom offsets; the left width
                    // scales with Max_PJT_Support_Display_mode and the right is fixed at 5/21.
                    // With width 2100, label 0 is 100 times Max_PJT_Support_Display_mode wide and
                    // label 1 is 500 wide, starting where label 0 ends.
                    hint_text[0].Width = ShowPreview_Position_Width * Max_PJT_Support_Display_mode / 21;
                    hint_text[0].Location = new Point(0, 0);
                    hint_text[1].Height = ShowPreview_Position_Height;
                    hint_text[1].Width = ShowPreview_Position_Width * 5 / 21;
                    hint_text[1].Location = new Point(ShowPreview_Position_Width * Max_PJT_Support_Display_mode / 21, 0);
                    form_ShowPreview.Controls.Add(hint_text[0]);
                    form_ShowPreview.Controls.Add(hint_text[1]);
                    bool_hint_text[0] = true;
                    bool_hint_text[1] = true;
                    break;

                //right view-12
                case 12:
                    hint_text[0].Height = ShowPreview_Position_Height;
                    hint_text[0].Width = ShowPreview_Position_Width * Max_PJT_Support_Display_mode / 21;
                    hint_text[0].Location = new Point(0, 0);
                    // Template 12: the left column as in template 11 and a right column split
                    // evenly in two. With height 600 both right labels are 300 high, the second at
                    // y=300; with height 601 both are still 300, leaving the last row uncovered.
                    hint_text[1].Height = ShowPreview_Position_Height / 2;
                    hint_text[1].Width = ShowPreview_Position_Width * 5 / 21;
                    hint_text[1].Location = new Point(ShowPreview_Position_Width * Max_PJT_Support_Display_mode / 21, 0);
                    hint_text[2].Height = ShowPreview_Position_Height / 2;
                    hint_text[2].Width = ShowPreview_Position_Width * 5 / 21;
                    hint_text[2].Location = new Point(ShowPreview_Position_Width * Max_PJT_Support_Display_mode/ 21, ShowPreview_Position_Height / 2);
                    form_ShowPreview.Controls.Add(hint_text[0]);
                    form_ShowPreview.Controls.Add(hint_text[1]);
                    form_ShowPreview.Controls.Add(hint_text[2]);
                    bool_hint_text[0] = true;
                    bool_hint_text[1] = true;
                    bool_hint_text[2] = true;
                    break;

                //right view-13
                case 13:
                    hint_text[0].Height = ShowPreview_Position_Height;
                    // Template 13: template 12 made adjustable; value 1 moves the vertical divider
                    // between the left column and the right stack.
                    hint_text[0].Width = ShowPreview_Position_Width * Max_PJT_Support_Display_mode / 21 + Is_Customize_value_1;
                    hint_text[0].Location = new Point(0, 0);


                    // The right stack is split by height in parts of Max_PJT_Support_Display_mode,
                    // 5 parts over 11, with value 2 moving the divider. Label 2 starts at y =
                    // H*5/M + v2, where label 1 ends, and reaches y = H*5/M + H*11/M, each term
                    // rounded down on its own.
                    hint_text[1].Height = ShowPreview_Position_Height * 5 / Max_PJT_Support_Display_mode+ Is_Customize_value_2;
                    hint_text[1].Width = ShowPreview_Position_Width * 5 / 21- Is_Customize_value_1;
                    hint_text[1].Location = new Point(ShowPreview_Position_Width * Max_PJT_Support_Display_mode/ 21 + Is_Customize_value_1, 0);
                    hint_text[2].Height = ShowPreview_Position_Height * 11 / Max_PJT_Support_Display_mode- Is_Customize_value_2;
                    hint_text[2].Width = ShowPreview_Position_Width * 5 / 21- Is_Customize_value_1;
                    hint_text[2].Location = new Point(ShowPreview_Position_Width * Max_PJT_Support_Display_mode/ 21 +Is_Customize_value_1, ShowPreview_Position_Height*5 / Max_PJT_Support_Display_mode + Is_Customize_value_2);
                    form_ShowPreview.Controls.Add(hint_text[0]);
                    form_ShowPreview.Controls.Add(hint_text[1]);
                    form_ShowPreview.Controls.Add(hint_text[2]);
                    bool_hint_text[0] = true;
                    bool_hint_text[1] = true;
                    bool_hint_text[2] = true;
                    break;

            }
        }

        /// <summary>
        /// Returns whether the device picked in comboBox_list_model answers the projector query
        /// with the projector VCP code. Also leaves the result in curr_Device_if_PJT, the last call
        /// result in MCCS_status and the value the query writes through ref MCCS_Max. It runs on
        /// the UI thread and blocks while it retries.
        /// </summary>
        private bool detect_device_is_Alririo_PJT()
        {
            int selected_idx = comboBox_list_model.SelectedIndex;
            // Opens MCCS for the selected index and device, passing the clone-mode state; if this
            // fails, the method returns false without querying.
            MCCS_status = AlririoMCCS_Projector_API.init_MCCS(selected_idx, Curr_DeviceName, curr_Device_IsCloneMode, curr_Device_Clone_index);
            int DetectTimes = 0;
            // Cleared first, so a failed open or query reports false and not the result cached for
            // an earlier device.
            curr_Device_if_PJT = false;

            if (MCCS_status == true)
            {
                UInt32 _VCPCode = 0;
                // The first query runs before the loop; if it succeeds, the loop and the waiting
                // window are skipped.
                MCCS_status = AlririoMCCS_Projector_API.Projector_Query_Is_Projector_model(ref _VCPCode, ref MCCS_Max);
				// A new waiting window is made on each call, whether or not it is shown, and is
				// closed at the end in both outcomes.
				window_wating_message = new WaitingMCCS();
				// Retries at most MCCS_DETECT_COUNT more times after the first query, pausing
				// MCCS_DETECT_DELAYTIME ms after each. With a count of 5 and a delay of 200, a
				// device that never answers holds the UI for about one second plus the time of six
				// queries.
				while (!MCCS_status && DetectTimes < MCCS_DETECT_COUNT)
                {
                    MCCS_status = AlririoMCCS_Projector_API.Projector_Query_Is_Projector_model(ref _VCPCode, ref MCCS_Max);
                    // The dim-and-show step runs only while the waiting window reports not loaded,
                    // and it disables the visual-mode and App Sync grids while detection runs.
                    if ((window_wating_message.IsLoaded == false))
                    {
                        VisualModes_Grid.IsEnabled = false;
                        VisualModes_Grid.Opacity = 0.3;
                        AppSync_Grid.IsEnabled = false;
                        AppSync_Grid.Opacity = 0.3;
                        window_wating_message.Show();
                        // Lets the wait window and the dimmed grids paint before this thread sleeps.
                        Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() => { }));
                    }
                    // Sleeps on the calling thread; nothing is repainted during the pause beyond
                    // what the render flush above let through.
                    Thread.Sleep(MCCS_DETECT_DELAYTIME);
                    DetectTimes++;
                }
                // Only a successful query decides the answer; when every retry fails,
                // curr_Device_if_PJT stays false from the reset above.
                if (MCCS_status == true)
                {
                    // The device counts as a projector only when the returned code equals the spec
                    // value; any other answer is treated as another display type.
                    if (_VCPCode == AlririoProjector_VCPCode_spec.query_return_value_is_AlririoPJT)
                    {
                        curr_Device_if_PJT = true;
                    }
                    else
                    {
                        curr_Device_if_PJT = false;
                    }
                }
                window_wating_message.Close();
            }
            return curr_Device_if_PJT;
        }

        /// <summary>
        /// Every mode handler below follows the same order: turn App Sync off and report it, update
        /// the button look, send the mode code, then record that code. The code is recorded even
        /// when Projector_Set_DisplayMode fails, and that failure shows only in MCCS_status. Codes
        /// sent: standard 0, Rec709 1, movie 2, GameDark 3, GameBright 4, football 5, user1 6,
        /// user2 7, user3 8, DarkCinema 9, game 10, sports 11, silent 12, user 13, bright 14,
        /// presentation 15, sRGB 16, EcoPro 17.
        /// </summary>
        private void button_mode1_PJT_bright_Click(object sender, RoutedEventArgs e)
        {
            // Choosing a mode by hand switches App Sync off; the tray balloon is shown only when
            // it was on, so an unchanged toggle gives no notice.
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                // The balloon text joins the App Sync menu header and the on/off label content,
                // read after unchecking; a null header or content adds no text for that part.
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_bright_button_UI();
            // Bright mode sends code 14 after the button look is updated.
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(14);
            current_display_mode_VCPCode = 14;
        }

        /// <summary>
        /// Presentation mode sends code 15.
        /// </summary>
        private void button_mode1_PJT_presentation_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_presentation_button_UI();
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(15);
            current_display_mode_VCPCode = 15;
        }
        /// <summary>
        /// Standard mode sends code 0.
        /// </summary>
        private void button_mode1_PJT_standard_Click(object sender, RoutedEventArgs e)
        {

            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_standard_button_UI();
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(0);
            current_display_mode_VCPCode = 0;
        }

        /// <summary>
        /// Rec709 mode sends code 1.
        /// </summary>
        private void button_mode1_PJT_Rec709_Click(object sender, RoutedEventArgs e)
        {

            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_rec709_button_UI();
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(1);
            current_display_mode_VCPCode = 1;
        }
        /// <summary>
        /// Movie mode sends code 2.
        /// </summary>
        private void button_mode1_PJT_movie_Click(object sender, RoutedEventArgs e)
        {

            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_movie_button_UI();
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(2);
            current_display_mode_VCPCode = 2;
        }

        /// <summary>
        /// DarkCinema mode sends code 9, out of order with the nearby game codes 3 and 4.
        /// </summary>
        private void button_mode1_PJT_DarkCinema_Click(object sender, RoutedEventArgs e)
        {

            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_DarkCinema_button_UI();
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(9);
            current_display_mode_VCPCode = 9;
        }
        /// <summary>
        /// GameDark mode sends code 3.
        /// </summary>
        private void button_mode1_PJT_GameDark_Click(object sender, RoutedEventArgs e)
        {

            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_GameDark_button_UI();
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(3);
            current_display_mode_VCPCode = 3;
        }
        /// <summary>
        /// GameBright mode sends code 4.
        /// </summary>
        private void button_mode1_PJT_GameBright_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_GameBright_button_UI();
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(4);
            current_display_mode_VCPCode = 4;
        }
        /// <summary>
        /// Game mode sends code 10, not the 3 or 4 used by the two game variants.
        /// </summary>
        private void button_mode1_PJT_game_Click(object sender, RoutedEventArgs e)
        {

            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_game_button_UI();
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(10);
            current_display_mode_VCPCode = 10;
        }
        /// <summary>
        /// Sports mode sends code 11.
        /// </summary>
        private void button_mode1_PJT_sports_Click(object sender, RoutedEventArgs e)
        {

            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_sports_button_UI();
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(11);
            current_display_mode_VCPCode = 11;
        }

        /// <summary>
        /// Football mode sends code 5.
        /// </summary>
        private void button_mode1_PJT_football_Click(object sender, RoutedEventArgs e)
        {

            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_football_button_UI();
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(5);
            current_display_mode_VCPCode = 5;
        }

        /// <summary>
        /// User1 mode sends code 6 and is one of only three handlers that also sets a color
        /// profile.
        /// </summary>
        private void button_mode1_PJT_user1_Click(object sender, RoutedEventArgs e)
        {

            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_user1_button_UI();
            // The color profile is chosen before the mode code is sent; the plain user mode at
            // code 13 skips this step.
            set_support_ColorProfile("user1");
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(6);
            current_display_mode_VCPCode = 6;
        }

        /// <summary>
        /// User2 mode sends code 7 and sets the "user2" color profile first.
        /// </summary>
        private void button_mode1_PJT_user2_Click(object sender, RoutedEventArgs e)
        {

            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_user2_button_UI();
            set_support_ColorProfile("user2");
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(7);
            current_display_mode_VCPCode = 7;
        }
        /// <summary>
        /// User3 mode sends code 8 and sets the "user3" color profile first.
        /// </summary>
        private void button_mode1_PJT_user3_Click(object sender, RoutedEventArgs e)
        {

            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_user3_button_UI();
            set_support_ColorProfile("user3");
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(8);
            current_display_mode_VCPCode = 8;
        }
        /// <summary>
        /// The plain user mode sends code 13 and, unlike the three numbered user modes, leaves the
        /// color profile unchanged.
        /// </summary>
        private void button_mode1_PJT_user_Click(object sender, RoutedEventArgs e)
        {

            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_user_button_UI();
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(13);
            current_display_mode_VCPCode = 13;
        }
        /// <summary>
        /// Silent mode sends code 12.
        /// </summary>
        private void button_mode1_PJT_silent_Click(object sender, RoutedEventArgs e)
        {

            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_silent_button_UI();
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(12);
            current_display_mode_VCPCode = 12;
        }

        /// <summary>
        /// sRGB mode sends code 16.
        /// </summary>
        private void button_mode1_PJT_sRGB_Click(object sender, RoutedEventArgs e)
        {

            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_sRGB_button_UI();
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(16);
            current_display_mode_VCPCode = 16;
        }

        /// <summary>
        /// EcoPro mode sends code 17, the highest code these handlers use.
        /// </summary>
        private void button_mode1_PJT_EcoPro_Click(object sender, RoutedEventArgs e)
        {
            if (Toggle_AppSync.IsChecked == true)
            {
                Toggle_AppSync.IsChecked = false;
                AlririoNotifyIcon.BalloonTipText = Gameview_sync.Header?.ToString() + ": " + label_AppSync_OnOff.Content?.ToString();
                AlririoNotifyIcon.ShowBalloonTip(500);
            }

            set_PJT_EcoPro_button_UI();
            MCCS_status = AlririoMCCS_Projector_API.Projector_Set_DisplayMode(17);
            current_display_mode_VCPCode = 17;
        }
    }
}
