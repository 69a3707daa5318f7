/*
 * Builds a list of running desktop programs from the visible, titled top-level windows.
 * GetAllOpenedApp_info calls GetOpenWindows, which clears three shared static lists and collects
 * window handles through user32. It then hands each handle to GetAppName, which finds the owning
 * process and its file path and appends at most one entry per executable to the lists. The three
 * lists stay index-aligned, so entry i in each describes the same program. IsCancelQuery is read
 * here, never set, and stops the walk before the next window, leaving what was gathered so far.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System;
using System.IO;
using System.Diagnostics;

namespace BelveZa.Alririo_Class
{
    public class AlririoQueryAllOpenedApp
    {
        #region 
        public static List<string> Refresh_APP_Name_List = new List<string>();
        public static List<string> Refresh_APP_ExecuteFile_List = new List<string>();
        public static List<string> Refresh_APP_Path_List = new List<string>();

        /// <summary>
        /// Checked once per window in GetAllOpenedApp_info; being public and static, any caller can
        /// set it to end a query early.
        /// </summary>
        public static bool IsCancelQuery = false;
        #endregion
        [DllImport("USER32.DLL")]
        private static extern bool EnumWindows(EnumWindowsProc enumFunc, int lParam);

        [DllImport("USER32.DLL")]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("USER32.DLL")]
        private static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("USER32.DLL")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("USER32.DLL")]
        private static extern IntPtr GetShellWindow();

        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern IntPtr GetWindowThreadProcessId(IntPtr hWnd, out int Processid);


        /// <summary>
        /// Callback signature for EnumWindows; returning true tells Windows to continue to the next
        /// window.
        /// </summary>
        private delegate bool EnumWindowsProc(IntPtr hWnd, int lParam);

        /// <summary>
        /// Returns the shared static list itself, not a copy, so callers see later clears and
        /// additions by GetOpenWindows and GetAppName.
        /// </summary>
        public List<string> Get_Refresh_APP_Nema_List()
        {
            return Refresh_APP_Name_List;
        }

        public List<string> Get_Refresh_APP_ExecuteFile_List()
        {
            return Refresh_APP_ExecuteFile_List;
        }

        public List<string> Get_Refresh_APP_Path_List()
        {
            return Refresh_APP_Path_List;
        }

        public static IDictionary<IntPtr, string> GetOpenWindows()
        {
            
            // Clearing before enumeration means each query starts from empty lists, since
            // GetAppName only appends.
            Refresh_APP_Name_List.Clear();
            Refresh_APP_ExecuteFile_List.Clear();
            Refresh_APP_Path_List.Clear();


            // The desktop shell window is compared by handle and skipped, so the desktop itself is
            // not listed.
            IntPtr shellWindow = GetShellWindow();
            Dictionary<IntPtr, string> windows = new Dictionary<IntPtr, string>();

            EnumWindows(delegate (IntPtr hWnd, int lParam)
            {
                if (hWnd == shellWindow) return true;
                if (!IsWindowVisible(hWnd)) return true;

                // Untitled windows are skipped, so only windows with a caption reach GetAppName.
                int length = GetWindowTextLength(hWnd);
                if (length == 0) return true;

                StringBuilder builder = new StringBuilder(length);
                // GetWindowText's count includes the terminating null, so length + 1 is passed to
                // let all length characters of the title be copied.
                GetWindowText(hWnd, builder, length + 1);

                // Keyed by handle, so each window appears once even when several windows share a
                // title.
                windows[hWnd] = builder.ToString();
                return true;

            }, 0);

            return windows;
        }



        public static int GetWindowProcessID(IntPtr hwnd)
        {
            // GetWindowThreadProcessId writes the process ID through the out parameter; its return
            // value, the thread ID, is discarded.
            int pid = 1;
            GetWindowThreadProcessId(hwnd, out pid);
            return pid;
        }


        /// <summary>
        /// Adds one program per distinct executable name, compared case-insensitively; later
        /// windows of the same executable are ignored. The utility itself, named BelveZa, is left
        /// out.
        /// </summary>
        public static void GetAppName(IntPtr hwnd, string App_Title)
        {
            string executeFile_name = "";
            string file_path = "";
            string Name = "";
            Boolean Not_Expected_result = true;
            Boolean Win10 = false;


            // If the process has exited since enumeration, GetProcessById throws
            // ArgumentException, which reaches the caller.
            Process windowsProcess = Process.GetProcessById(GetWindowProcessID(hwnd));
            Name = windowsProcess.ProcessName;

            // A null path from UwpUtils.GetProcessFilePath leaves this window out of the lists.
            file_path = UwpUtils.GetProcessFilePath(hwnd, ref Win10);

            if (file_path != null)
            {
                executeFile_name = Path.GetFileName(file_path);
                // A FileNotFoundException from reading version info is swallowed, so that window
                // is skipped and the query continues.
                try
                {
                    // The file's version description is preferred as the display name; a file with
                    // an empty description shows under its process name instead.
                    Name = FileVersionInfo.GetVersionInfo(file_path).FileDescription;
                    if (string.IsNullOrEmpty(Name))
                    {
                        Name = windowsProcess.ProcessName;
                    }
                    /*有時候Process.FileDescription會是空白*/
                    if (string.Compare(Name, "BelveZa", true) != 0)
                    {
                        // With an empty list there is nothing to compare, so the first program is
                        // added directly.
                        if (Refresh_APP_ExecuteFile_List.Count == 0)
                        {
                            Refresh_APP_Name_List.Add(Name);
                            Refresh_APP_ExecuteFile_List.Add(executeFile_name);
                            Refresh_APP_Path_List.Add(file_path);
                        }
                        else
                        {
                            // Every existing entry is scanned and any case-insensitive match
                            // clears Not_Expected_result, so NOTEPAD.EXE counts as already present
                            // when notepad.exe is listed.
                            for (int i = 0; i < Refresh_APP_ExecuteFile_List.Count; i++)
                            {
                                if (string.Compare(executeFile_name, Refresh_APP_ExecuteFile_List[i], true) == 0)
                                {
                                    Not_Expected_result = false;
                                }
                            }

                            if (Not_Expected_result)
                            {
                                Refresh_APP_Name_List.Add(Name);
                                Refresh_APP_ExecuteFile_List.Add(executeFile_name);
                                Refresh_APP_Path_List.Add(file_path);
                            }
                        }
                    }
                }
                catch (FileNotFoundException)
                {
                }
            }
        }
        
        public static void GetAllOpenedApp_info()
        {
            
            IDictionary<IntPtr, string> allWindows = GetOpenWindows();
            foreach (KeyValuePair<IntPtr, string> window in allWindows)
            {
                // Cancellation is checked only between windows, so a window already being resolved
                // by GetAppName is finished first.
                if (IsCancelQuery)
                {
                    return;
                }
                IntPtr hwnd = window.Key;
                string title = window.Value;
                GetAppName(hwnd, title);
            }
        }
    }
}
