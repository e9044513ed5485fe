using System.Linq;
using System.Windows.Forms;
using TalvoTro.DeviceControls;
using TalvoTro.UserControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class IFB2MultibootTabTests
    {
        // The example IFB2 device of stubs/devices.txt (its image preset read from the test folder).
        const string Devices = "[IFB2-0004]\nProduct=0xC700\nBcd=0x1000\nDestination=USB,0x01,0x00010001\nDestination=Altera,0x42,0x00010001\nR0x38=0x20201800\n"
            + "Flash=0x1042,0x00100000\nFlash=0x2042,0x00200000\nFlash=0x142,0x00000000\nFlash=0x1101,0x00400000\nFlash=0x1201,0x00480000\n"
            + "FlashData=0x00100000,Firmware.release/IFB2Rec.rbf\n";

        static string Text(Control owner, string name) => TestApp.Field<Control>(owner, name).Text;

        static bool[] Selected(System.Collections.Generic.IEnumerable<IFB2CypressMultiBootEntry> rows) => rows.Select(r => r.IsSelected()).ToArray();

        [Fact]
        public void RowsShowTheSlotsOfTheIniWriteImagesToFlashAndSelectTheCypressImage()
        {
            using var app = TestApp.Start(Devices);
            app.SelectDevice("IFB2-0004");
            var tab = app.ShowTab<IFB2_Multiboot>();
            var fpga = TestApp.Find<IFB2FPGAMultiBootEntry>(tab).Select(r => r.fpgaFirmwareImage).ToList();
            var cypress = TestApp.Find<IFB2CypressMultiBootEntry>(tab).ToList();

            Assert.Equal(new[] { "IFB2Rec", "IFB2Stim", "IFB2Rec" }, TestApp.Find<IFB2FPGAMultiBootEntry>(tab).Select(r => Text(r, "tbMultiBootImage")));
            Assert.Equal(new[] { "Interface Board 2", "Interface Board MEA" }, cypress.Select(r => Text(r, "tbMultibootImage")));
            Assert.Equal(new[] { "2.01", "0.00" }, fpga.Take(2).Select(r => Text(r, "tbInFlash").Substring(0, 4)));

            TestApp.Click(TestApp.Field<Button>(fpga[1], "btWrite"));
            Assert.StartsWith("2.01", Text(fpga[1], "tbInFlash"));
            Assert.Equal("Done", Text(TestApp.Field<StatusAndProgress>(tab, "statusAndProgress"), "lbStatus"));
            Assert.StartsWith("0.0 ", Text(cypress[1].cypressFirmwareImage, "tbInFlash"));
            TestApp.Click(TestApp.Field<Button>(cypress[1].cypressFirmwareImage, "btWrite"));
            Assert.StartsWith("1.1 ", Text(cypress[1].cypressFirmwareImage, "tbInFlash"));

            Assert.Equal(new[] { true, false }, Selected(cypress));
            TestApp.Click(TestApp.Field<RadioButton>(cypress[1], "rbSelected"));
            // The IFB global EEPROM word: the chosen image position (slot 0x12 less 0x11) above the FPGA slot.
            Assert.Equal(1u, TestApp.ReadRegister("IFB2-0004", 0xF08) >> 8);
            Assert.Equal(new[] { false, true }, Selected(cypress));
        }
    }
}
