// Stand-in for the maker's separate update library (AutoUpgradeLib.AutoUpdater), which can't be
// had. It does the same job from what the callers expect: it fetches the version file from the
// given URL, compares it with this program's version and offers the update in a window owned by
// the caller's window. Only the members the program calls are here. When the program's config file
// (WelmeTo.exe.config, from App.config) sets appSettings "UpdateVersionFileUrl", the version file
// is fetched from that address instead of the caller's (e.g. http://127.0.0.1:8000/version.xml).
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace AutoUpgradeLib
{
    public static class AutoUpdater
    {
        private static BackgroundWorker QueryServer_backgroundwoker;
        private static Window FormOwner;
        private static bool IsTopmost;
        private static bool NewVersionFound;

        /// <summary>
        /// True for the silent check at start-up: the update window only opens when a newer
        /// version exists. False for a check the user asked for: the window always opens and
        /// tells the result, also when the server can't be reached.
        /// </summary>
        public static bool SetbackgroundUpdate { get; set; }

        /// <summary>
        /// Raised on the UI thread when the server has answered (or failed to), before the
        /// update window opens.
        /// </summary>
        public static event EventHandler ServerStateChanged;

        /// <summary>
        /// Raised when the update window closes.
        /// </summary>
        public static event EventHandler UpdateFormCloseChanged;

        /// <summary>
        /// The window that owns the update window.
        /// </summary>
        public static void SetFormOwner(Window owner)
        {
            FormOwner = owner;
        }

        public static void SetIsTopmost(bool topmost)
        {
            IsTopmost = topmost;
        }

        /// <summary>
        /// True when the last finished check found a version newer than this program.
        /// </summary>
        public static bool IsWithNewversion()
        {
            return NewVersionFound;
        }

        /// <summary>
        /// Starts the check in the background and returns at once; the events are raised when
        /// it finishes, on the thread that called Start. A check still running is cancelled.
        /// The config file's "UpdateVersionFileUrl", when set, replaces url.
        /// </summary>
        public static void Start(string url)
        {
            Cancel_QueryServer_backgroundwoker();

            string configuredUrl = ConfigurationManager.AppSettings["UpdateVersionFileUrl"];
            if (!string.IsNullOrWhiteSpace(configuredUrl))
            {
                url = configuredUrl.Trim();
            }

            NewVersionFound = false;
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += (sender, e) =>
            {
                VersionFile file = VersionFile.Download((string)e.Argument);
                if (((BackgroundWorker)sender).CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                e.Result = file;
            };
            worker.RunWorkerCompleted += QueryServer_Completed;
            QueryServer_backgroundwoker = worker;
            worker.RunWorkerAsync(url);
        }

        /// <summary>
        /// Cancels a running check: its result is dropped and no event is raised for it.
        /// </summary>
        public static void Cancel_QueryServer_backgroundwoker()
        {
            if (QueryServer_backgroundwoker != null && QueryServer_backgroundwoker.IsBusy)
            {
                QueryServer_backgroundwoker.CancelAsync();
            }
            QueryServer_backgroundwoker = null;
        }

        private static void QueryServer_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled or replaced check ends here without a word.
            if (e.Cancelled || sender != QueryServer_backgroundwoker)
            {
                return;
            }
            QueryServer_backgroundwoker = null;

            VersionFile file = e.Error == null ? (VersionFile)e.Result : VersionFile.Failed(e.Error.Message);
            Version current = VersionFile.ProgramVersion();
            NewVersionFound = file.IsNewerThan(current);

            ServerStateChanged?.Invoke(null, EventArgs.Empty);

            if (NewVersionFound || !SetbackgroundUpdate)
            {
                ShowUpdateForm(file, current);
            }
        }

        private static void ShowUpdateForm(VersionFile file, Version current)
        {
            string message;
            if (file.Error != null)
            {
                message = "The update server could not be reached.\n" + file.Error;
            }
            else if (NewVersionFound)
            {
                message = "A new version " + file.Version + " is available.\nThis version is " + current + ".";
            }
            else
            {
                message = "This version " + current + " is up to date.";
            }

            Window form = new Window();
            form.Title = "Update";
            form.SizeToContent = SizeToContent.WidthAndHeight;
            form.ResizeMode = ResizeMode.NoResize;
            form.WindowStartupLocation = FormOwner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
            form.Topmost = IsTopmost;
            if (FormOwner != null && FormOwner.IsLoaded)
            {
                form.Owner = FormOwner;
            }

            StackPanel panel = new StackPanel();
            panel.Margin = new Thickness(16);
            panel.Children.Add(new TextBlock { Text = message, Margin = new Thickness(0, 0, 0, 12) });

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            if (NewVersionFound && file.DownloadLink != null)
            {
                Button download = new Button { Content = "Download", MinWidth = 80, Margin = new Thickness(0, 0, 8, 0) };
                download.Click += (s, a) =>
                {
                    Process.Start(file.DownloadLink);
                    form.Close();
                };
                buttons.Children.Add(download);
            }
            Button close = new Button { Content = "Close", MinWidth = 80, IsCancel = true };
            close.Click += (s, a) => form.Close();
            buttons.Children.Add(close);
            panel.Children.Add(buttons);

            form.Content = panel;
            form.Closed += (s, a) => UpdateFormCloseChanged?.Invoke(null, EventArgs.Empty);
            form.Show();
        }
    }
}
