using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using WelmeTo;
using System.Windows.Media.Animation;


namespace BelveZa.Page
{
    public partial class GamingAdvance : System.Windows.Controls.Page
    {
        /// <summary>
        /// Assumes the app's first opened window is MainWindow; otherwise the as-cast yields null
        /// and the back handler throws.
        /// </summary>
        private WelmeTo.MainWindow Form = System.Windows.Application.Current.Windows[0] as WelmeTo.MainWindow;

        public GamingAdvance()
        {
            InitializeComponent();

            this.Resources.MergedDictionaries.Add(MainWindow.ResourceDic);
        }

        #region Button of page

        private void button_BackToGameView_Click(object sender, RoutedEventArgs e)
        {
            // GoBack throws when the journal holds no earlier entry, so this page must be reached
            // by navigation.
            NavigationService.GoBack();
            Form.frame_main_page.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// The page holds no setting of its own, so OK and Cancel both leave it like Back.
        /// </summary>
        private void button_OK_Click(object sender, RoutedEventArgs e)
        {
            button_BackToGameView_Click(sender, e);
        }

        private void button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            button_BackToGameView_Click(sender, e);
        }

        #endregion

        private void ChangeLumiSenseFilter(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Games are added through the same page as on the app sync tab.
        /// </summary>
        private void Button_AddGame_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new AddApp());
        }
    }
}
