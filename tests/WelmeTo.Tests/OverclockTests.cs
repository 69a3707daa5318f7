using System;
using System.IO;
using System.Linq;
using BelveZa.Alririo_Class;
using Microsoft.Win32;
using Xunit;

namespace WelmeTo.Tests
{
    /// <summary>
    /// The overclock job as MainWindow.DeviceTools.cs and the OverClock page run it: the model's file
    /// EDID\&lt;model&gt;.bin beside the program gives the overclocked refresh rate, and enabling
    /// writes that EDID as the monitor's EDID_OVERRIDE (on Mono's registry).
    /// </summary>
    public class OverclockTests
    {
        private const string DisplayKey = @"SYSTEM\CurrentControlSet\Enum\DISPLAY";

        /// <summary>
        /// A two-block EDID whose first detailed timing is 1920 x 1080 with 160 + 31 blanking at a
        /// pixel clock of 33277 x 10 kHz: 332 770 000 / (2080 * 1111) = 144.001, so 144 Hz.
        /// </summary>
        private static byte[] MakeEdid()
        {
            byte[] edid = new byte[256];
            new byte[] { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00 }.CopyTo(edid, 0);
            edid[18] = 1; edid[19] = 4; edid[126] = 1;
            // clock FD 81; h active 0x780, blank 0x0A0; v active 0x438, blank 0x01F.
            new byte[] { 0xFD, 0x81, 0x80, 0xA0, 0x70, 0x38, 0x1F, 0x40 }.CopyTo(edid, 54);
            edid[128] = 0x02; edid[129] = 0x03;
            for (int block = 0; block < 256; block += 128)
            {
                int sum = 0;
                for (int i = 0; i < 127; i++) { sum += edid[block + i]; }
                edid[block + 127] = (byte)((256 - sum % 256) % 256);
            }
            return edid;
        }

        /// <summary>
        /// Writes the model's EDID file, runs the job, and removes the file and the test monitor's keys.
        /// </summary>
        private static void WithEdidFile(byte[] content, Action<string, string> job)
        {
            string model = "TestEDID_" + Guid.NewGuid().ToString("N");
            string device = "TST" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EDID");
            bool madeDir = !Directory.Exists(dir);
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, model + ".bin");
            if (content != null) { File.WriteAllBytes(file, content); }
            try
            {
                job(model, device);
            }
            finally
            {
                File.Delete(file);
                if (madeDir) { Directory.Delete(dir, true); }
                using (RegistryKey display = Registry.LocalMachine.OpenSubKey(DisplayKey, true))
                {
                    if (display != null) { display.DeleteSubKeyTree(device, false); }
                }
            }
        }

        private static RegistryKey OpenOverride(string device)
        {
            return Registry.LocalMachine.OpenSubKey(DisplayKey + "\\" + device + @"\5&1a2b3c&0&UID1\Device Parameters\EDID_OVERRIDE");
        }

        [Fact]
        public void Model_EDID_gives_its_refresh_rate_and_is_written_and_removed_as_override()
        {
            byte[] edid = MakeEdid();
            WithEdidFile(edid, (model, device) =>
            {
                Assert.True(Alririo_ReadEDID.AlririoReadEDIDfromFile(model));
                Assert.Equal(144, Alririo_ReadEDID.Overclock_Refresh_Rate);

                Alririo_ReadEDID.AlririoSetEDID_OVERRIDE(device, @"5&1a2b3c&0&UID1");
                using (RegistryKey key = OpenOverride(device))
                {
                    // One 128-byte value per block, named by its number.
                    Assert.Equal(new[] { "0", "1" }, key.GetValueNames().OrderBy(n => n));
                    Assert.Equal(edid.Take(128).ToArray(), (byte[])key.GetValue("0"));
                    Assert.Equal(edid.Skip(128).ToArray(), (byte[])key.GetValue("1"));
                }

                Alririo_ReadEDID.AlririoDeleteEDID_OVERRIDE(device, @"5&1a2b3c&0&UID1");
                Assert.Null(OpenOverride(device));
            });
        }

        [Fact]
        public void A_missing_or_malformed_file_offers_no_overclock_and_writes_nothing()
        {
            WithEdidFile(MakeEdid(), (model, device) => Assert.True(Alririo_ReadEDID.AlririoReadEDIDfromFile(model)));

            byte[] badHeader = MakeEdid();
            badHeader[0] = 0x01;
            byte[] shortBlock = new byte[200];
            Array.Copy(MakeEdid(), shortBlock, 200);
            foreach (byte[] content in new[] { null, badHeader, shortBlock })
            {
                WithEdidFile(content, (model, device) =>
                {
                    Assert.False(Alririo_ReadEDID.AlririoReadEDIDfromFile(model));
                    // The EDID read before is not kept, so enabling writes no override.
                    Alririo_ReadEDID.AlririoSetEDID_OVERRIDE(device, @"5&1a2b3c&0&UID1");
                    Assert.Null(OpenOverride(device));
                    // Disabling a monitor that has no override is no error.
                    Alririo_ReadEDID.AlririoDeleteEDID_OVERRIDE(device, @"5&1a2b3c&0&UID1");
                });
            }
        }
    }
}
