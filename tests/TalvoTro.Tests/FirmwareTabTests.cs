/*
 * Tests the firmware tab for a base unit with a USB and an FPGA destination. The tab shows one
 * group per destination, with the device version next to the version in its .fw file. It colours
 * both boxes through FirmwareVersions.CompareFirmware, picks up changed files while open, and
 * writes a newer file to the simulated device. A second test runs CompareFirmware over a table of
 * version pairs.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DeviceControls;
using TalvoTro.HelperFunctions;
using TalvoTro.UserControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class FirmwareTabTests
    {
        // Two destinations in the two '#' groups of [0xC248]: USB older than its file, FPGA equal.
        const string Devices = "[BU-0001]\nProduct=0xC248\nBcd=0x0100\nDestination=USB,0x01,0x00010002\nDestination=FPGA,0x40,0x00020003\n";

        /// <summary>
        /// These helpers read a text box of one firmware line by field name.
        /// </summary>
        static string Text(FirmwareVersionAndUpdateLine line, string box) => TestApp.Field<TextBox>(line, box).Text;
        static Color Back(FirmwareVersionAndUpdateLine line, string box) => TestApp.Field<TextBox>(line, box).BackColor;

        [Fact]
        public void FirmwareTabShowsTheVersionsAndUpdatesFromANewerFile()
        {
            using var app = TestApp.Start(Devices);
            app.SelectDevice("BU-0001");
            var tab = app.ShowTab<FirmwareVersionAndUpdate>();

            var groups = TestApp.Find<FirmwareVersionAndUpdateGroup>(tab).Where(g => g.Visible).ToList();
            Assert.Equal(new[] { "Base Unit", "Receiver" }, groups.Select(g => TestApp.Field<GroupBox>(g, "groupBox").Text));
            // The second group must start at or below the bottom of the first, so the two groups
            // do not overlap.
            Assert.True(groups[1].Top >= groups[0].Bottom);
            var usb = TestApp.Find<FirmwareVersionAndUpdateLine>(groups[0]).Single(l => l.Visible);
            var fpga = TestApp.Find<FirmwareVersionAndUpdateLine>(groups[1]).Single(l => l.Visible);
            Assert.Equal("USB Controller", TestApp.Field<Label>(usb, "lbName").Text);
            // The device version 0x00010002 shows as "1.02" followed by the serial number. The
            // file version shows without the serial.
            Assert.Equal(new[] { "1.02 BU-0001", "BaseUnit-USB.fw", "1.03" }, new[] { Text(usb, "tbDeviceVersion"), Text(usb, "tbFileName"), Text(usb, "tbFileVersion") });
            // Yellow marks a file newer than the device (1.03 > 1.02). Lime marks equal versions,
            // as on the FPGA line.
            Assert.Equal(Color.Yellow, Back(usb, "tbDeviceVersion"));
            Assert.Equal(Color.Lime, Back(fpga, "tbFileVersion"));

            // A newer file is re-read while the tab is open, then written to the device.
            File.WriteAllText(Path.Combine(app.Dir, "Firmware.release", "BaseUnit-USB.fw"), "FirmwareVersion=0x00010005\n");
            // No refresh is clicked, so the tab must notice the rewritten file by itself. WaitFor
            // polls until it shows 1.05.
            Assert.True(TestApp.WaitFor(() => Text(usb, "tbFileVersion") == "1.05"));
            TestApp.Click(TestApp.Field<Button>(usb, "btUpdate"));
            Assert.Equal("1.05 BU-0001", Text(usb, "tbDeviceVersion"));
            Assert.Equal(Color.Lime, Back(usb, "tbDeviceVersion"));
            Assert.Equal("Done", TestApp.Field<Label>(TestApp.Field<StatusAndProgress>(tab, "statusAndProgress"), "lbStatus").Text);
            // After the update the form's panel1 is enabled again.
            Assert.True(app.Field<Panel>("panel1").Enabled);

            // A missing file shows as missing and can't be written.
            File.Delete(Path.Combine(app.Dir, "Firmware.release", "BaseUnit-FPGA.fw"));
            TestApp.Click(TestApp.Field<Button>(tab, "btRefresh"));
            Assert.Equal("missing", Text(fpga, "tbFileVersion"));
            // With the file missing, Update leaves the device alone: the FPGA destination 0x40
            // still reports 0x00020003.
            TestApp.Click(TestApp.Field<Button>(fpga, "btUpdate"));
            uint version = 0;
            TestApp.OnDevice<CMcsUsbFactoryNet>("BU-0001", d => version = d.GetFirmwareVersion((CFirmwareDestinationNet)0x40));
            Assert.Equal(0x00020003u, version);
        }

        [Fact]
        public void CompareFirmwareColoursByVersionUnknownAndInvalid()
        {
            (uint current, uint file, bool normal, string first, string second)[] cases =
            {
                (0x10002, 0x10003, true, "Yellow", "Yellow"),       // file newer
                (0x10003, 0x10002, true, "PaleGreen", "PaleGreen"), // device newer
                (0x10003, 0x10003, true, "Lime", "Lime"),
                (0x10003, 0x10003, false, "Lime", "Aqua"),          // equal, other colours
                (0, 0x10003, true, "Control", "Control"),           // unknown
                (0x10003, 0, true, "Control", "Control"),
                (0x80000, 0x10003, true, "Red", "PaleGreen"),       // invalid device version
                (0x10003, 0x80000, true, "Yellow", "Red"),          // invalid file version
                (0x10003, 0x80000, false, "Yellow", "Aqua"),
            };
            // For each case, the colour pair from CompareFirmware is compared by Color.Name.
            // Either version being 0 gives Control on both sides. 0x80000 on one side makes that
            // side Red, or Aqua when normal is false.
            foreach (var c in cases)
            {
                var (first, second) = FirmwareVersions.CompareFirmware(c.current, c.file, c.normal);
                Assert.Equal((c.first, c.second), (first.Name, second.Name));
            }
        }
    }
}
