/*
 * Shows a localized message about a keyboard hotkey conflict in the main window's page frame. The
 * constructor merges a culture-chosen language dictionary into the page's resources, then fills
 * the text block from it. The close button navigates back and hides the frame on MainWindow.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Reflection;//for assembly
using System.Windows.Forms;//form the extended winform namespace
using static BelveZa.Alririo_Class.AlririoReadWriteRegistry;
using BelveZa.Alririo_Class;
using WelmeTo;
using System.Globalization;

namespace BelveZa.Page
{
    public partial class KeyboardHotkeyInfoMessage : System.Windows.Controls.Page
    {
        /// <summary>
        /// Taken from the first entry of the application's window list when the page is created; if
        /// that window is not MainWindow this stays null and closing throws.
        /// </summary>
        private MainWindow Form = System.Windows.Application.Current.Windows[0] as MainWindow;
        public static ResourceDictionary ResourceDic;

        public KeyboardHotkeyInfoMessage()
        {
            InitializeComponent();

            // Has to come before the lookup below, since the conflict text lives only in the
            // merged language dictionary.
            SetAppLanguage();

            // Assign the text to the message text block.
            if (Resources["Message_hotkey_conflict_PC"] != null)
            {
                // Runs only when the key resolved; a missing key leaves the text the XAML gave the
                // block.
                KeyboardHotkeyInfoMessage_Text.Text = Resources["Message_hotkey_conflict_PC"].ToString();
            }
            
        }

        private void Button_close_KeyboardHotkeyInfoMessage_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.GoBack();
            // Hiding the frame after GoBack leaves the previous page loaded in it but not visible.
            Form.frame_main_page.Visibility = Visibility.Hidden;        //Hide the frame_main_page       
        }

        private void SetAppLanguage()
        {
            // Only the two-letter language picks the file, so de-AT and de-CH both load de.xaml;
            // the full name is read just to split Portuguese and Chinese.
            var LanuageName = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            var CountryName = System.Globalization.CultureInfo.CurrentCulture.Name;
            ResourceDic = new ResourceDictionary();

            switch (LanuageName)
            {
                case "de":
                    ResourceDic.Source = new Uri("..\\Language\\de.xaml", UriKind.Relative);
                    break;
                case "en":
                    ResourceDic.Source = new Uri("..\\Language\\en.xaml", UriKind.Relative);
                    break;
                case "es":
                    ResourceDic.Source = new Uri("..\\Language\\es.xaml", UriKind.Relative);
                    break;
                case "fi":
                    ResourceDic.Source = new Uri("..\\Language\\fi.xaml", UriKind.Relative);
                    break;
                case "fr":
                    ResourceDic.Source = new Uri("..\\Language\\fr.xaml", UriKind.Relative);
                    break;
                case "it":
                    ResourceDic.Source = new Uri("..\\Language\\it.xaml", UriKind.Relative);
                    break;
                case "ja":
                    ResourceDic.Source = new Uri("..\\Language\\ja.xaml", UriKind.Relative);
                    break;
                case "nl":
                    ResourceDic.Source = new Uri("..\\Language\\nl.xaml", UriKind.Relative);
                    break;
                case "pl":
                    ResourceDic.Source = new Uri("..\\Language\\pl.xaml", UriKind.Relative);
                    break;
                case "pt":
                    // Exact, case-sensitive comparison, so only pt-BR gets the Brazilian file and
                    // every other Portuguese culture gets pt-PT.xaml.
                    if (string.Compare(CountryName, "pt-BR", false) == 0)
                    {
                        ResourceDic.Source = new Uri("..\\Language\\pt-BR.xaml", UriKind.Relative);
                    }
                    else
                    {
                        ResourceDic.Source = new Uri("..\\Language\\pt-PT.xaml", UriKind.Relative);
                    }


                    break;
                case "ru":
                    ResourceDic.Source = new Uri("..\\Language\\ru.xaml", UriKind.Relative);
                    break;
                case "tr":
                    ResourceDic.Source = new Uri("..\\Language\\tr.xaml", UriKind.Relative);
                    break;
                case "zh":
                    // zh-TW alone selects the Taiwan file; any other Chinese culture loads the
                    // zh-cN file.
                    if (string.Compare(CountryName, "zh-TW", false) == 0)
                    {
                        ResourceDic.Source = new Uri("..\\Language\\zh-TW.xaml", UriKind.Relative);
                    }
                    else
                    {
                        ResourceDic.Source = new Uri("..\\Language\\zh-cN.xaml", UriKind.Relative);
                    }
                    break;
                default:
                    // Unlisted languages, such as ko, use the English dictionary.
                    ResourceDic.Source = new Uri("..\\Language\\en.xaml", UriKind.Relative);
                    break;
            }
            this.Resources.MergedDictionaries.Add(ResourceDic);
        }

    }
}
