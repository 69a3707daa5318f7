/*
 * Runs the USB display settings page. It shows whether the USB display process is running, starts
 * or stops that process, toggles auto start, frame rate and phone orientation, and opens a manual
 * in the user's language. Most of its state is static and shared: MainWindow flags for auto start
 * and 60 FPS, Alririo_USB_Display_API.USBDIsplayIsLaunched for the process, and this page's own
 * IsLaunchUSBPage and IsNeedtoShowWaitingUI. The constructor reads those statics to pick the
 * waiting or finished look, the connect button text and whether the working-mode button is
 * enabled. Long API calls run on the thread pool, and controls are touched through the dispatcher.
 */
using WelmeTo;
using BelveZa.Alririo_Class;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace BelveZa.Page
{
    /// <summary>
    /// USB_Display.xaml 的互動邏輯
    /// </summary>
    public partial class USB_Display : System.Windows.Controls.Page
    {
        /// <summary>
        /// Form is set by its field initializer, which runs before this body. The resource
        /// dictionary is merged before SetConnectButtonSatus, because that method looks up its
        /// button text in this.Resources.
        /// </summary>
        public USB_Display()
        {
            InitializeComponent();
            // The hot-key hint is shown once. Clearing the flag means later constructions skip it
            // until something sets the flag again.
            if (Form.IsShowHotKeyHint)
            {
                USB_Display_Hot_Key_Definition_grid.Visibility = Visibility.Visible;
                Form.IsShowHotKeyHint = false;
            }

            if (IsNeedtoShowWaitingUI)
            {
                Show_Processing_GUI();
            }
            else
            {
                Show_Finish_GUI();
            }
            // The waiting flag is consumed here. A page built later shows the finished state
            // unless the flag is set again before construction.
            IsNeedtoShowWaitingUI = false;
            this.Resources.MergedDictionaries.Add(MainWindow.ResourceDic);
            SetConnectButtonSatus();
            Get_ButtonStatus_FromRegestry();
            IsLaunchUSBPage = true;

            // The working-mode button is usable only while the USB display process is running.
            // Otherwise it is disabled and dimmed to 0.3 opacity.
            if (Alririo_USB_Display_API.USBDIsplayIsLaunched)
            {
                button_WorkingMode.Opacity = 1;
                button_WorkingMode.IsEnabled = true;
            }
            else
            {
                button_WorkingMode.Opacity = 0.3;
                button_WorkingMode.IsEnabled = false;
            }
        }

        private MainWindow Form = System.Windows.Application.Current.Windows[0] as MainWindow;
       
        /// <summary>
        /// Set true when the page is constructed and false when it closes through
        /// Button_close_USBDisplay_Click.
        /// </summary>
        public static bool IsLaunchUSBPage;
        public static bool IsNeedtoShowWaitingUI;
        public void Show_Processing_GUI()
        {
            image_waiting_gif_Alririo.Visibility = Visibility.Visible;
            button_Connect.IsEnabled = false;
            button_Connect.Opacity = 0.3;
        }
        public void Show_Finish_GUI()
        {
            image_waiting_gif_Alririo.Visibility = Visibility.Hidden;
            button_Connect.IsEnabled = true;
            button_Connect.Opacity = 1;
        }
        private void Get_ButtonStatus_FromRegestry()
        {
            if (MainWindow.Is_Enable_Auto_USB_Display)
            {
                this.Toggle_AutoUSBDisplay.IsChecked = true;
            }
            else
            {
                this.Toggle_AutoUSBDisplay.IsChecked = false;
            }
        }
        /// <summary>
        /// If a resource key is missing, the button keeps its current content.
        /// </summary>
        private void SetConnectButtonSatus()
        {
            if (Alririo_USB_Display_API.USBDIsplayIsLaunched)
            {
                if (this.Resources["USB_Disconnect"] != null)
                {
                    button_Connect.Content = this.Resources["USB_Disconnect"];
                }
            }
            else
            {
                if (this.Resources["USB_Connect"] != null)
                {
                    button_Connect.Content = this.Resources["USB_Connect"];
                }
            }
        }
        /// <summary>
        /// Chooses the manual by the current culture's two-letter language code. For pt and zh it
        /// also compares the full culture name, case-sensitively: zh-TW gets its own file, and any
        /// other zh culture, such as zh-HK, gets the CN file. Languages not listed fall back to
        /// English. The paths are relative, so they resolve against the current working directory.
        /// </summary>
        private void SetUMLanguage()
        {
            string Language = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            string Language_branch = System.Globalization.CultureInfo.CurrentCulture.Name;
            switch (Language)
            {
                case "de":
                    Process.Start("USBDisplay\\UM\\USB_Displau_UM_de.html");
                    break;
                case "en":
                    Process.Start("USBDisplay\\UM\\USB_Displau_UM_EN.html");
                    break;
                case "es":
                    Process.Start("USBDisplay\\UM\\USB_Displau_UM_es.html");
                    break;
                case "fi":
                    Process.Start("USBDisplay\\UM\\USB_Displau_UM_fi.html");
                    break;
                case "fr":
                    Process.Start("USBDisplay\\UM\\USB_Displau_UM_fr.html");
                    break;
                case "it":
                    Process.Start("USBDisplay\\UM\\USB_Displau_UM_it.html");
                    break;
                case "ja":
                    Process.Start("USBDisplay\\UM\\USB_Displau_UM_ja.html");
                    break;
                case "nl":
                    Process.Start("USBDisplay\\UM\\USB_Displau_UM_nl.html");
                    break;
                case "pl":
                    Process.Start("USBDisplay\\UM\\USB_Displau_UM_pl.html");
                    break;
                case "pt":
                    // With pt-BR the Brazilian manual opens. Any other pt culture, such as pt-PT
                    // or pt-AO, gets the pt-pt file.
                    if (String.Compare(Language_branch, "pt-BR", false) == 0)
                    {
                        Process.Start("USBDisplay\\UM\\USB_Displau_UM_pt-BR.html");
                    }
                    else
                    {
                        Process.Start("USBDisplay\\UM\\USB_Displau_UM_pt-pt.html");
                    }
                    break;
                case "ru":
                    Process.Start("USBDisplay\\UM\\USB_Displau_UM_ru.html");
                    break;
                case "tr":
                    Process.Start("USBDisplay\\UM\\USB_Displau_UM_tr.html");
                    break;
                case "zh":
                    if (String.Compare(Language_branch, "zh-TW", false) == 0)
                    {
                        Process.Start("USBDisplay\\UM\\USB_Displau_UM_zh-TW.html");
                    }
                    else
                    {
                        Process.Start("USBDisplay\\UM\\USB_Displau_zh-CN.html");
                    }
                    break;
                default:
                    Process.Start("USBDisplay\\UM\\USB_Displau_UM_EN.html");
                    break;
            }
        }
        /// <summary>
        /// Nothing happens when there is no back entry. On leaving, the main window's warning label
        /// is shown again if its not-supported flag is set.
        /// </summary>
        private void Button_close_USBDisplay_Click(object sender, RoutedEventArgs e)
        {
            if (NavigationService.CanGoBack)
            {
                IsLaunchUSBPage = false;
                NavigationService.GoBack();
                Form.frame_main_page.Visibility = Visibility.Hidden;
                if (Form.IsShowNotSupport_message == true)
                {
                    Form.label_warning_message.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// If the display is not running, it is started off the UI thread. Otherwise the running
        /// process is closed. In both cases the button's enabled state is left unchanged.
        /// </summary>
        private async void Button_Connect_Click(object sender, RoutedEventArgs e)
        {
            if (Alririo_USB_Display_API.USBDIsplayIsLaunched == false)
            {
                // ConfigureAwait(false) lets the code after this line continue on a thread-pool
                // thread. That is why the dispatcher check follows before the frame is touched.
                bool execute_success = await System.Threading.Tasks.Task.Run(() => Alririo_USB_Display_API.RunUSBDisplay()).ConfigureAwait(false);
                if (Dispatcher.CheckAccess())
                {
                    // Refreshes the main frame's current content so the page reflects the new
                    // launch state.
                    Form.frame_main_page.NavigationService.Refresh();
                }
                else
                {
                    Dispatcher.Invoke(() =>
                    {
                        Form.frame_main_page.NavigationService.Refresh();
                    });
                }
            }
            else
            {
                Alririo_USB_Display_API.Close_USB_Display_Process();
            }
        }


        private void Button_Hint_Click(object sender, RoutedEventArgs e)
        {
            SetUMLanguage();
        }

        private void Toggle_AutoUSBDisplay_Checked(object sender, RoutedEventArgs e)
        {
            MainWindow.Is_Enable_Auto_USB_Display = true;
            // The value is kept both in the shared static and in the registry under
            // AutoUSBDisplay. The Unchecked handler writes false the same way.
            AlririoReadWriteRegistry.AlririoAppSetting_Set_to_Registry("AutoUSBDisplay", true);
        }

        private void Toggle_AutoUSBDisplay_Unchecked(object sender, RoutedEventArgs e)
        {
            MainWindow.Is_Enable_Auto_USB_Display = false;
            AlririoReadWriteRegistry.AlririoAppSetting_Set_to_Registry("AutoUSBDisplay", false);
        }

        /// <summary>
        /// Sets only the shared 60 FPS flag and the label text. The label keeps its old text if the
        /// resource key is missing.
        /// </summary>
        private void Toggle_FPSSetting_Checked(object sender, RoutedEventArgs e)
        {
            MainWindow.Is_USB_Display_60FPS = true;
            if (this.Resources["FPSSetting_60fps"] != null)
            {
                label_FPSSetting.Content = this.Resources["FPSSetting_60fps"];
            }
        }

        private void Toggle_FPSSetting_Unchecked(object sender, RoutedEventArgs e)
        {
            MainWindow.Is_USB_Display_60FPS = false;
            if (this.Resources["FPSSetting_30fps"] != null)
            {
                label_FPSSetting.Content = this.Resources["FPSSetting_30fps"];
            }
        }

        private void Toggle_WorkingMode_Checked(object sender, RoutedEventArgs e)
        {
            Alririo_USB_Display_API.SetLandscapeMode_to_Phone();
        }

        private void Toggle_WorkingMode_Unchecked(object sender, RoutedEventArgs e)
        {
            Alririo_USB_Display_API.SetPortraitMode_to_Phone();
        }

        /// <summary>
        /// Greys out and disables the button while the landscape call runs on the thread pool.
        /// After the awaited call, the code may continue off the UI thread, so the button is
        /// re-enabled through the dispatcher when needed.
        /// </summary>
        private async void Button_WorkingMode_Click(object sender, RoutedEventArgs e)
        {
            if (this.Dispatcher.CheckAccess())
            {
                button_WorkingMode.Opacity = 0.3;
                button_WorkingMode.IsEnabled = false;
            }
            else
            {
                Dispatcher.Invoke(() =>
                {
                    button_WorkingMode.Opacity = 1;
                    button_WorkingMode.IsEnabled = true;
                });
            }

            bool execute_success = await System.Threading.Tasks.Task.Run(() => Alririo_USB_Display_API.SetLandscapeMode_to_Phone()).ConfigureAwait(false);
            if (this.Dispatcher.CheckAccess())
            {
                button_WorkingMode.Opacity = 1;
                button_WorkingMode.IsEnabled = true;
            }
            else
            {
                Dispatcher.Invoke(() =>
                {
                    button_WorkingMode.Opacity = 1;
                    button_WorkingMode.IsEnabled = true;
                });
            }
        }

        /// <summary>
        /// Hides and disables the hot-key hint grid that the constructor showed.
        /// </summary>
        private void button_ok_Click(object sender, RoutedEventArgs e)
        {
            USB_Display_Hot_Key_Definition_grid.Visibility = Visibility.Hidden;
            USB_Display_Hot_Key_Definition_grid.IsEnabled = false;
        }
    }
}
