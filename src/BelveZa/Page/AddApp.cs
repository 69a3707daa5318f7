/*
 * Runs a page that adds applications to the main window's app list, either by a manual pick
 * delegated to the main window or by choosing from the applications that are currently running.
 * The running-app search runs on a BackgroundWorker. Its DoWork handler queries the open apps and
 * then switches to the UI thread to fill Find_RunningApps_List. Its completion handler swaps the
 * selection grid for the result grid and re-enables the search buttons. The checkbox handlers keep
 * the add button enabled only while a row is checked, and adding sends each checked executable to
 * the device API before navigating back.
 */
using WelmeTo;
using BelveZa.Alririo_Class;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace BelveZa.Page
{
    /// <summary>
    /// AddApp.xaml
    /// </summary>
    public partial class AddApp : System.Windows.Controls.Page
    {
        /// <summary>
        /// DataContext is the page itself, so XAML bindings resolve against its members. The shared
        /// MainWindow.ResourceDic is merged after InitializeComponent. The worker's handlers are
        /// attached once here, and cancellation is enabled so the close button can call
        /// CancelAsync.
        /// </summary>
        public AddApp()
        {
            this.DataContext = this;
            InitializeComponent();
            this.Resources.MergedDictionaries.Add(MainWindow.ResourceDic);

            image_searching_app_Alririo.Visibility = Visibility.Hidden;
            image_searching_app_Alririo.IsEnabled = false;
            backgroundFindApp.DoWork += new DoWorkEventHandler(backgroundFindApp_working);
            backgroundFindApp.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundFindApp_WorkerCompleted);
            backgroundFindApp.WorkerSupportsCancellation = true;
        }

        private BackgroundWorker backgroundFindApp = new BackgroundWorker();

        /// <summary>
        /// Taken from the application's first window. It is null if that window is not a
        /// MainWindow, and every use of Form below assumes it is not.
        /// </summary>
        private MainWindow Form = System.Windows.Application.Current.Windows[0] as MainWindow;
        private AlririoQueryAllOpenedApp Query_AllOpend_App = new AlririoQueryAllOpenedApp();
        /// <summary>
        /// Bound to RunningAPP_List_DataGrid. Rows are added in the index order of
        /// Query_AllOpend_App's refresh lists, and button_AddRunningApp_Click reads the name,
        /// executable and path back from those lists at the same index.
        /// </summary>
        private ObservableCollection<AlririoDisplayMode_List> Find_RunningApps_List = new ObservableCollection<AlririoDisplayMode_List>();
        private void button_Close_AddApp_Click(object sender, RoutedEventArgs e)
        {
            // If a search is still running, two cancel flags are set: the worker's own flag, and
            // the static IsCancelQuery that the query class can check. The completion handler then
            // sees Cancelled and leaves the UI alone while the page closes.
            if (backgroundFindApp.IsBusy)
            {
                backgroundFindApp.CancelAsync();
                AlririoQueryAllOpenedApp.IsCancelQuery = true;
            }
            backgroundFindApp.Dispose();
            NavigationService.GoBack();
            Form.frame_main_page.Visibility = Visibility.Hidden;
        }


        /// <summary>
        /// Runs on a worker thread. CancellationPending is checked only after GetAllOpenedApp_info
        /// returns, so a cancel during the query takes effect at that point and no rows are built.
        /// </summary>
        private void backgroundFindApp_working(object sender, DoWorkEventArgs e)
        {
            AlririoQueryAllOpenedApp.GetAllOpenedApp_info();
            int num_of_app = 0;
            if (backgroundFindApp.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                // The count comes from the name list, and the path and executable lists are read
                // with the same index, so those lists must be at least as long.
                num_of_app = Query_AllOpend_App.Get_Refresh_APP_Nema_List().Count;
                // The collection is bound to the grid, so rows are added on the UI thread. Invoke
                // blocks the worker until the loop ends, so by the time the completion handler
                // runs the list is full.
                RunningAPP_List_DataGrid.Dispatcher.Invoke(() =>
                {
                    for (int i = 0; i < num_of_app; i++)
                    {
                        Retrival_AppIcon App_Icon = new Retrival_AppIcon(Query_AllOpend_App.Get_Refresh_APP_Path_List()[i]);
                        ImageSource img = App_Icon.Icon;
                        // ModeLists[Count - 1] takes the last mode list. If ModeLists is empty the
                        // index is -1 and the lookup throws.
                        Find_RunningApps_List.Add(new AlririoDisplayMode_List()
                        {
                            FileIcon = img,
                            ApplicationName = Query_AllOpend_App.Get_Refresh_APP_Nema_List()[i],
                            Executable = Query_AllOpend_App.Get_Refresh_APP_ExecuteFile_List()[i],
                            ModeList = MainWindow.ModeLists[MainWindow.ModeLists.Count - 1]
                        });
                    }
                });
            }
        }
        private System.Windows.Media.Color Button_text_color;
        /// <summary>
        /// Brings the result grid on screen by restoring its margin, which
        /// button_Cancel_AddRunningApp_Click moves off to the left. Both search buttons get white
        /// text again and are re-enabled, and the filled collection becomes the grid's source.
        /// </summary>
        private void backgroundFindApp_WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }
            image_searching_app_Alririo.Visibility = Visibility.Hidden;
            image_searching_app_Alririo.IsEnabled = false;
            Grid_FindAppSelect.Visibility = Visibility.Hidden;
            Grid_FindAllApp.Visibility = Visibility.Visible;
            Grid_FindAllApp.Margin = new Thickness(45, 97, 34, 0);
            button_find_all_runing_app.IsEnabled = true;
            button_find_app_manual.IsEnabled = true;
            Button_text_color = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#FFFFFFFF");
            button_find_all_runing_app.Foreground = new SolidColorBrush(Button_text_color);
            button_find_app_manual.Foreground = new SolidColorBrush(Button_text_color);
            RunningAPP_List_DataGrid.ItemsSource = Find_RunningApps_List;
        }

        /// <summary>
        /// Set by the select-all handler so that the next per-row checkbox event skips its rescan
        /// once and clears the flag instead.
        /// </summary>
        private bool IsSelectAllEvent = false;
        /// <summary>
        /// Marks every row for adding. Setting ItemsSource to null and back makes the grid
        /// regenerate its rows so the new IsAddApp values show. The add button is enabled even if
        /// the list is empty.
        /// </summary>
        private void AppSelectAll_Checked(object sender, RoutedEventArgs e)
        {
            IsSelectAllEvent = true;
            int count = 0;
            foreach (var item in Find_RunningApps_List)
            {
                item.IsAddApp = true;
                count++;
            }
            RunningAPP_List_DataGrid.ItemsSource = null;
            RunningAPP_List_DataGrid.ItemsSource = Find_RunningApps_List;
            button_AddRunningApp.IsEnabled = true;
            button_AddRunningApp.Opacity = 1;
        }
        /// <summary>
        /// Clears every row's mark and rebinds the grid the same way, then disables the add button
        /// and dims it to 0.3 opacity.
        /// </summary>
        private void AppSelectAll_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (var item in Find_RunningApps_List)
            {
                item.IsAddApp = false;
            }
            RunningAPP_List_DataGrid.ItemsSource = null;
            RunningAPP_List_DataGrid.ItemsSource = Find_RunningApps_List;

            button_AddRunningApp.IsEnabled = false;
            button_AddRunningApp.Opacity = 0.3;
        }

        /// <summary>
        /// Handles each checked row independently. A failed device call skips only that row, and
        /// the page navigates back whether or not any row was added.
        /// </summary>
        private void button_AddRunningApp_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < Find_RunningApps_List.Count; i++)
            {
                if (Find_RunningApps_List[i].IsAddApp == true)
                {
                    // Projector devices go through the projector API. Other devices pass the same
                    // executable and arguments to the general API.
                    if (MainWindow.curr_Device_if_PJT)
                    {
                        bool execute_result = AlririoMCCS_Projector_API.alririo_set_app_string(Find_RunningApps_List[i].Executable, 0x08, 1);
                        // A row is added to the main list and saved only when
                        // alririo_set_app_string returns false.
                        if (execute_result == false)
                        {
                            Form.AppList_DataGrid.Items.Add(Find_RunningApps_List[i]);
                            // The name, executable and path are read from the query lists at index
                            // i. This matches the row only because the collection was built from
                            // those lists in the same order.
                            AlririoReadWriteRegistry.AlririoSetAppList_to_Registry_with_ICON(MainWindow.Get_Mondel_Name(), Query_AllOpend_App.Get_Refresh_APP_Nema_List()[i], Query_AllOpend_App.Get_Refresh_APP_ExecuteFile_List()[i], Query_AllOpend_App.Get_Refresh_APP_Path_List()[i], MainWindow.ModeLists[MainWindow.ModeLists.Count - 1]);
                        }
                    }
                    else
                    {
                        bool execute_result = AlririoMCCS_API.alririo_set_app_string(Find_RunningApps_List[i].Executable, 0x08, 1);
                        if (execute_result == false)
                        {
                            Form.AppList_DataGrid.Items.Add(Find_RunningApps_List[i]);
                            AlririoReadWriteRegistry.AlririoSetAppList_to_Registry_with_ICON(MainWindow.Get_Mondel_Name(), Query_AllOpend_App.Get_Refresh_APP_Nema_List()[i], Query_AllOpend_App.Get_Refresh_APP_ExecuteFile_List()[i], Query_AllOpend_App.Get_Refresh_APP_Path_List()[i], MainWindow.ModeLists[MainWindow.ModeLists.Count - 1]);
                        }
                    }
                }
            }

            NavigationService.GoBack();
            Form.frame_main_page.Visibility = Visibility.Hidden;
        }

        private void button_Cancel_AddRunningApp_Click(object sender, RoutedEventArgs e)
        {
            Grid_FindAppSelect.Visibility = Visibility.Visible;
            Grid_FindAllApp.Visibility = Visibility.Hidden;
            // Moves the result grid far to the left so it is out of view. The completion handler
            // restores its margin.
            Grid_FindAllApp.Margin = new Thickness(-807, 97, 886, 0);
        }

        /// <summary>
        /// Enables the add button when at least one row is checked; the loop stops at the first
        /// checked row. If none is checked, the button is disabled and dimmed.
        /// </summary>
        private void CheckBox_SelectAndUnselectRunningApp(object sender, RoutedEventArgs e)
        {
            if (IsSelectAllEvent == false)
            {
                int count = 0;
                for (int i = 0; i < Find_RunningApps_List.Count; i++)
                {
                    if (Find_RunningApps_List[i].IsAddApp == true)
                    {
                        count++;
                        button_AddRunningApp.IsEnabled = true;
                        button_AddRunningApp.Opacity = 1;
                        break;
                    }
                }
                if (count == 0)
                {
                    button_AddRunningApp.IsEnabled = false;
                    button_AddRunningApp.Opacity = 0.3;
                }
            }
            else
            {
                IsSelectAllEvent = false;
            }
        }
        /// <summary>
        /// Navigates back only when the main window reports that a manual add succeeded. Otherwise
        /// the page stays open.
        /// </summary>
        private void button_find_app_manual_Click(object sender, RoutedEventArgs e)
        {
            bool execute_success = Form.AddNewApp_Manually();
            if (execute_success == true)
            {
                NavigationService.GoBack();
                Form.frame_main_page.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Unchecking select-all runs AppSelectAll_Unchecked if the box was checked. The list is
        /// cleared before the new search starts.
        /// </summary>
        private void button_find_all_runing_app_Click(object sender, RoutedEventArgs e)
        {
            CheckBox_SelectAll.IsChecked = false;
            image_searching_app_Alririo.Visibility = Visibility.Visible;
            image_searching_app_Alririo.IsEnabled = true;
            button_AddRunningApp.IsEnabled = false;
            button_AddRunningApp.Opacity = 0.3;
            Find_RunningApps_List.Clear();

            // If a search is already running, no second one starts. The list has still been
            // cleared and the spinner shown.
            if (backgroundFindApp.IsBusy == false)
            {
                button_find_all_runing_app.IsEnabled = false;
                button_find_app_manual.IsEnabled = false;
                Button_text_color = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#FF555555");
                button_find_all_runing_app.Foreground = new SolidColorBrush(Button_text_color);
                button_find_app_manual.Foreground = new SolidColorBrush(Button_text_color);
                // IsCancelQuery is reset before starting, so that a cancel from an earlier close
                // does not stop this query.
                AlririoQueryAllOpenedApp.IsCancelQuery = false;
                backgroundFindApp.RunWorkerAsync();
            }
        }
    }
}
