/*
 * Lets only one copy of the app stay running, using a named mutex checked at startup; a second
 * copy exits unless it runs as administrator and a registry setting allows it to relaunch the
 * overclock page.
 */
using System.Windows;
using BelveZa.Alririo_Class;

namespace WelmeTo
{
    /// <summary>
    /// App.xaml 的互動邏輯
    /// </summary>
    public partial class App : Application
    {
        private static System.Threading.Mutex _mutex = null;
        protected override void OnStartup(StartupEventArgs e)
        {

            bool IsCreatedMutex = false;
            _mutex = new System.Threading.Mutex(true, "Alririo Display Widget", out IsCreatedMutex);

            if (!IsCreatedMutex)
            {
                // A second copy is kept only when it is elevated and the registry flag is set;
                // failing either check shuts it down.
                if (!Alririo_RunAsAdministrator.IsRunningAsAdministrator() || !AlririoReadWriteRegistry.AlririoGetSupportFunction_from_Registry("Overclock", "RelaunchOverclockPage"))
                {
                    App.Current.Shutdown();
                }
            }
            base.OnStartup(e);
        }


    }
}
