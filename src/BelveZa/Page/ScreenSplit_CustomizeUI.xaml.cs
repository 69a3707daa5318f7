/*
 * Lets the user type a rectangle for two custom split templates and act on it. Each slot's x, y,
 * width and height text boxes are read into four shared fields. Show Preview sizes one reused
 * translucent, borderless, topmost WinForms form and places it over that rectangle. Add Split
 * sends the same rectangle, the slot number and the main window's selected display and template
 * indices to Alririo_ScreenSplit.alririo_set_CustomizeTemplate. Because the fields are shared,
 * every button must call its get_template_N_info first, or it acts on the last slot read. The
 * preview form is only hidden, never disposed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using BelveZa.Alririo_Class;


namespace BelveZa.Page
{
    public partial class ScreenSplit_CustomizeUI : System.Windows.Controls.Page
    {
        //焦點視窗
        WelmeTo.MainWindow Form = System.Windows.Application.Current.Windows[0] as WelmeTo.MainWindow;
        //顯示preview model x,y,width,height
        Int32 ShowPreview_Position_X;
        Int32 ShowPreview_Position_Y;
        Int32 ShowPreview_Position_Width;
        Int32 ShowPreview_Position_Height;

        //預覽用的半透明視窗
        System.Windows.Forms.Form form_ShowPreview = new System.Windows.Forms.Form();
        public ScreenSplit_CustomizeUI()
        {
            InitializeComponent();
        }

        //點擊關閉視窗
        private void button_Close_AddApp_Click(object sender, RoutedEventArgs e)
        {
            // Hidden first so the topmost preview does not stay over the desktop after this page
            // is left.
            form_ShowPreview.Hide();
            NavigationService.GoBack();
            Form.frame_main_page.Visibility = System.Windows.Visibility.Hidden;//隱藏主頁框架
        }

        /// <summary>
        /// Puts template 1 into the same disabled, dimmed state that the Unchecked handler sets.
        /// </summary>
        private void First_inital_UI()
        {
            Tepmlate_1.IsEnabled = false;
            Tepmlate_1.Opacity = 0.3;
        }

        private void Toggle_CustomizeTemplate_1_Checked(object sender, RoutedEventArgs e)
        {
            Tepmlate_1.IsEnabled = true;
            Tepmlate_1.Opacity = 1;
        }

        private void Toggle_CustomizeTemplate_1_Unchecked(object sender, RoutedEventArgs e)
        {
            Tepmlate_1.IsEnabled = false;
            Tepmlate_1.Opacity = 0.3;
        }

        /// <summary>
        /// Accepts "RRGGBB" or "AARRGGBB", with or without '#'. For six characters alpha stays 255.
        /// For eight, the first pair is alpha and start moves to 2. For example, "#80FF0000" gives
        /// a=128, r=255, g=0, b=0. Input shorter than six characters makes Substring throw. A
        /// non-hex pair makes byte.Parse throw a FormatException.
        /// </summary>
        public System.Drawing.Color HexColor(string hex)
        {
            hex = hex.Replace("#", "");
            byte a = 255;
            byte r = 255;
            byte g = 255;
            byte b = 255;

            int start = 0;

            //handle ARGB strings (8 characters long)
            if (hex.Length == 8)
            {
                a = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                start = 2;
            }

            //convert RGB characters to bytes
            r = byte.Parse(hex.Substring(start, 2), System.Globalization.NumberStyles.HexNumber);
            g = byte.Parse(hex.Substring(start + 2, 2), System.Globalization.NumberStyles.HexNumber);
            b = byte.Parse(hex.Substring(start + 4, 2), System.Globalization.NumberStyles.HexNumber);

            return System.Drawing.Color.FromArgb(a, r, g, b);
        }

        //點擊ShowPreview
        private void button_ShowPreview_1_Click(object sender, RoutedEventArgs e)
        {
            // Width and Height are set before Show. Location is set after it because the form
            // keeps its default StartPosition, under which Windows chooses the first position.
            get_template_1_info();
            set_ShowPreview_Form_UI();
            form_ShowPreview.Width = ShowPreview_Position_Width;
            form_ShowPreview.Height = ShowPreview_Position_Height;
            form_ShowPreview.Show();
            // WinForms Location is in screen coordinates. For example, x=100 and y=50 put the
            // preview's top-left corner 100 pixels right of and 50 pixels below the primary
            // screen's origin.
            form_ShowPreview.Location = new System.Drawing.Point(ShowPreview_Position_X, ShowPreview_Position_Y);
        }

        //點擊ShowPreview
        private void button_ShowPreview_2_Click(object sender, RoutedEventArgs e)
        {
            get_template_2_info();
            set_ShowPreview_Form_UI();
            form_ShowPreview.Width = ShowPreview_Position_Width;
            form_ShowPreview.Height = ShowPreview_Position_Height;
            form_ShowPreview.Show();
            form_ShowPreview.Location = new System.Drawing.Point(ShowPreview_Position_X, ShowPreview_Position_Y);
        }

        //點擊Add Split
        private void button_AddSplit_1_Click(object sender, RoutedEventArgs e)
        {
            get_template_1_info();
            // Both indices are read from the main window. Either one is -1 when nothing is
            // selected there, and it is passed on as is.
            int index_displayindex = Form.comboBox_list_model.SelectedIndex;
            int index_template = Form.comboBox_ScreenPartitionSetting.SelectedIndex;
            // The literal 1 tells the service which custom slot this rectangle fills. The slot 2
            // handler passes 2.
            Alririo_ScreenSplit.alririo_set_CustomizeTemplate(index_displayindex, index_template, 1, ShowPreview_Position_X, ShowPreview_Position_Y, ShowPreview_Position_Width, ShowPreview_Position_Height);
        }

        //點擊Add Split
        private void button_AddSplit_2_Click(object sender, RoutedEventArgs e)
        {
            get_template_2_info();
            int index_displayindex = Form.comboBox_list_model.SelectedIndex;
            int index_template = Form.comboBox_ScreenPartitionSetting.SelectedIndex;
            Alririo_ScreenSplit.alririo_set_CustomizeTemplate(index_displayindex, index_template, 2, ShowPreview_Position_X, ShowPreview_Position_Y, ShowPreview_Position_Width, ShowPreview_Position_Height);
        }


        private void set_ShowPreview_Form_UI()
        {
            //Preview Form UI
            form_ShowPreview.Opacity = 0.4;
            // HexColor gives full alpha here, so the see-through look comes only from Opacity 0.4.
            form_ShowPreview.BackColor = HexColor("#000000");
            // The form has no border and no taskbar entry, so the Hide Preview button or closing
            // this page removes it. It is kept on top so it covers other windows.
            form_ShowPreview.TopMost = true;
            form_ShowPreview.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            form_ShowPreview.ShowInTaskbar = false; //Taskbar 不出現Window Form
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            // Only hides the form, so the next Show Preview reuses the same instance.
            form_ShowPreview.Hide();
        }

        private void get_template_1_info()
        {
            // Convert.ToInt32 throws a FormatException on empty or non-numeric text and an
            // OverflowException on values outside Int32. If a later box fails, the earlier fields
            // already hold this slot's values.
            ShowPreview_Position_X = Convert.ToInt32(textBox_x_1.Text);
            ShowPreview_Position_Y = Convert.ToInt32(textBox_y_1.Text);
            ShowPreview_Position_Width = Convert.ToInt32(textBox_Width_1.Text);
            ShowPreview_Position_Height = Convert.ToInt32(textBox_Height_1.Text);
        }

        private void get_template_2_info()
        {
            ShowPreview_Position_X = Convert.ToInt32(textBox_x_2.Text);
            ShowPreview_Position_Y = Convert.ToInt32(textBox_y_2.Text);
            ShowPreview_Position_Width = Convert.ToInt32(textBox_Width_2.Text);
            ShowPreview_Position_Height = Convert.ToInt32(textBox_Height_2.Text);
        }
    }
}
