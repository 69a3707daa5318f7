// Stand-in for the maker's sensor board library (SLAB_HID_DEVICE.Alririo_MCU_Sensor): a USB HID
// board that reports colour temperature, lux and distance. The board can't be had, so this
// stand-in registers nothing and reads the board's values from the text file Sensor.txt beside
// the exe: three whole numbers separated by spaces, commas or new lines, colour temperature in K,
// lux and distance in cm (e.g. "6500 300 60"). The file is read again on each call, so the values
// can be changed while the caller runs; with no file or an unreadable one the caller's values
// stay as they were.
using System;
using System.IO;

namespace SLAB_HID_DEVICE
{
    public class Alririo_MCU_Sensor
    {
        /// <summary>
        /// Registers the window that gets the board's arrival and removal notifications. No
        /// board, so nothing to register.
        /// </summary>
        public void InitMCU(IntPtr windowHandle)
        {
        }

        /// <summary>
        /// Reads the calibrated colour temperature (K), illuminance (lux) and distance (cm) from
        /// Sensor.txt beside the exe. With no file or an unreadable one the values stay unchanged.
        /// </summary>
        public void Read_Sensor_CalData(ref int CCT, ref int Lux, ref int Distance)
        {
            try
            {
                string[] values = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sensor.txt"))
                    .Split(new[] { ' ', ',', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                int cct, lux, distance;
                if (values.Length == 3 && int.TryParse(values[0], out cct) && int.TryParse(values[1], out lux) && int.TryParse(values[2], out distance))
                {
                    CCT = cct;
                    Lux = lux;
                    Distance = distance;
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Undoes InitMCU.
        /// </summary>
        public void UnregisterNotification()
        {
        }
    }
}
