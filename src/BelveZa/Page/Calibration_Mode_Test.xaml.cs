/*
 * Shows a monitor-calibration test page that reads the display's colour space, brightness, gamma
 * and red, green and blue gains through AlririoMCCS_API and writes any change the user makes back
 * to the monitor. The constructor calls Get_Current_Setting, which loads each value into its
 * control while the six IsQueryMode flags are still true, then clears the flags. Each control
 * handler writes to the monitor only once its flag is false, so filling the controls during load
 * sends nothing back. The shared MCCS_* fields are scratch buffers that each GET call overwrites.
 */
using BelveZa.Alririo_Class;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Threading;
using WelmeTo;
using static BelveZa.Alririo_Class.AlririoMCCS_API;

namespace BelveZa.Page
{
    /// <summary>
    /// Interaction logic for Calibration_Mode_Test.xaml
    /// </summary>
    public partial class Calibration_Mode_Test : System.Windows.Controls.Page
    {
        /// <summary>
        /// Holds the first application window cast with "as", so it is null when that window is not
        /// a MainWindow.
        /// </summary>
        private MainWindow Form = System.Windows.Application.Current.Windows[0] as MainWindow;
        /// <summary>
        /// Starts true so that setting controls during load does not echo values back to the
        /// monitor; Get_Current_Setting clears it.
        /// </summary>
        private bool IsQueryMode_Color_Space = true;
        private bool IsQueryMode_Brightness = true;
        private bool IsQueryMode_Gamma = true;
        private bool IsQueryMode_Rgain = true;
        private bool IsQueryMode_Ggain = true;
        private bool IsQueryMode_Bgain = true;

        /// <summary>
        /// Holds the result of the most recent SET call; the gamma handler does not update it.
        /// </summary>
        private bool Apply_Calibration_Status;
        /// <summary>
        /// Passed by ref to every GET call, so each call replaces the previous reading.
        /// </summary>
        private uint MCCS_Min_Val;
        private uint MCCS_Max_Val;
        private uint MCCS_Cur_Val;

        public Calibration_Mode_Test()
        {
            InitializeComponent();

            // Values other than 1 or 2 leave the label as declared in XAML.
            if (Form.Calibration_Mode_Test == 1)
                Label_Calibration_Mode.Content = "Calibration 1";
            else if (Form.Calibration_Mode_Test == 2)
                Label_Calibration_Mode.Content = "Calibration 2";
            Get_Current_Setting();
        }

        private void Get_Current_Setting()
        {
            // Seven 300 ms pauses in this method hold the caller for about 2.1 seconds, spacing
            // the successive monitor queries.
            System.Threading.Thread.Sleep(300);
            AlririoMCCS_API.Monitor_GET_ColorSpace(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            // A reading of 0 to 6 selects the matching index; any other value leaves the combo box
            // selection unchanged.
            if (MCCS_Cur_Val == 0)
                comboBox_alririo_test_ColorSpace1.SelectedIndex = 0;
            else if (MCCS_Cur_Val == 1)
                comboBox_alririo_test_ColorSpace1.SelectedIndex = 1;
            else if (MCCS_Cur_Val == 2)
                comboBox_alririo_test_ColorSpace1.SelectedIndex = 2;
            else if (MCCS_Cur_Val == 3)
                comboBox_alririo_test_ColorSpace1.SelectedIndex = 3;
            else if (MCCS_Cur_Val == 4)
                comboBox_alririo_test_ColorSpace1.SelectedIndex = 4;
            else if (MCCS_Cur_Val == 5)
                comboBox_alririo_test_ColorSpace1.SelectedIndex = 5;
            else if (MCCS_Cur_Val == 6)
                comboBox_alririo_test_ColorSpace1.SelectedIndex = 6;

            System.Threading.Thread.Sleep(300);
            AlririoMCCS_API.Monitor_GET_Brightness(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);
            // The slider coerces the reading into its Minimum to Maximum range, and the label
            // shows that coerced value rather than the raw reading.
            slider_brightness.Value = MCCS_Cur_Val;
            label_Brightness_value.Content = (uint)slider_brightness.Value;

            System.Threading.Thread.Sleep(300);
            AlririoMCCS_API.Monitor_GET_Gamma(ref MCCS_Cur_Val, ref MCCS_Max_Val);
            // Readings 0 to 4 check radioButton_gamma18 through radioButton_gamma26 in order; any
            // other value checks no button here.
            if (MCCS_Cur_Val == 0)
                radioButton_gamma18.IsChecked = true;
            else if (MCCS_Cur_Val == 1)
                radioButton_gamma20.IsChecked = true;
            else if (MCCS_Cur_Val == 2)
                radioButton_gamma22.IsChecked = true;
            else if (MCCS_Cur_Val == 3)
                radioButton_gamma24.IsChecked = true;
            else if (MCCS_Cur_Val == 4)
                radioButton_gamma26.IsChecked = true;

            System.Threading.Thread.Sleep(300);
            AlririoMCCS_API.Monitor_GET_Rgain(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);
            slider_Rgain.Value = MCCS_Cur_Val;
            label_Rgain_value.Content = (uint)slider_Rgain.Value;

            System.Threading.Thread.Sleep(300);
            AlririoMCCS_API.Monitor_GET_Ggain(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);
            slider_Ggain.Value = MCCS_Cur_Val;
            label_Ggain_value.Content = (uint)slider_Ggain.Value;

            System.Threading.Thread.Sleep(300);
            AlririoMCCS_API.Monitor_GET_Bgain(ref MCCS_Min_Val, ref MCCS_Cur_Val, ref MCCS_Max_Val);
            slider_Bgain.Value = MCCS_Cur_Val;
            label_Bgain_value.Content = (uint)slider_Bgain.Value;

            System.Threading.Thread.Sleep(300);

            // Cleared only after every control is filled, so from here on user changes reach the
            // monitor.
            IsQueryMode_Color_Space = false;
            IsQueryMode_Brightness = false;
            IsQueryMode_Gamma = false;
            IsQueryMode_Rgain = false;
            IsQueryMode_Ggain = false;
            IsQueryMode_Bgain = false;
        }

        private void comboBox_alririo_test_ColorSpace_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (IsQueryMode_Color_Space == false)
            {
                int selectitem = 0;
                // SelectedIndex 0 to 6 is sent unchanged; -1 or anything above 6 leaves selectitem
                // at 0, so 0 is sent.
                if (comboBox_alririo_test_ColorSpace1.SelectedIndex == 0) selectitem = 0;
                else if (comboBox_alririo_test_ColorSpace1.SelectedIndex == 1) selectitem = 1;
                else if (comboBox_alririo_test_ColorSpace1.SelectedIndex == 2) selectitem = 2;
                else if (comboBox_alririo_test_ColorSpace1.SelectedIndex == 3) selectitem = 3;
                else if (comboBox_alririo_test_ColorSpace1.SelectedIndex == 4) selectitem = 4;
                else if (comboBox_alririo_test_ColorSpace1.SelectedIndex == 5) selectitem = 5;
                else if (comboBox_alririo_test_ColorSpace1.SelectedIndex == 6) selectitem = 6;
                Apply_Calibration_Status = AlririoMCCS_API.Monitor_Set_ColorSpace((uint)selectitem);
            }
        }

        private void Slider_brightness_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (IsQueryMode_Brightness == false)
            {
                label_Brightness_value.Content = (uint)slider_brightness.Value;
                // The cast truncates the slider value, so 37.8 is sent as 37.
                Apply_Calibration_Status = AlririoMCCS_API.Monitor_SET_Brightness((uint)slider_brightness.Value);
            }
        }

        private void ChangeGamma_Calibration(object sender, RoutedEventArgs e)
        {
            if (IsQueryMode_Gamma == false)
            {
                // The first checked button wins, so exactly one gamma index from 0 to 4 is sent.
                if (radioButton_gamma18.IsChecked.Value)
                    AlririoMCCS_API.Monitor_Set_Gamma(0);
                else if (radioButton_gamma20.IsChecked.Value)
                    AlririoMCCS_API.Monitor_Set_Gamma(1);
                else if (radioButton_gamma22.IsChecked.Value)
                    AlririoMCCS_API.Monitor_Set_Gamma(2);
                else if (radioButton_gamma24.IsChecked.Value)
                    AlririoMCCS_API.Monitor_Set_Gamma(3);
                else if (radioButton_gamma26.IsChecked.Value)
                    AlririoMCCS_API.Monitor_Set_Gamma(4);
            }
        }

        private void Slider_Rgain_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (IsQueryMode_Rgain == false)
            {
                label_Rgain_value.Content = (uint)slider_Rgain.Value;
                Apply_Calibration_Status = AlririoMCCS_API.Monitor_SET_Rgain((uint)slider_Rgain.Value);
            }
        }

        private void Slider_Ggain_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (IsQueryMode_Ggain == false)
            {
                label_Ggain_value.Content = (uint)slider_Ggain.Value;
                Apply_Calibration_Status = AlririoMCCS_API.Monitor_SET_Ggain((uint)slider_Ggain.Value);
            }
        }

        private void Slider_Bgain_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (IsQueryMode_Bgain == false)
            {
                label_Bgain_value.Content = (uint)slider_Bgain.Value;
                Apply_Calibration_Status = AlririoMCCS_API.Monitor_SET_Bgain((uint)slider_Bgain.Value);
            }
        }

        private void button_close_app_Click(object sender, RoutedEventArgs e)
        {
            // Without a back entry the click does nothing, and the main frame stays visible.
            if (this.NavigationService.CanGoBack)
            {
                this.NavigationService.GoBack();
                // Runs after GoBack so the frame that hosted this page is hidden once navigation
                // is requested.
                Form.frame_main_page.Visibility = Visibility.Hidden;
            }
        }
    }
}
