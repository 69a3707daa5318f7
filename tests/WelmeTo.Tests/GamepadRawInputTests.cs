using System;
using System.Collections.Generic;
using System.Linq;
using AlririoRawInputHook;
using Xunit;

namespace WelmeTo.Tests
{
    /// <summary>
    /// The joystick hotkeys: how a WM_INPUT packet is split into its HID reports, and the button
    /// codes MainWindow acts on (it only acts when exactly one code comes back).
    /// </summary>
    public class GamepadRawInputTests
    {
        /// <summary>
        /// A RAWINPUT packet: header (type, size, hDevice, wParam), then RAWHID (size, count, data).
        /// </summary>
        private static byte[] Packet(int pointerSize, uint type, uint sizeHid, uint count, byte[] data)
        {
            var bytes = new List<byte>();
            bytes.AddRange(BitConverter.GetBytes(type));
            bytes.AddRange(BitConverter.GetBytes(0u));
            bytes.AddRange(pointerSize == 8 ? BitConverter.GetBytes(0x1234L) : BitConverter.GetBytes(0x1234));
            bytes.AddRange(Enumerable.Repeat((byte)0xFF, pointerSize)); // wParam
            bytes.AddRange(BitConverter.GetBytes(sizeHid));
            bytes.AddRange(BitConverter.GetBytes(count));
            bytes.AddRange(data);
            return bytes.ToArray();
        }

        [Fact]
        public void Packets_split_into_reports_and_buttons_into_single_codes()
        {
            byte[] data = { 1, 2, 3, 4, 5, 6 };
            foreach (int pointerSize in new[] { 4, 8 })
            {
                IntPtr device;
                byte[][] reports;
                Assert.True(RawInputData.TryParseHid(Packet(pointerSize, 2, 3, 2, data), pointerSize, out device, out reports));
                Assert.Equal(new IntPtr(0x1234), device);
                Assert.Equal(new[] { new byte[] { 1, 2, 3 }, new byte[] { 4, 5, 6 } }, reports);
            }

            IntPtr d;
            byte[][] r;
            // A mouse packet, a packet shorter than its reports claim, a cut header.
            Assert.False(RawInputData.TryParseHid(Packet(8, 0, 3, 2, data), 8, out d, out r));
            Assert.False(RawInputData.TryParseHid(Packet(8, 2, 3, 3, data), 8, out d, out r));
            Assert.False(RawInputData.TryParseHid(new byte[20], 8, out d, out r));

            // Nothing held is { 0 } (the release MainWindow waits for); a button held in two
            // reports of one packet is still one press.
            Assert.Equal(new ushort[] { 0 }, RawInputData.ToButtonCodes(new List<ushort>()));
            Assert.Equal(new ushort[] { 3 }, RawInputData.ToButtonCodes(new List<ushort> { 3, 3 }));
        }
    }
}
