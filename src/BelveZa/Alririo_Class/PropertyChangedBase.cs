using System.ComponentModel;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Change notice for list entries bound to the UI.
    /// </summary>
    public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string property)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(property));
        }

        /// <summary>
        /// An app's mode was changed in the app sync list: the new mode goes to the display's app
        /// list, as the registry restore in MainWindow sends it, and is saved for the model. Only
        /// an entry shown in a list (one with a subscriber) acts, so setting the mode while an
        /// entry is built sends and saves nothing.
        /// </summary>
        protected void RaisePropertyChanged(string property, string AppName, string Executable, string Mode)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler == null)
                return;
            handler(this, new PropertyChangedEventArgs(property));

            if (WelmeTo.MainWindow.curr_Device_if_PJT)
                AlririoMCCS_Projector_API.alririo_set_app_string(Executable, WelmeTo.MainWindow.ParsingDisplayMode(Mode), 0);
            else
                AlririoMCCS_API.alririo_set_app_string(Executable, WelmeTo.MainWindow.ParsingDisplayMode(Mode), 0);
            AlririoReadWriteRegistry.AlririoSetDisplayModeChange_to_Registry(WelmeTo.MainWindow.Get_Mondel_Name(), AppName, Executable, Mode);
        }
    }
}
