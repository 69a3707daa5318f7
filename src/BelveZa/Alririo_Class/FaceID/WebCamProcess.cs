using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

using OpenCvSharp;

namespace Alririo_Class
{
    /// <summary>
    /// Reads the webcam for the FaceID page: each frame goes to the page's preview, and when
    /// IsCaptureFaceImage is raised the next frame is kept as a training picture.
    /// </summary>
    public static class WebCamProcess
    {
        /// <summary>
        /// The three training pictures as base64 JPEG, "" until taken. Captures fill the first
        /// empty one; a capture after all three are taken starts a new set.
        /// </summary>
        public static string FaceImageTrain1 = "";
        public static string FaceImageTrain2 = "";
        public static string FaceImageTrain3 = "";

        /// <summary>
        /// Raised by the page's Capture button; the capture loop takes the next frame and lowers
        /// it again.
        /// </summary>
        public static bool IsCaptureFaceImage = false;

        private static CancellationTokenSource Capture_Cancel;

        /// <summary>
        /// Starts reading the first webcam on a worker thread and returns at once. A capture
        /// already running is stopped first.
        /// </summary>
        public static void Start_WebcamCapture_Task(WelmeTo.MainWindow Form, BelveZa.Page.FaceID Page_FaceID)
        {
            Stop_WebcamCapture_Task();

            CancellationTokenSource cancel = new CancellationTokenSource();
            Capture_Cancel = cancel;
            Task.Run(() => WebcamCapture(Form, Page_FaceID, cancel.Token));
        }

        /// <summary>
        /// Stops the capture; the camera is released when the loop sees it.
        /// </summary>
        public static void Stop_WebcamCapture_Task()
        {
            if (Capture_Cancel != null)
            {
                Capture_Cancel.Cancel();
                Capture_Cancel = null;
            }
        }

        private static void WebcamCapture(WelmeTo.MainWindow Form, BelveZa.Page.FaceID Page_FaceID, CancellationToken cancel)
        {
            try
            {
                using (VideoCapture camera = new VideoCapture(0))
                using (Mat frame = new Mat())
                {
                    if (!camera.IsOpened())
                    {
                        Console.WriteLine("FaceID: no webcam found");
                        return;
                    }
                    while (!cancel.IsCancellationRequested)
                    {
                        if (!camera.Read(frame) || frame.Empty())
                        {
                            Thread.Sleep(100);
                            continue;
                        }

                        byte[] jpeg;
                        Cv2.ImEncode(".jpg", frame, out jpeg);

                        if (IsCaptureFaceImage)
                        {
                            Store_FaceImage(Convert.ToBase64String(jpeg));
                            IsCaptureFaceImage = false;
                        }

                        BitmapImage preview = new BitmapImage();
                        preview.BeginInit();
                        preview.CacheOption = BitmapCacheOption.OnLoad;
                        preview.StreamSource = new MemoryStream(jpeg);
                        preview.EndInit();
                        preview.Freeze();

                        Form.Dispatcher.Invoke(() => Page_FaceID.Set_WebcamPreviewScreen(preview));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("FaceID: webcam capture stopped: " + ex.Message);
            }
        }

        /// <summary>
        /// Puts the picture in the first empty training slot, or starts a new set when all
        /// three are taken.
        /// </summary>
        internal static void Store_FaceImage(string image)
        {
            if (FaceImageTrain1 == "")
            {
                FaceImageTrain1 = image;
            }
            else if (FaceImageTrain2 == "")
            {
                FaceImageTrain2 = image;
            }
            else if (FaceImageTrain3 == "")
            {
                FaceImageTrain3 = image;
            }
            else
            {
                FaceImageTrain1 = image;
                FaceImageTrain2 = "";
                FaceImageTrain3 = "";
            }
        }
    }
}
