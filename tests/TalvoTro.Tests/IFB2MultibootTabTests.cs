using System.Drawing;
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
        const string Devices = "[IFB2-0004]\nProduct=0xC700\nBcd=0x1000\nDestination=USB,0x01,0x00010001\nDestination=Altera,0x42,0x00010001\nFlashChip=0x30,0x20201800\n"
            + "Flash=0x1042,0x00100000\nFlash=0x2042,0x00200000\nFlash=0x142,0x00000000\nFlash=0x1101,0x00400000\nFlash=0x1201,0x00480000\n"
            + "FlashData=0x00100000,Firmware.release/IFB2Rec.rbf\n";

        static string Text(Control owner, string name) => TestApp.Field<Control>(owner, name).Text;

        static bool[] Selected(System.Collections.Generic.IEnumerable<IFB2CypressMultiBootEntry> rows) => rows.Select(r => r.IsSelected()).ToArray();

        static bool[] Choosable(System.Collections.Generic.IEnumerable<IFB2CypressMultiBootEntry> rows) => rows.Select(r => TestApp.Field<RadioButton>(r, "rbSelected").Enabled).ToArray();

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
            // Unwritten Cypress slots can't be chosen; "C" (a new device id: OK to clear its config memory) writes
            // IFB-MEA-USB.fw, whose FX3 data record names the FPGA image IFB2Stim.
            var image = cypress[1].cypressFirmwareImage;
            Assert.StartsWith("0.00 ", Text(image, "tbInFlash"));
            Assert.Equal(new[] { false, false }, Choosable(cypress));
            app.OnNextDialog(form => form.DialogResult = DialogResult.OK);
            TestApp.Click(TestApp.Field<Button>(image, "btWrite"));
            TestApp.Click(TestApp.Field<Button>(tab, "btRefresh"));
            Assert.Equal(new[] { "1.01 0x07F877C5 0xC541", "1.01 0x07F877C5 0xC541", "IFB2Stim" }, new[] { Text(image, "tbInFlash"), Text(image, "tbOnDisk"), Text(cypress[1], "tbFPGAMultibootImage") });
            Assert.Equal(Color.Lime, TestApp.Field<TextBox>(image, "tbInFlash").BackColor);

            Assert.Equal(new[] { true, false }, Selected(cypress));
            Assert.Equal(new[] { false, true }, Choosable(cypress));
            TestApp.Click(TestApp.Field<RadioButton>(cypress[1], "rbSelected"));
            // The IFB global EEPROM word: the chosen image position (slot 0x12 less 0x11) above the FPGA slot
            // index of IFB2Stim (slot 2 less 1).
            Assert.Equal(0x101u, TestApp.ReadRegister("IFB2-0004", 0xF08));
            TestApp.Click(TestApp.Field<Button>(tab, "btRefresh"));
            Assert.Equal(new[] { false, true }, Selected(cypress));

            // Opened again, the row shows the FPGA image name of its own read.
            app.Restart();
            app.SelectDevice("IFB2-0004");
            Assert.Equal("IFB2Stim", Text(TestApp.Find<IFB2CypressMultiBootEntry>(app.ShowTab<IFB2_Multiboot>()).Last(), "tbFPGAMultibootImage"));
        }
    }
}
