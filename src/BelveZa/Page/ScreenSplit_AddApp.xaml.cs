/*
 * Lets the user add applications to the split-screen launch list, either by scanning running
 * programs or through MainWindow's manual picker. The find button clears the list, greys both find
 * buttons and starts a BackgroundWorker. The worker refreshes AlririoQueryAllOpenedApp and builds
 * one row per program on the UI thread. On completion the results grid is shown and bound.
 * Select-all and per-row checkboxes toggle IsAddApp and enable the Add button. Adding passes each
 * checked executable to alririo_set_app_string, puts those rows into the AppLaunch_page grid and
 * navigates back to that page.
 */
using BelveZa.Alririo_Class;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WelmeTo;
using System.Drawing.Drawing2D;

namespace BelveZa.Page
{
    /// <summary>
    /// Interaction logic for ScreenSplit_AddApp.xaml
    /// </summary>
    public partial class ScreenSplit_AddApp : System.Windows.Controls.Page
    {
        private MainWindow Form = System.Windows.Application.Current.Windows[0] as MainWindow;
        /// <summary>
        /// One launch page per instance of this page, so rows added on repeated adds accumulate in
        /// the same grid.
        /// </summary>
        private ScreenSplit_AppLaunch AppLaunch_page = new ScreenSplit_AppLaunch();
        private AlririoQueryAllOpenedApp Query_AllOpend_App = new AlririoQueryAllOpenedApp();
        /// <summary>
        /// Filled only inside Dispatcher.Invoke and by UI handlers, so it is changed only on the UI
        /// thread.
        /// </summary>
        ObservableCollection<AlririoDisplayMode_List> Find_RunningApps_List = new ObservableCollection<AlririoDisplayMode_List>();
        System.Windows.Media.Color Button_text_color;

        private BackgroundWorker backgroundFindApp = new BackgroundWorker();

        /// <summary>
        /// Lets the per-row checkbox handler skip exactly one call after select-all, then it resets
        /// itself.
        /// </summary>
        private bool IsSelectAllEvent = false;

        public ScreenSplit_AddApp()
        {
            // Set before InitializeComponent so XAML bindings resolve against this page.
            this.DataContext = this;
            InitializeComponent();

            this.Resources.MergedDictionaries.Add(MainWindow.ResourceDic);

            image_searching_app_Alririo.Visibility = System.Windows.Visibility.Hidden;
            image_searching_app_Alririo.IsEnabled = false;

            backgroundFindApp.DoWork += new DoWorkEventHandler(backgroundFindApp_working);
            backgroundFindApp.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundFindApp_WorkerCompleted);
            // Needed for CancelAsync, which otherwise throws InvalidOperationException.
            backgroundFindApp.WorkerSupportsCancellation = true;
        }

        private void button_Close_AddApp_Click(object sender, RoutedEventArgs e)
        {
            // Cancellation is only a request; the worker checks it once, after the app query, so a
            // running query still finishes.
            if (backgroundFindApp.IsBusy)
            {
                backgroundFindApp.CancelAsync();
            }
            backgroundFindApp.Dispose();

            NavigationService.Navigate(AppLaunch_page);
            AppLaunch_page.frame_splitscreen_page.Visibility = Visibility.Hidden;
        }

        private void backgroundFindApp_working(object sender, DoWorkEventArgs e)
        {
            // The static refresh must come before the instance getters, which read the refreshed
            // name, path and executable lists by the same index j.
            AlririoQueryAllOpenedApp.GetAllOpenedApp_info();
            int num_of_app = 0;

            if (backgroundFindApp.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            num_of_app = Query_AllOpend_App.Get_Refresh_APP_Nema_List().Count;

            // Invoke blocks the worker until the loop finishes on the UI thread, so rows and their
            // icons are created on the grid's thread.
            RunningAPP_List_DataGrid.Dispatcher.Invoke(new Action(() =>
            { 
                for (int j = 0; j < num_of_app; j++)
                {
                    AlririoDisplayMode_List tmp_list = new AlririoDisplayMode_List();
                    Retrival_AppIcon tmp_icon = new Retrival_AppIcon(Query_AllOpend_App.Get_Refresh_APP_Path_List()[j]);
                    tmp_list.FileIcon = tmp_icon.Icon;
                    tmp_list.ApplicationName = Query_AllOpend_App.Get_Refresh_APP_Nema_List()[j];
                    tmp_list.Executable = Query_AllOpend_App.Get_Refresh_APP_ExecuteFile_List()[j];
                    // Every row gets the last entry of MainWindow.ModeLists, which must not be
                    // empty or the index becomes -1.
                    tmp_list.ModeList = MainWindow.ModeLists[MainWindow.ModeLists.Count - 1];
                    Find_RunningApps_List.Add(tmp_list);
                }
            }));
        }

        /// <summary>
        /// Raised on the UI thread, including after a cancelled run, and it restores the buttons
        /// the find click disabled.
        /// </summary>
        private void backgroundFindApp_WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            image_searching_app_Alririo.Visibility = System.Windows.Visibility.Hidden;
            image_searching_app_Alririo.IsEnabled = false;
            Grid_FindAppSelect.Visibility = Visibility.Hidden;
            Grid_FindAllApp.Visibility = Visibility.Visible;
            // Moves the results grid into view; the cancel handler moves it back off-screen to the
            // left with a -807 margin.
            Grid_FindAllApp.Margin = new Thickness(45, 97, 34, 0);
            button_find_all_runing_app.IsEnabled = true;
            button_find_app_manual.IsEnabled = true;
            Button_text_color = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#FFFFFFFF");
            button_find_all_runing_app.Foreground = new SolidColorBrush(Button_text_color);
            button_find_app_manual.Foreground = new SolidColorBrush(Button_text_color);
            RunningAPP_List_DataGrid.ItemsSource = Find_RunningApps_List;
        }

        private void AppSelectAll_Checked(object sender, RoutedEventArgs e)
        {
            // Marks the next per-row checkbox event as caused by select-all so it does not
            // recount.
            IsSelectAllEvent = true;
            int count_add_app = 0;

            foreach (AlririoDisplayMode_List item in Find_RunningApps_List)
            {
                item.IsAddApp = true;
                count_add_app++;
            }

            // Clearing and reassigning ItemsSource forces the grid to rebuild its rows from the
            // updated IsAddApp values.
            RunningAPP_List_DataGrid.ItemsSource = null;
            RunningAPP_List_DataGrid.ItemsSource = Find_RunningApps_List;

            // Enabled even when the list is empty, because no count is checked here.
            button_AddRunningApp.IsEnabled = true;
            button_AddRunningApp.Opacity = 1;
        }
        private void AppSelectAll_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (AlririoDisplayMode_List item in Find_RunningApps_List)
            {
                item.IsAddApp = false;
            }

            RunningAPP_List_DataGrid.ItemsSource = null;
            RunningAPP_List_DataGrid.ItemsSource = Find_RunningApps_List;

            button_AddRunningApp.IsEnabled = false;
            button_AddRunningApp.Opacity = 0.3;
        }

        private void button_AddRunningApp_Click(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < Find_RunningApps_List.Count; i++)
            {
                if (Find_RunningApps_List[i].IsAddApp)
                {

                    // A row reaches the launch grid only when this call returns false; a true
                    // result adds nothing.
                    if (AlririoMCCS_API.alririo_set_app_string(Find_RunningApps_List[i].Executable, 8, 1) == true)
                    {

                    }
                    else
                    {
                        AppLaunch_page.ScreenSplit_AddApp_DataGrid.Items.Add(Find_RunningApps_List[i]);
                    }
                }
            }
            NavigationService.Navigate(AppLaunch_page);
            AppLaunch_page.frame_splitscreen_page.Visibility = Visibility.Hidden;
        }

        private void button_Cancel_AddRunningApp_Click(object sender, RoutedEventArgs e)
        {
            Grid_FindAppSelect.Visibility = Visibility.Visible;
            Grid_FindAllApp.Visibility = Visibility.Hidden;
            // Returns the results grid to its off-screen position so the choice panel is shown
            // again.
            Grid_FindAllApp.Margin = new Thickness(-807, 97, 886, 0);
        }
        private void CheckBox_SelectAndUnselectRunningApp(object sender, RoutedEventArgs e)
        {
            if (IsSelectAllEvent == false)
            {
                int ListSelectItems = 0;

                // Stops at the first checked row, so ListSelectItems is only ever 0 or 1 and acts
                // as a found flag.
                for (int i = 0; i < Find_RunningApps_List.Count; i++)
                {
                    if (Find_RunningApps_List[i].IsAddApp)
                    {
                        ListSelectItems++;
                        button_AddRunningApp.IsEnabled = true;
                        button_AddRunningApp.Opacity = 1;
                        break;
                    }
                }
                if (ListSelectItems == 0)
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

        private void button_find_app_manual_Click(object sender, RoutedEventArgs e)
        {
            // Navigates only when the manual picker reports success; otherwise the user stays on
            // this page.
            if (Form.AddNewApp_Manually())
            {
                NavigationService.Navigate(AppLaunch_page);
                Form.frame_main_page.Visibility = Visibility.Hidden;
            }
        }

        private void button_find_all_runing_app_Click(object sender, RoutedEventArgs e)
        {
            image_searching_app_Alririo.Visibility = Visibility.Visible;
            image_searching_app_Alririo.IsEnabled = true;

            button_AddRunningApp.IsEnabled = false;
            button_AddRunningApp.Opacity = 0.3;

            // Runs before the busy check, so a click during a scan clears the list without
            // starting a new one.
            Find_RunningApps_List.Clear();

            if (!backgroundFindApp.IsBusy)
            {
                button_find_all_runing_app.IsEnabled = false;
                button_find_app_manual.IsEnabled = false;
                // Greys both find buttons while scanning; the completion handler sets them back to
                // white.
                Button_text_color = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#FF555555");
                button_find_all_runing_app.Foreground = new SolidColorBrush(Button_text_color);
                button_find_app_manual.Foreground = new SolidColorBrush(Button_text_color);
                backgroundFindApp.RunWorkerAsync();
            }
        }
    }
}
