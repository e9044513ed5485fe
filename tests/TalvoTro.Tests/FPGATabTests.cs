/*
 * Tests two FPGA-related tabs on simulated devices. The XADC tab shows readings and alarm flags
 * taken from R0x… registers in the device section, and it writes alarm bits, a raw address and
 * data, and a reset back to those registers. The Cypress EEPROM tab dumps a chosen range into a
 * file. F<T> is a short form of TestApp.Field for reading a tab's controls by field name.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalvoTro.DeviceControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class FPGATabTests
    {
        static T F<T>(Control tab, string name) => TestApp.Field<T>(tab, name);

        [Fact]
        public void XadcShowsTemperatureSuppliesAndAlarmsAndSetsRawAddressAndData()
        {
            // Temperature codes 0x9C40 (34.5 °C), 0x9000, 0xA000; VccInt 0x5555 (1.00 V); Vcc_AUX and temperature alarms.
            using var app = TestApp.Start("[XADC-1]\nProduct=0xCA00\nBcd=0x0100\nR0xE0=0x10\nR0xE1=0x9C40\nR0xE2=0x5\n"
                                        + "R0xE4=0x9C40\nR0xE8=0xA000\nR0xEC=0x9000\nR0xE5=0x5555\nR0xEB=0xAAAA\n");
            app.SelectDevice("XADC-1");
            var tab = app.ShowTab<FPGA_XADC>();
            // VccInt 0x5555 shows 1.00 V and 0xAAAA shows 2.00 V. A register that is not given
            // reads as 0, which shows 0.00 V.
            Assert.Equal(new[] { "34.5 °C", "10.3 °C", "41.8 °C", "1.00 V", "0.00 V", "2.00 V" },
                new[] { "tbXadcTempCurrent", "tbXadcTempMin", "tbXadcTempMax", "tbXadcVccIntCurrent", "tbXadcVccBramMin", "tbXadcVccBramMax" }.Select(n => F<TextBox>(tab, n).Text));
            // 0xE2 = 0x5 sets the first and third flags and clears the middle one.
            Assert.Equal(new[] { true, false, true }, new[] { "cbXadcVccauxAlarm", "cbXadcVccintAlarm", "cbXadcUserTempAlarm" }.Select(n => F<CheckBox>(tab, n).Checked));
            // Address and data show as hex without a 0x prefix: 0x10 shows as "10".
            Assert.Equal("10", F<TextBox>(tab, "tbAdcAddress").Text);
            Assert.Equal("9C40", F<TextBox>(tab, "tbAdcData").Text);

            TestApp.Click(F<CheckBox>(tab, "cbXadcVccintAlarm"));
            // Checking the VccInt alarm adds its bit, turning 0x5 into 0x7.
            Assert.Equal(7u, TestApp.ReadRegister("XADC-1", 0xE2));

            F<TextBox>(tab, "tbAdcAddress").Text = "81";
            TestApp.Click(F<Button>(tab, "btnAdcSetAddress"));
            F<TextBox>(tab, "tbAdcData").Text = "FFFF";
            TestApp.Click(F<Button>(tab, "btnAdcSetData"));
            TestApp.Click(F<Button>(tab, "btnXadcReset"));
            // The address lands in 0xE0, the data in 0xE1, and the reset writes 1 to 0xE3.
            Assert.Equal(new[] { 0x81u, 0xFFFFu, 1u }, new uint[] { 0xE0, 0xE1, 0xE3 }.Select(r => TestApp.ReadRegister("XADC-1", r)));

            // The register changes behind the tab's back. The later check depends on Refresh
            // reading it again, turning 1.00 V into 2.00 V.
            TestApp.WriteRegister("XADC-1", 0xE5, 0xAAAA);
            TestApp.Click(F<Button>(tab, "btnXadcRefresh"));
            Assert.Equal("2.00 V", F<TextBox>(tab, "tbXadcVccIntCurrent").Text);
        }

        [Fact]
        public void CypressEepromReadWritesTheChosenSizeAtTheChosenAddressIntoTheFile()
        {
            // Each Eeprom entry gives a selector, an offset and the bytes to store there.
            using var app = TestApp.Start("[EE-1]\nProduct=0xCA00\nBcd=0x0100\nEeprom=0x02,0x0000,C2470511\nEeprom=0x02,0x1FFE,AA55\nEeprom=0x01,0x0000,00\n");
            app.SelectDevice("EE-1");
            var tab = app.ShowTab<CypressEeprom>();
            F<ComboBox>(tab, "cbEepromSize").SelectedIndex = 0;
            F<TextBox>(tab, "tbEepromAddress").Text = "2";
            F<TextBox>(tab, "tbFileName").Text = "dump.bin";
            TestApp.Click(F<Button>(tab, "btnRead"));
            // Size index 0 yields an 8192-byte dump. Unwritten bytes read as 0xFF. Only the two
            // entries with selector 0x02 appear at offsets 0 and 0x1FFE, matching the address "2"
            // typed in.
            var expected = Enumerable.Repeat((byte)0xFF, 8192).ToArray();
            new byte[] { 0xC2, 0x47, 0x05, 0x11 }.CopyTo(expected, 0);
            new byte[] { 0xAA, 0x55 }.CopyTo(expected, 0x1FFE);
            Assert.Equal(expected, File.ReadAllBytes(Path.Combine(app.Dir, "dump.bin")));
        }
    }
}
