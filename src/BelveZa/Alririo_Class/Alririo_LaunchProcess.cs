using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Starts and stops one helper program that runs beside this utility (the auto aim-point
    /// colour helper).
    /// </summary>
    public static class Alririo_LaunchProcess
    {
        /// <summary>
        /// Process name of the helper started by Eanble_Specific_Process; null while none is.
        /// </summary>
        private static string Specific_ProcessName = null;

        /// <summary>
        /// Starts the helper fileName (relative paths are taken from the current directory) with
        /// workingDirectory as its working folder, unless a process named processName already
        /// runs. The name is remembered for Disable_Specific_Process. A missing helper is not an
        /// error: nothing is started.
        /// </summary>
        public static void Eanble_Specific_Process(string fileName, string processName, string workingDirectory)
        {
            Specific_ProcessName = processName;

            Process[] running = Process.GetProcessesByName(processName);
            bool isRunning = running.Length > 0;
            foreach (Process PD in running)
            {
                PD.Dispose();
            }
            if (isRunning)
            {
                return;
            }

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = Path.GetFullPath(fileName);
            startInfo.WorkingDirectory = Path.GetFullPath(workingDirectory);
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            try
            {
                Process.Start(startInfo)?.Dispose();
            }
            catch (Win32Exception)
            {
                // The helper is not installed or cannot start: the feature then gets no input.
            }
        }

        /// <summary>
        /// Ends every process with the name given to the last Eanble_Specific_Process call. Does
        /// nothing when no helper was started.
        /// </summary>
        public static void Disable_Specific_Process()
        {
            if (Specific_ProcessName == null)
            {
                return;
            }

            foreach (Process PD in Process.GetProcessesByName(Specific_ProcessName))
            {
                try
                {
                    PD.Kill();
                    PD.WaitForExit(1000);
                }
                catch (Win32Exception)
                {
                }
                catch (InvalidOperationException)
                {
                    // The process exited by itself in the meantime.
                }
                PD.Dispose();
            }
            Specific_ProcessName = null;
        }
    }
}
