using System.Windows;

namespace BelveZa.Page
{
    /// <summary>
    /// Shown while the display does not yet answer during detection; the main window closes it
    /// when detection ends. It takes no focus, so the main window stays active.
    /// </summary>
    public partial class WaitingMCCS : Window
    {
        public WaitingMCCS()
        {
            InitializeComponent();
        }
    }
}
