/*
 * Launches and controls an external console program that mirrors a USB-connected phone, and
 * defines a bindable list item for per-application display modes. RunUSBDisplay starts the
 * executable with a frame-rate argument and reads its standard error line by line until that
 * stream ends. It uses the text to set the shared launched flag and to post notifications to the
 * main window on that window's UI thread. Window maximize, restore and close act on every process
 * found by the console's name. The rotation helpers change the window state first and then run a
 * batch file.
 */
using System;
using System.Diagnostics;
using System.Linq;

using System.Runtime.InteropServices;
using BelveZa.Page;

namespace BelveZa.Alririo_Class
{
    class Alririo_USB_Display_API
    {
        /// <summary>
        /// Set to true only once the console's stderr reports "Initial texture:", and cleared after
        /// the process exits normally. While it is true, RunUSBDisplay returns at once without
        /// starting a second console.
        /// </summary>
        public static bool USBDIsplayIsLaunched = false;
        private static string log_line = "";

        /// <summary>
        /// Evaluated when this class's static fields are initialized, so the application's first
        /// window must already exist by then. The `as` cast gives null if that window is not a
        /// MainWindow.
        /// </summary>
        private static WelmeTo.MainWindow Form = System.Windows.Application.Current.Windows[0] as WelmeTo.MainWindow;

        public static DateTime USB_Display_StartTime;
        public static DateTime USB_Display_EndTime;

        private static string MonitorFullIDPath = "";

        const int Notification_DelayTime_DetectUSB = 3000;
        const int Notification_DelayTime_StartUSBDisplay = 1000;

        /// <summary>
        /// Win32 message that asks a window to close. Close_USB_Display_Process sends it so the
        /// console shuts itself down rather than being killed.
        /// </summary>
        const uint WM_CLOSE = 0x0010;

        /// <summary>
        /// P/Invoke for synthesizing keystrokes, declared together with the virtual-key codes for F
        /// and Control below.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern void keybd_event(byte bVk, byte bScan, UInt32 dwFlags, UInt32 dwExtraInfo);
        public const byte vbKeyF = 0x46;
        public const byte vbKeyControl = 17;

        /// <summary>
        /// Handle to the console started by RunUSBDisplay; each launch replaces it.
        /// </summary>
        private static Process USBDisplay_Process;
        /* API Function */
        public static void Set_FullIDPath_ScreenRotation(string FullIDPath)
        {
            MonitorFullIDPath = FullIDPath;
        }

        #region Launch_Exit_FullScreen_Mode
        /// <summary>
        /// Maximizes the main window of every running AlririoSmartConsole process. With none
        /// running, nothing happens.
        /// </summary>
        public static void FullScreen()
        {
            foreach (Process PD in Process.GetProcessesByName("AlririoSmartConsole"))
            {
                Alririo_SetWindowPos.ShowWindow(PD.MainWindowHandle, Alririo_SetWindowPos.WindowShowStyle.ShowMaximized);

            }

        }

        /// <summary>
        /// Restores every console window to its normal size, the counterpart of FullScreen.
        /// </summary>
        public static void ExitFullScreen()
        {
            foreach (Process PD in Process.GetProcessesByName("AlririoSmartConsole"))
            {
                Alririo_SetWindowPos.ShowWindow(PD.MainWindowHandle, Alririo_SetWindowPos.WindowShowStyle.ShowNormal);

            }

        }
        #endregion


        #region Set_Rotation_PortraitMode_and_LandscapeMode
        /// <summary>
        /// Leaves full screen first, then runs Portrait.bat relative to the working directory and
        /// blocks until it exits. Returns false when Start starts nothing or throws, for example
        /// when the file is missing. The batch file's exit code is not checked, so true only means
        /// it ran to completion.
        /// </summary>
        public static bool SetPortraitMode_to_Phone()
        {
            ExitFullScreen();

            Process SetScreenRotation = new Process();
            try
            {

                SetScreenRotation.StartInfo.FileName = "USBDisplay\\Portrait.bat";
                SetScreenRotation.StartInfo.CreateNoWindow = true;
                SetScreenRotation.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                SetScreenRotation.StartInfo.RedirectStandardInput = true;
                SetScreenRotation.StartInfo.RedirectStandardOutput = true;
                SetScreenRotation.StartInfo.RedirectStandardError = true;
                SetScreenRotation.StartInfo.UseShellExecute = false;

                if (SetScreenRotation.Start() == false)
                {
                    return false;
                }
                else
                {

                    SetScreenRotation.WaitForExit();
                    SetScreenRotation.Close();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same steps as the portrait method, but maximizes the console and runs Landscape.bat
        /// instead.
        /// </summary>
        public static bool SetLandscapeMode_to_Phone()
        {
            FullScreen();

            Process SetScreenRotation = new Process();
            try
            {

                SetScreenRotation.StartInfo.FileName = "USBDisplay\\Landscape.bat";
                SetScreenRotation.StartInfo.CreateNoWindow = true;
                SetScreenRotation.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                SetScreenRotation.StartInfo.RedirectStandardInput = true;
                SetScreenRotation.StartInfo.RedirectStandardOutput = true;
                SetScreenRotation.StartInfo.RedirectStandardError = true;
                SetScreenRotation.StartInfo.UseShellExecute = false;

                if (SetScreenRotation.Start() == false)
                {
                    return false;
                }
                else
                {

                    SetScreenRotation.WaitForExit();
                    SetScreenRotation.Close();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion


        /* USB Display_UWP Launching*/
        public static bool RunUSBDisplay()
        {
            // Blocks the calling thread for the whole mirroring session. Every path returns true,
            // including the catch, so callers cannot use the result to detect a failed launch.
            if (USBDIsplayIsLaunched == false)
            {
                BelveZa.Page.USB_Display.IsNeedtoShowWaitingUI = true;
                // WPF resources and pages may only be touched on the window's dispatcher thread.
                // From another thread, the same notification and refresh are marshalled there with
                // a synchronous Invoke. A missing resource key falls back to the English text.
                if (Form.Dispatcher.CheckAccess())
                {
                    if (Form.Resources["Notification_DetectUSB"] != null)
                    {
                        Form.SetNotificationInfo(Notification_DelayTime_DetectUSB, Form.Resources["Notification_DetectUSB"].ToString(), " ");
                    }
                    else
                    {
                        Form.SetNotificationInfo(Notification_DelayTime_DetectUSB, "Detect USB Device, processing...", " ");
                    }
                    if (BelveZa.Page.USB_Display.IsLaunchUSBPage)
                    {
                        // Reloads the frame's current content so the page can show the changed
                        // state.
                        Form.frame_main_page.NavigationService.Refresh();
                    }
                }
                else
                {
                    Form.Dispatcher.Invoke(new Action(() => {

                        if (Form.Resources["Notification_DetectUSB"] != null)
                        {
                            Form.SetNotificationInfo(Notification_DelayTime_DetectUSB, Form.Resources["Notification_DetectUSB"].ToString(), " ");
                        }
                        else
                        {
                            Form.SetNotificationInfo(Notification_DelayTime_DetectUSB, "Detect USB Device, processing...", " ");
                        }
                        if (BelveZa.Page.USB_Display.IsLaunchUSBPage)
                        {
                            Form.frame_main_page.NavigationService.Refresh();
                        }

                    }));
                }
                USBDisplay_Process = new Process();
                try
                {

                    USBDisplay_Process.StartInfo.FileName = "USBDisplay\\AlririoSmartConsole.exe";
                    // For example, with Is_USB_Display_60FPS true the arguments become
                    // --window-title "Alririo Smart Console" --max-fps 60; otherwise the cap is
                    // 30.
                    USBDisplay_Process.StartInfo.Arguments = "--window-title \"Alririo Smart Console\" " + (WelmeTo.MainWindow.Is_USB_Display_60FPS ? "--max-fps 60" : "--max-fps 30");

                    USBDisplay_Process.StartInfo.CreateNoWindow = true;
                    USBDisplay_Process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    USBDisplay_Process.StartInfo.RedirectStandardInput = true;
                    USBDisplay_Process.StartInfo.RedirectStandardOutput = true;
                    USBDisplay_Process.StartInfo.RedirectStandardError = true;
                    USBDisplay_Process.StartInfo.UseShellExecute = false;

                    USBDisplay_Process.Start();
                    // Starts asynchronous reading of stdout with no handler attached in this
                    // class. This keeps that pipe drained so the child does not stall on a full
                    // buffer while stderr is read synchronously below.
                    USBDisplay_Process.BeginOutputReadLine();

                    // ReadLine blocks until the child writes a line. The loop ends only when the
                    // child closes stderr, normally when it exits.
                    while (!USBDisplay_Process.StandardError.EndOfStream)
                    {
                        log_line = USBDisplay_Process.StandardError.ReadLine();
                        // The first texture line marks the point where mirroring is actually
                        // running. Only then are the launched flag and the start notification set.
                        if (log_line.Contains("Initial texture:"))
                        {
                            USBDIsplayIsLaunched = true;
                            if (Form.Dispatcher.CheckAccess())
                            {
                                if (Form.Resources["Notification_StartUSBDisplay"] != null)
                                {
                                    Form.SetNotificationInfo(Notification_DelayTime_StartUSBDisplay, Form.Resources["Notification_StartUSBDisplay"].ToString(), " ");
                                }
                                else
                                {
                                    Form.SetNotificationInfo(Notification_DelayTime_StartUSBDisplay, "Start USB Display", " ");
                                }
                                if (BelveZa.Page.USB_Display.IsLaunchUSBPage)
                                {
                                    Form.frame_main_page.NavigationService.Refresh();
                                }
                            }
                            else
                            {
                                Form.Dispatcher.Invoke(new Action(() =>
                                {

                                    if (Form.Resources["Notification_StartUSBDisplay"] != null)
                                    {
                                        Form.SetNotificationInfo(Notification_DelayTime_StartUSBDisplay, Form.Resources["Notification_StartUSBDisplay"].ToString(), " ");
                                    }
                                    else
                                    {
                                        Form.SetNotificationInfo(Notification_DelayTime_StartUSBDisplay, "Start USB Display", " ");
                                    }
                                    if (BelveZa.Page.USB_Display.IsLaunchUSBPage)
                                    {
                                        Form.frame_main_page.NavigationService.Refresh();
                                    }

                                }));
                            }
                        }
                        else if (log_line.Contains("Press any key to continue"))
                        {
                            USBDisplay_Process.StandardInput.WriteLine("exit");

                        }
                    }

                    // Once stderr has ended, waits for the process to exit, releases its handle
                    // and clears the flag so a later call can launch again.
                    USBDisplay_Process.WaitForExit();
                    USBDisplay_Process.Close();
                    USBDIsplayIsLaunched = false;

                    return true;
                }
                catch (Exception)
                {
                    return true;
                }

            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Sends WM_CLOSE to the main window of each console process. SendMessage returns only
        /// after the window has handled the message. If the console then exits, its stderr ends and
        /// a pending RunUSBDisplay call returns.
        /// </summary>
        public static void Close_USB_Display_Process()
        {
            foreach (Process PD in Process.GetProcessesByName("AlririoSmartConsole"))
            {
                Alririo_SetWindowPos.SendMessage(PD.MainWindowHandle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);

            }
        }
    }

    /// <summary>
    /// List item describing one application and its display mode. Both notifying setters raise
    /// change events only when the new value differs from the stored one.
    /// </summary>
    public class AlririoDisplayMode_List : PropertyChangedBase
    {
        private bool _IsAddApp = false;
        private string _ModeList = "";

        public string ApplicationName { get; set; }
        public string Executable { get; set; }
        public int Lenth { get; set; }
        public System.Windows.Media.ImageSource FileIcon { set; get; }
        public bool IsAddApp
        {
            get
            {
                return _IsAddApp;
            }
            set
            {
                if (_IsAddApp != value)
                {
                    _IsAddApp = value;
                    // Reports the change by property name only, through the base class.
                    OnPropertyChanged("IsAddApp");
                }
            }
        }
        public string ModeList
        {
            get
            {
                return _ModeList;
            }
            set
            {
                if (_ModeList != value)
                {
                    _ModeList = value;
                    // Unlike IsAddApp, this passes the application name, the executable and the
                    // new mode to RaisePropertyChanged along with the property name.
                    RaisePropertyChanged("ModeList", ApplicationName, Executable, _ModeList);
                }
            }
        }
    }
}
