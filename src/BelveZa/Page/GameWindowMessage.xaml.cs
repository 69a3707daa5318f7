using System.Windows;
using WelmeTo;

namespace BelveZa.Page
{
    /// <summary>
    /// The notice shown the first time the Game Plus tab is opened for a model. It tells the user
    /// what the tab offers and where its hotkeys are set.
    /// </summary>
    public partial class GameWindowMessage : System.Windows.Controls.Page
    {
        /// <summary>
        /// Takes the first open application window as the main window; the close handler hides
        /// its page frame.
        /// </summary>
        private MainWindow Form = System.Windows.Application.Current.Windows[0] as MainWindow;

        public GameWindowMessage()
        {
            InitializeComponent();

            // The main window's language dictionary holds the message text.
            this.Resources.MergedDictionaries.Add(MainWindow.ResourceDic);

            if (Resources["Message_GamePlus_FirstSelect"] != null)
            {
                GameWindowMessage_Text.Text = Resources["Message_GamePlus_FirstSelect"].ToString();
            }
        }

        private void Button_close_GameWindowMessage_Click(object sender, RoutedEventArgs e)
        {
            // Goes back before hiding the frame, so the frame holds the previous page next time.
            NavigationService.GoBack();
            Form.frame_main_page.Visibility = Visibility.Hidden;
        }
    }
}
