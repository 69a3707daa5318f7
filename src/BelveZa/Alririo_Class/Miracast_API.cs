using System;
using System.Diagnostics;

namespace BelveZa.Alririo_Class
{
    class Miracast_API
    {
        public static bool IsOnLaunch = false;

        public static void RunMiracast_UWP()
        {
            if (!IsOnLaunch)
            {
                Process RunMiracast_UWP = new Process();
                // Set before starting so a second call while the picker is open does nothing; it
                // is cleared after the picker exits or if launching it fails.
                IsOnLaunch = true;
                try
                {
                    RunMiracast_UWP.StartInfo.FileName = "WirelessDisplaySwitch";
                    RunMiracast_UWP.StartInfo.CreateNoWindow = true;
                    RunMiracast_UWP.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    RunMiracast_UWP.StartInfo.RedirectStandardInput = true;
                    RunMiracast_UWP.StartInfo.RedirectStandardOutput = true;
                    RunMiracast_UWP.StartInfo.RedirectStandardError = true;
                    RunMiracast_UWP.StartInfo.UseShellExecute = false;
                    RunMiracast_UWP.Start();

                    // Blocks the calling thread for as long as the picker stays open.
                    RunMiracast_UWP.WaitForExit();
                    RunMiracast_UWP.Close();
                    IsOnLaunch = false;
                }
                catch (Exception)
                {
                    IsOnLaunch = false;
                }
            }

        }

    }
}
