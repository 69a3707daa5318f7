/*
 * Lists the apps in a split-screen group in a DataGrid. It removes one app from the group's stored
 * list and then from the grid, opens the Add App page, and closes by navigating back and hiding
 * the main window's page frame. Form is the application's first window cast to WelmeTo.MainWindow,
 * so it is null whenever that window is another type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;


namespace BelveZa.Page
{
    public partial class ScreenSplit_AppLaunch : System.Windows.Controls.Page
    {
        //焦點視窗
        WelmeTo.MainWindow Form = System.Windows.Application.Current.Windows[0] as WelmeTo.MainWindow;
        public ScreenSplit_AppLaunch()
        {
            InitializeComponent();
        }

        //點擊關閉視窗
        private void button_ScreenSplit_Close_AddApp_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.GoBack();
            // If Form is null, this line throws a NullReferenceException after the back navigation
            // has already happened.
            Form.frame_main_page.Visibility = System.Windows.Visibility.Hidden;//隱藏主頁框架
           
        }

        //Delete button on ScreenSplit_AddApp_DataGrid
        private void button_Click_DeleteApp(object sender, RoutedEventArgs e)
        {
            try
            {
                // With nothing selected, SelectedIndex is -1 and SelectedCells is empty, so this
                // check keeps the cell reads below from failing.
                if (ScreenSplit_AddApp_DataGrid.SelectedItem != null && ScreenSplit_AddApp_DataGrid.SelectedIndex >= 0)//選擇框框的index不能為null
                {
                    // The service delete runs before RemoveAt because both use SelectedIndex, and
                    // removing the row first would move or clear the selection.
                    var row = ScreenSplit_AddApp_DataGrid.SelectedItem;
                    // SelectedCells follows the column order in the XAML: 0 is the Delete button,
                    // 1 is Name, 2 is Executable. Reordering the columns changes which text is read
                    // here.
                    string DelName = ((ScreenSplit_AddApp_DataGrid.SelectedCells[1].Column.GetCellContent(row) as TextBlock)).Text;

                    //刪除Service中的資料
                    Alririo_Class.AlririoMCCS_API.alririo_delete_AppfromList(((ScreenSplit_AddApp_DataGrid.SelectedCells[2].Column.GetCellContent(row) as TextBlock)).Text, ScreenSplit_AddApp_DataGrid.SelectedIndex);
                    //記住一個item是一個group內的app項目，如((ScreenSplit_AddApp_DataGrid.SelectedCells[2].Column.GetCellContent(row) as TextBlock)).Text
                    // 刪除UI區域
                    ScreenSplit_AddApp_DataGrid.Items.RemoveAt(ScreenSplit_AddApp_DataGrid.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                // Any failure is passed on to the caller. If the service call throws, RemoveAt
                // never runs and the row stays in the grid.
                throw ex;
            }
        }

        //點擊Add App
        private void button_ScreenSplit_AddApp_Click(object sender, RoutedEventArgs e)
        {    
            // The Add App page replaces this one in the hosting navigation service. The frame is
            // shown without its navigation bar.
            NavigationService.Navigate(new ScreenSplit_AddApp());
            frame_splitscreen_page.Visibility = System.Windows.Visibility.Visible;
            frame_splitscreen_page.NavigationUIVisibility = System.Windows.Navigation.NavigationUIVisibility.Hidden;
        }

        private void EnterToMainPage_Navigated(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {

        }

        //點擊關閉視窗
        private void button_ScreenSplit_Close_Click(object sender, RoutedEventArgs e)
        {
            // Does the same as the other close handler: back navigation first, then hiding the
            // main window frame.
            NavigationService.GoBack();
            Form.frame_main_page.Visibility = System.Windows.Visibility.Hidden;//隱藏主頁框架

        }
    }
}
