/*
 * Reads colour temperature, brightness and distance from an MCU sensor on a background thread,
 * shows them in labels and moves two ellipse markers. Each reading is also buffered as a CSV row
 * in memory. The file is written only when a running read thread is stopped, and the MCU
 * notification is unregistered at that point. The buffer is created once in the constructor, so
 * each stop writes every row since the page was created to the same timestamped file.
 */
using System;
using System.Text;

using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Speech;
using System.Speech.Synthesis;
using System.Timers;

using System.Windows.Threading;
using Microsoft.Win32;
using System.Diagnostics;

using System.Threading;

using System.Windows.Interop;


namespace BelveZa.Page
{
    public partial class Sensor_Data : System.Windows.Controls.Page
    {
        WelmeTo.MainWindow Form = System.Windows.Application.Current.Windows[0] as WelmeTo.MainWindow;

        Thread MCU_Read_Thread;

        string CVSFilePath = "SensorData.csv";
        StringBuilder csv = new StringBuilder();

        /// <summary>
        /// Maps CCT to the CT marker's left margin: CCT 6500 gives 0.083636 × 4500 + 10 = 386.36,
        /// truncated to 386, and CCT 2000 gives 10.
        /// </summary>
        const double factor = 0.083636;
        const int startK = 2000;
        const int position_offset = 10; 

        SLAB_HID_DEVICE.Alririo_MCU_Sensor Sensor_MUC_API = new SLAB_HID_DEVICE.Alririo_MCU_Sensor();
        public Sensor_Data()
        {
            InitializeComponent();
            WindowInteropHelper Main_NXEWindow_Helper = new WindowInteropHelper(Form);
            IntPtr WPFWindows_Handle = Main_NXEWindow_Helper.Handle;

            // The MCU is set up with the process main window handle, not the WPF handle computed
            // above.
            Sensor_MUC_API.InitMCU(Process.GetCurrentProcess().MainWindowHandle);

            // Fixes the CSV file name and header once, when the page is created.
            InitWriteDatatoCSV();

        }

        private void Button_Close_SensorPage_Click(object sender, RoutedEventArgs e)
        {
            if (this.NavigationService.CanGoBack)
            {
                this.NavigationService.GoBack();
                Form.frame_main_page.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private void Toggle_Sensor_Checked(object sender, RoutedEventArgs e)
        {
            MCU_Read_Thread = new Thread(ReadSensor_Data);
            // A background thread does not keep the process alive after the main window closes.
            MCU_Read_Thread.IsBackground = true;
            MCU_Read_Thread.Start();
        }

        private void Toggle_Sensor_Unchecked(object sender, RoutedEventArgs e)
        {
            Stop_MCU_Read_Thread();
        }

        public void Stop_MCU_Read_Thread()
        {
            if (MCU_Read_Thread != null)
            {
                
                // The CSV is saved and the notification unregistered only when the thread is still
                // alive; a second stop call finds null and does nothing.
                if (MCU_Read_Thread.IsAlive)
                {
                    MCU_Read_Thread.Abort();
                    MCU_Read_Thread = null;

                    WritetoCSV();
                    
                    Sensor_MUC_API.UnregisterNotification();
                }
            }
        }

        /// <summary>
        /// Loops until aborted, taking about one reading every 200 ms plus the read time. Each row
        /// is buffered before the UI is touched.
        /// </summary>
        private void ReadSensor_Data()
        {
            int Lux = 0, CCT = 0, Distance = 0;
            while (true)
            {
                Sensor_MUC_API.Read_Sensor_CalData(ref CCT, ref Lux, ref Distance);

                SetDatatoCSV(Lux, CCT, Distance);

                // On this worker thread CheckAccess is false, so the Invoke branch runs; the
                // direct branch updates only the labels and does not move the markers.
                if (this.Dispatcher.CheckAccess())
                {
                    Label_CCT_Data.Content = CCT.ToString() + " K";
                    Label_Brightness_Data.Content = Lux.ToString() + " Lux";
                    Label_Distance_Data.Content = Distance.ToString() + " CM";
                }
                else
                {
                    // Invoke is synchronous, so the lambda sees this pass's Lux, CCT and Distance
                    // before the next read changes them.
                    this.Dispatcher.Invoke(() =>
                    {
                        Label_CCT_Data.Content = CCT.ToString() + " K";
                        Label_Brightness_Data.Content = Lux.ToString() + " Lux";
                        Label_Distance_Data.Content = Distance.ToString() + " CM";

                        int CT_position = (int)((factor * (CCT - startK)) + position_offset);

                        // Lux 1000 gives 44.43 + 245 = 289.43, truncated to 289. Lux 10240 gives
                        // exactly 700; larger values are clamped to 700 and results below 245 to
                        // 245. The CT position has no clamp.
                        int Bright_position = (int)((0.04443359375d * Lux) + 245);
                        
                        if(Bright_position > 700)
                        {
                            Bright_position = 700;
                        }
                        
                        if (Bright_position < 245)
                        {
                            Bright_position = 245;
                        }
                        

                        Ellipse_CT.Margin = new Thickness(CT_position, 0, 0, 3);
                        Ellipse_Lux.Margin = new Thickness(Bright_position, 377, 0, 3);

                    });
                }
                Thread.Sleep(200);
            }
        }

        private void InitWriteDatatoCSV()
        {
            csv = new StringBuilder();
            Console.WriteLine(DateTime.Now.TimeOfDay);

            // The "h" specifier is the 12-hour hour with no AM/PM marker.
            CVSFilePath = "SensorData_" + DateTime.Now.ToString("yyyy_MM_dd_h_mm_ss") + ".csv";
            Console.WriteLine(CVSFilePath);

            var newLine = string.Format("{0}, {1}, {2}, {3}", "Lux", "CCT", "Distance", "TimeStamp");
            csv.AppendLine(newLine);
        }

        private void SetDatatoCSV(int Lux, int CCT, int Distance)
        {
            var newLine = string.Format("{0}, {1}, {2}, {3}", Lux, CCT, Distance, DateTime.Now.TimeOfDay);
            
            csv.AppendLine(newLine);
        }

        private void WritetoCSV()
        {
            // Replaces the whole file with the buffer's current contents.
            File.WriteAllText(CVSFilePath, csv.ToString());
        }
    }
}
