/*
 * Tests the FPGA flash tab and the flash chip lookup on simulated devices. The chip id and flash
 * contents come from the device section, and each test uses its own serial number. The tab shows
 * the chip's name, size and status. It writes the normal image from disk, erases only after a
 * confirmation, and refuses to write while an overlay is enabled. A theory builds FlashDeviceInfo
 * directly for several chip ids.
 */
using System.Linq;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DataStructures;
using TalvoTro.HelperFunctions;
using TalvoTro.UserControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class FlashTabTests
    {
        // The stand-in keeps each serial number's flash for the whole test run, so each test has its own.
        static string Devices(string serial, string flashChip) => "[" + serial + "]\nProduct=0xCA00\nBcd=0x0100\nDestination=USB,0x01,0x00010001\nDestination=FPGA,0x40,0x00010001\n"
            + "Flash=0x40,0x00400000\nFlash=0x140,0x00000000\nFlashChip=0x30," + flashChip + "\n";

        static string Text(Control owner, string name) => TestApp.Field<TextBox>(owner, name).Text;

        [Fact]
        public void FlashTabShowsTheChipWritesTheNormalImageAndErasesAfterAsking()
        {
            using var app = TestApp.Start(Devices("FLASH-1", "0xEF401800"));
            app.SelectDevice("FLASH-1");
            var tab = app.ShowTab<DeviceControls.FPGA_Flash>();
            var line = TestApp.Find<FlashConfigurationLine>(tab).Single();
            var normal = TestApp.Find<FPGAFirmware>(tab).Single().fpgaFirmwareImageNormal;
            // Chip id 0xEF401800 gives W25Q128BV, 16 MB, with status "00".
            Assert.Equal(("W25Q128BV", "16 MB", "00"), (Text(line, "tbIdentification"), Text(line, "tbSize"), Text(line, "tbStatus")));
            // "0.00" marks an empty image in flash. After writing, the version from disk, 1.03,
            // shows instead.
            Assert.StartsWith("0.00", Text(normal, "tbInFlash"));

            TestApp.Click(TestApp.Field<Button>(normal, "btWrite"));
            Assert.StartsWith("1.03", Text(normal, "tbInFlash"));

            // The Yes answer has to be queued before the Erase click that opens the question.
            app.OnNextDialog(form => form.DialogResult = DialogResult.Yes);
            TestApp.Click(TestApp.Field<Button>(line, "btErase"));
            // Refresh reads the flash again, so the image shows 0.00 after the erase.
            TestApp.Click(TestApp.Field<Button>(tab, "btRefresh"));
            Assert.StartsWith("Do you really want to erase flash memory?", app.Messages.Last());
            Assert.StartsWith("0.00", Text(normal, "tbInFlash"));
        }

        [Fact]
        public void AnEnabledOverlayStopsTheWriteUntilItIsDisabled()
        {
            using var app = TestApp.Start(Devices("FLASH-2", "0x01022018"));
            app.SelectDevice("FLASH-2");
            var tab = app.ShowTab<DeviceControls.FPGA_Flash>();
            var normal = TestApp.Find<FPGAFirmware>(tab).Single().fpgaFirmwareImageNormal;
            // Startup messages are cleared so that only the write's messages are compared.
            app.Messages.Clear();

            TestApp.Click(TestApp.Field<Button>(normal, "btWrite"));
            // 0x01022018 alone reports an overlay, so the write is refused with exactly one
            // message and nothing is written.
            Assert.Equal(new[] { "Please disable overlay first!!!" }, app.Messages);
            Assert.StartsWith("0.00", Text(normal, "tbInFlash"));

            TestApp.Field<CheckBox>(TestApp.Find<FlashConfigurationLine>(tab).Single(), "cbOverlayDisable").Checked = true;
            TestApp.Click(TestApp.Field<Button>(normal, "btWrite"));
            Assert.StartsWith("1.03", Text(normal, "tbInFlash"));
        }

        /// <summary>
        /// The id may carry a second value after a comma. With 0x01022018, 0x01800000 gives
        /// S25FL512S without an overlay, and 0x01810000 gives S25FS512S with one.
        /// </summary>
        [Theory]
        [InlineData("0x00000000", "-", false, 0, false)]
        [InlineData("0xEF401800", "W25Q128BV", true, 16, false)]
        [InlineData("0x20BB2000", "MT25QU512", true, 64, false)]
        [InlineData("0x01022018", "S25FS512S", true, 64, true)]
        [InlineData("0x01022018,0x01800000", "S25FL512S", true, 64, false)]
        [InlineData("0x01022018,0x01810000", "S25FS512S", true, 64, true)]
        public void FlashDeviceInfoFollowsTheFlashId(string id, string name, bool found, int megabytes, bool overlay)
        {
            using var app = TestApp.Start(Devices("FLASH-ID", id));
            EepromProgrammingFunctions.FlashDeviceInfo info = null;
            // FlashDeviceInfo is built inside OnDevice from the simulated device's flash functions
            // for destination 0x40.
            TestApp.OnDevice<CMcsUsbFactoryNet>("FLASH-ID", device =>
                info = new EepromProgrammingFunctions.FlashDeviceInfo(new EepromProgrammingFunctions(device, new FirmwareCodeEntry { destinationcode = (CFirmwareDestinationNet)0x40 }, EepromProgrammingFunctions.DeviceType.Flash)));
            // FlashSize is in bytes. Shifting right by 20 gives megabytes: 16,777,216 >> 20 = 16.
            Assert.Equal((name, found, megabytes, overlay), (info.FlashName, info.FlashFound, info.FlashSize >> 20, info.HasOverlay));
        }
    }
}
