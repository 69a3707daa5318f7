using System.Windows;
using BelveZa.Alririo_Class;

namespace BelveZa.Page
{
    /// <summary>
    /// The advanced page for a monitor that answers standard MCCS but not the display-mode codes:
    /// only brightness and contrast. The back button puts back the values read on entry; OK keeps
    /// the new ones.
    /// </summary>
    public partial class AdvanceSetting_Lite : System.Windows.Controls.Page
    {
        private WelmeTo.MainWindow Form = System.Windows.Application.Current.Windows[0] as WelmeTo.MainWindow;

        /// <summary> True while the page sets the sliders itself, so nothing is sent back. </summary>
        private bool IsQueryMode;

        /// <summary> The values read on entry; -1 when the monitor did not report one. </summary>
        private int restore_Brightness = -1;
        private int restore_Contrast = -1;

        public AdvanceSetting_Lite()
        {
            InitializeComponent();

            uint min = 0, cur = 0, max = 0;
            IsQueryMode = true;

            // A value the monitor does not report leaves its slider dimmed and disabled.
            if (AlririoMCCS_API.Monitor_GET_Brightness(ref min, ref cur, ref max))
            {
                slider_brightness.Value = cur;
                restore_Brightness = (int)cur;
            }
            else
            {
                slider_brightness.IsEnabled = false;
                slider_brightness.Opacity = 0.3;
            }

            if (AlririoMCCS_API.Monitor_GET_Contrast(ref min, ref cur, ref max))
            {
                slider_Contrast.Value = cur;
                restore_Contrast = (int)cur;
            }
            else
            {
                slider_Contrast.IsEnabled = false;
                slider_Contrast.Opacity = 0.3;
            }

            IsQueryMode = false;
        }

        /// <summary>
        /// The null check guards against ValueChanged firing while InitializeComponent is still
        /// building the page.
        /// </summary>
        private void slider_brightness_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_Brightness_value != null)
            {
                label_Brightness_value.Content = (uint)slider_brightness.Value;
                if (IsQueryMode == false)
                {
                    AlririoMCCS_API.Monitor_SET_Brightness((uint)slider_brightness.Value);
                }
            }
        }

        private void slider_contrast_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (label_Contrast_value != null)
            {
                label_Contrast_value.Content = (uint)slider_Contrast.Value;
                if (IsQueryMode == false)
                {
                    AlririoMCCS_API.Monitor_SET_Contrast((uint)slider_Contrast.Value);
                }
            }
        }

        private void button_OK_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.GoBack();
            Form.frame_main_page.Visibility = Visibility.Hidden;
        }

        private void button_BackToGameView_Click(object sender, RoutedEventArgs e)
        {
            // Only values that changed are written back.
            if (restore_Brightness >= 0 && restore_Brightness != (int)slider_brightness.Value)
            {
                AlririoMCCS_API.Monitor_SET_Brightness((uint)restore_Brightness);
            }
            if (restore_Contrast >= 0 && restore_Contrast != (int)slider_Contrast.Value)
            {
                AlririoMCCS_API.Monitor_SET_Contrast((uint)restore_Contrast);
            }
            NavigationService.GoBack();
            Form.frame_main_page.Visibility = Visibility.Hidden;
        }
    }
}
