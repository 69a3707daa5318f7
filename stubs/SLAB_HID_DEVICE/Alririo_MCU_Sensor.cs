// Stand-in for the maker's sensor board library (SLAB_HID_DEVICE.Alririo_MCU_Sensor): a USB HID
// board that reports colour temperature, lux and distance. The board can't be had, so this
// plain stand-in only lets the callers run: it registers nothing and reads nothing, leaving the
// caller's values as they were.
using System;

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
        /// Reads the calibrated colour temperature (K), illuminance (lux) and distance (cm).
        /// With no board attached nothing is read and the values stay unchanged.
        /// </summary>
        public void Read_Sensor_CalData(ref int CCT, ref int Lux, ref int Distance)
        {
        }

        /// <summary>
        /// Undoes InitMCU.
        /// </summary>
        public void UnregisterNotification()
        {
        }
    }
}
