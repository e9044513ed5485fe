/*
 * Tests the IFB1 multiboot tab. It has three slots, each pairing an FPGA image with a Cypress
 * image and an image type taken from the stored multiboot settings. The tests write images to
 * flash and confirm before clearing the config memory portion when a slot's type changes. They
 * also remove a slot, bulk-write the slots, and check after a restart that the types were stored.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalvoTro.UserControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class IFB1MultibootTabTests
    {
        /// <summary>
        /// The recording image is preloaded in flash at 0x00100000 and assigned to slot 0 as its
        /// multiboot image.
        /// </summary>
        const string Devices = "[IFB1-1]\nProduct=0xC700\nBcd=0x0100\nDestination=USB,0x01,0x00010001\nDestination=Altera,0x41,0x00010001\n"
            + "Flash=0x1041,0x00100000\nFlash=0x2041,0x00200000\nFlash=0x3041,0x00300000\nFlashChip=0x30,0xEF401800\n"
            + "Flash=0x1001,0x00180000\nFlash=0x2001,0x00280000\nFlash=0x3001,0x00380000\n"
            + "FlashData=0x00100000,Firmware.release/IFB1Rec.rbf\nMultibootImage=0,IFB1Rec\nR0xF14=0x400\n";

        /// <summary>
        /// Returns the in-flash text of a slot's FPGA image, which starts with its version.
        /// </summary>
        static string InFlash(IFB1MultibootEntry slot) => TestApp.Field<TextBox>(slot.fpgaFirmwareImage, "tbInFlash").Text;

        [Fact]
        public void SlotsShowTheImageTypesAndWriteAskBeforeClearingTheConfigMemoryRemoveAndBulkWrite()
        {
            using var app = TestApp.Start(Devices);
            app.SelectDevice("IFB1-1");
            var tab = app.ShowTab<DeviceControls.IFB1_Multiboot>();
            var slots = TestApp.Find<IFB1MultibootEntry>(tab).ToList();
            var types = slots.Select(s => TestApp.Field<ComboBox>(s, "cbImageSelection")).ToList();
            Assert.Equal(new[] { "IFB1 Recording", "IFB1 Stimulation" }, types[0].Items.Cast<object>().Select(i => i.ToString()));
            // Only slot 0 has a type, from MultibootImage=0. The other two slots show empty text.
            Assert.Equal(new[] { "IFB1 Recording", "", "" }, types.Select(t => t.Text));
            Assert.StartsWith("2.01", InFlash(slots[0]));

            // "C" writes the slot's Cypress image IFB1Rec-USB.fw; read back, it matches the file.
            var cypress = slots[0].cypressFirmwareImage;
            TestApp.Click(TestApp.Field<Button>(cypress, "btWrite"));
            TestApp.Click(TestApp.Field<Button>(tab, "btRefresh"));
            // After writing and refreshing, the Cypress image in flash matches the file on disk,
            // so the box turns Lime.
            Assert.Equal(new[] { "2.01 0x95F56B84 0xC701", "2.01 0x95F56B84 0xC701" }, new[] { "tbInFlash", "tbOnDisk" }.Select(box => TestApp.Field<TextBox>(cypress, box).Text));
            Assert.Equal(Color.Lime, TestApp.Field<TextBox>(cypress, "tbInFlash").BackColor);

            types[0].SelectedIndex = 1;
            // Cancelling the type-change question must leave register 0xF08 at 0.
            app.OnNextDialog(form => form.DialogResult = DialogResult.Cancel);
            TestApp.Click(TestApp.Field<Button>(slots[0].fpgaFirmwareImage, "btWrite"));
            Assert.Equal(0u, TestApp.ReadRegister("IFB1-1", 0xF08));
            app.OnNextDialog(form => form.DialogResult = DialogResult.OK);
            TestApp.Click(TestApp.Field<Button>(slots[0].fpgaFirmwareImage, "btWrite"));
            Assert.Equal("The image type is changing, therefore the config memory portion for this image will be deleted!", app.Messages.Last());
            // After confirming, the tab shows the question text and writes these values to 0xF08
            // and 0xF04. Slot 0 then holds the stimulation image, version 3.02.
            Assert.Equal((0xFFFFFFFFu, 0x3E0u), (TestApp.ReadRegister("IFB1-1", 0xF08), TestApp.ReadRegister("IFB1-1", 0xF04)));
            Assert.StartsWith("3.02", InFlash(slots[0]));

            TestApp.Click(TestApp.Field<Button>(slots[0], "btRemove"));
            // Removing the slot empties its image, which shows as 0.00.
            Assert.StartsWith("0.00", InFlash(slots[0]));

            types[1].SelectedIndex = 0;
            // Bulk writes each slot's chosen type. Slot 1, now set to recording, receives the 2.01
            // image.
            TestApp.Click(TestApp.Field<Button>(tab, "btBulk"));
            Assert.StartsWith("2.01", InFlash(slots[1]));

            // Opened again, the removed slot has no image type.
            app.Restart();
            // Reopening after Restart shows the image types that were stored: slot 0 is cleared by
            // Remove and slot 1 keeps the bulk-written recording.
            app.SelectDevice("IFB1-1");
            tab = app.ShowTab<DeviceControls.IFB1_Multiboot>();
            Assert.Equal(new[] { "", "IFB1 Recording", "" }, TestApp.Find<IFB1MultibootEntry>(tab).Select(s => TestApp.Field<ComboBox>(s, "cbImageSelection").Text));
        }
    }
}
