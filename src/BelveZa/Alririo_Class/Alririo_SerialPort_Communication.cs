using System;
using System.IO;
using System.IO.Ports;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Sends the screen orientation command ("1" portrait, "0" landscape) to the rotation device
    /// on a serial port.
    /// </summary>
    public static class Alririo_SerialPort_Communication
    {
        private const int BaudRate = 9600;
        private const int WriteTimeout_ms = 1000;

        /// <summary>
        /// Writes data to the first serial port present (lowest name in order), 9600 baud, 8 data
        /// bits, no parity, one stop bit, then closes the port. With no port present, or when
        /// the port is in use or gone, nothing is sent.
        /// </summary>
        public static void mySerial_SendDate(string data)
        {
            string[] portNames = SerialPort.GetPortNames();
            if (portNames.Length == 0)
            {
                return;
            }
            Array.Sort(portNames, StringComparer.OrdinalIgnoreCase);

            try
            {
                using (SerialPort mySerial = new SerialPort(portNames[0], BaudRate, Parity.None, 8, StopBits.One))
                {
                    mySerial.WriteTimeout = WriteTimeout_ms;
                    mySerial.Open();
                    mySerial.Write(data);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (IOException)
            {
            }
            catch (TimeoutException)
            {
            }
        }
    }
}
