/*
 * Starts the program with a devices file of two entries, checks that both appear in the device
 * list, then chooses the second and checks the type, product ID text and digital I/O control found
 * for it.
 */
using System.Linq;
using System.Windows.Forms;
using Mcs.Usb;
using Xunit;

namespace TalvoTro.Tests
{
    public class StartTests
    {
        const string Devices = "[BU-0001]\nProduct=0xC248\nBcd=0x0100\n\n[LIH-0002]\nProduct=0xC800\nBcd=0x0200\n";

        [Fact]
        public void StartListsTheDevicesAndFindsTheTypeOfTheChosenOne()
        {
            using var app = TestApp.Start(Devices);
            var devices = app.Field<ComboBox>("cbSelectedDevice");
            // Serials are sorted so the check does not depend on list order.
            Assert.Equal(new[] { "BU-0001", "LIH-0002" }, devices.Items.Cast<CMcsUsbListEntryNet>().Select(e => e.SerialNumber).OrderBy(s => s));

            app.SelectDevice("LIH-0002");

            Assert.Equal("LIH30 Amplifier (0xC800)", app.Field<ComboBox>("cbSelectedDeviceType").SelectedItem.ToString());
            Assert.Equal("0xC800 - " + ((ProductIdEnumNet)0xC800).ToString(), app.Field<TextBox>("tbProductID").Text);
            Assert.NotNull(TestApp.Find<DeviceControls.HEKALIH30DigitalIO>(app.Form).FirstOrDefault());
        }
    }
}
