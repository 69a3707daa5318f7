/*
 * Hosts the controls that start and stop a local WebSocket link, a Telnet link to a local port,
 * and webcam capture, and sends face add or delete requests over the WebSocket. Every handler
 * works through static members of WebSocketClient_API, TelnetClient and WebCamProcess, and passes
 * them the main window so they can report back to the GUI. Is1stBoot is a static flag on
 * WebSocketClient_API: the proximity and camera toggles set it, and only the delayed camera-off
 * path clears it. A face is added only after three training images have been captured, which
 * happens outside this page.
 */
using System;
using System.Threading.Tasks;

using System.Windows;
using System.Windows.Controls;
using System.Speech;
using System.Speech.Synthesis;
using System.Timers;

using System.Windows.Threading;
using Microsoft.Win32;

using System.Windows.Media.Imaging;

using System.Windows.Interop;

using System.IO.Ports;

using Alririo_Class;

namespace BelveZa.Page
{
    public partial class FaceID : System.Windows.Controls.Page
    {
        /// <summary>
        /// Takes the application's first window as the main window; if that window is another type,
        /// the cast gives null.
        /// </summary>
        WelmeTo.MainWindow Form = System.Windows.Application.Current.Windows[0] as WelmeTo.MainWindow;
        
        public FaceID()
        {
            InitializeComponent();

        }


        private void Button_close_systemsetting_Click(object sender, RoutedEventArgs e)
        {
            if (this.NavigationService.CanGoBack)
            {
                this.NavigationService.GoBack();
                // Runs only after a successful GoBack, so the main frame stays visible when there
                // is no history.
                Form.frame_main_page.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        
        private async void Toggle_AVCP_Unchecked(object sender, RoutedEventArgs e)
        {
            await WebSocketClient_API.CloseWebSocket();
        }


        

        
        /// <summary>
        /// The GUI handle is set before connecting, so the client already has the window when
        /// receiving starts.
        /// </summary>
        private async void Toggle_AVCP_Checked(object sender, RoutedEventArgs e)
        {
            WebSocketClient_API.Set_GUI_Handle(Form);
            await WebSocketClient_API.InitWebSocket("ws://127.0.0.1:3001");
            await WebSocketClient_API.StartReceiving();
            
        }


        /// <summary>
        /// Sets an Image control, so the caller must be on the UI thread.
        /// </summary>
        public void Set_WebcamPreviewScreen(BitmapImage PreviewImage)
        {
            Image_WebCam.Source = PreviewImage;
        }


        private async void Toggle_Proximity_Checked(object sender, RoutedEventArgs e)
        {
            // Is1stBoot is set before connecting, so it already holds when the first data arrives.
            WebSocketClient_API.Is1stBoot = true;
            await TelnetClient.Telnet_Connect("127.0.0.1", 39999);
            TelnetClient.Set_GUI_Handle(Form);
            TelnetClient.Telnet_SendData_Continuous("m");
            Label_Status.Content = "Running!";
        }

        private void Toggle_Proximity_Unchecked(object sender, RoutedEventArgs e)
        {
            TelnetClient.Telnet_Close();
            // Unchecking the camera toggle here fires Toggle_Camera_Unchecked, so proximity-off
            // also stops capture after its delay.
            Toggle_Camera.IsChecked = false;
        }

        private async void Toggle_Camera_Unchecked(object sender, RoutedEventArgs e)
        {
            // Waits 2 s before clearing Is1stBoot and stopping capture; a re-check during that
            // wait skips the stop.
            await Task.Delay(2000);
            if (Toggle_Camera.IsChecked == true)
            {
                return;
            }
            WebSocketClient_API.Is1stBoot = false;
            WebCamProcess.Stop_WebcamCapture_Task();
            Image_WebCam.Visibility = System.Windows.Visibility.Hidden;
        }

        private void Toggle_Camera_Checked(object sender, RoutedEventArgs e)
        {
            WebSocketClient_API.Is1stBoot = true;
            WebCamProcess.Start_WebcamCapture_Task(Form, Page_FaceID);

            Image_WebCam.Visibility = System.Windows.Visibility.Visible;
            
        }

        private async void button_InsertNewFace_Click(object sender, RoutedEventArgs e)
        {
            string FaceName = "";

            // The text box may only be read on the UI thread, so a call from another thread is
            // marshalled with Invoke.
            if (this.Dispatcher.CheckAccess())
            {
                FaceName = TextBox_FaceID.Text;
            }
            else
            {
                this.Dispatcher.Invoke(() =>
                {
                    FaceName = TextBox_FaceID.Text;
                });
            }

            // All three training images must be non-empty; otherwise the click does nothing.
            if (WebCamProcess.FaceImageTrain1 != "" && WebCamProcess.FaceImageTrain2 != "" && WebCamProcess.FaceImageTrain3 != "")
            {
                try
                {
                    await Task.Run(async () =>
                    {
                        // The request is sent only while the WebSocket is connected; otherwise it
                        // is dropped without notice.
                        if (WebSocketClient_API.IsAVCPConnect)
                        {
                            await WebSocketClient_API.SendData(AVCP_DataFormat.AddNewFaceID(FaceName, WebCamProcess.FaceImageTrain1, WebCamProcess.FaceImageTrain2, WebCamProcess.FaceImageTrain3));
                        }
                    });
                }
                catch (OperationCanceledException)
                {

                }
            }
        }

        private async void button_DeleteFace_Click(object sender, RoutedEventArgs e)
        {
            string FaceName = "";

            if (this.Dispatcher.CheckAccess())
            {
                FaceName = TextBox_FaceID.Text;
            }
            else
            {
                this.Dispatcher.Invoke(() =>
                {
                    FaceName = TextBox_FaceID.Text;
                });
            }

            try
            {
                await Task.Run(async () =>
                {
                    if (WebSocketClient_API.IsAVCPConnect)
                    {
                        await WebSocketClient_API.SendData(AVCP_DataFormat.DeleteFaceID(FaceName));
                    }
                });
            }
            catch (OperationCanceledException)
            {

            }
        }

        private void button_Capture_Click(object sender, RoutedEventArgs e)
        {
            // Sets a request flag on WebCamProcess; this page does no capture itself.
            WebCamProcess.IsCaptureFaceImage = true;
        }
    }
}
