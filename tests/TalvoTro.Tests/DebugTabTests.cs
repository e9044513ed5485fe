/*
 * Exercises three debug tabs against simulated devices that TestApp builds from a device section
 * of key=value lines. Each test starts the app, selects the device, shows the tab, and then drives
 * its private controls, which are looked up by field name, as a user would. Results are checked in
 * three ways: through values the device kept under a key (TestApp.Kept), through events the device
 * object raises, or by reading the device back inside TestApp.OnDevice. The `using` declarations
 * dispose each app when its test ends.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DeviceControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class DebugTabTests
    {
        [Fact]
        public void LIH30DeviceTestSendsMultiplexedDataAndStartsTheStg()
        {
            using var app = TestApp.Start("[LIH-0016]\nProduct=0xC800\nBcd=0x0100\nDestination=USB,0x01,0x00010001\n");
            app.SelectDevice("LIH-0016");
            var tab = app.ShowTab<HEKALIH30DeviceTest>();

            // Sending the mux data must come before the start click, so that the start acts on a
            // device that already holds the data.
            TestApp.Click(TestApp.Field<Button>(tab, "bSendSTGMuxData"));
            var data = (ushort[])TestApp.Kept("LIH-0016", "stimulus:data");
            // 1 << 28 is 268,435,456 entries. Because the array is this large, the next two
            // asserts spot-check only the first four values and three values from index 32767
            // onward, rather than comparing the whole array.
            Assert.Equal(1 << 28, data.Length);
            Assert.Equal(new ushort[] { 4, 0, 8, 0 }, data.Take(4));
            Assert.Equal(new ushort[] { 1, 4, 1 }, data.Skip(32767).Take(3));
            TestApp.Click(TestApp.Field<Button>(tab, "bSTGStart"));
            // The running flag is kept as a uint, so it is compared with 1u and not with an int.
            Assert.Equal(1u, TestApp.Kept("LIH-0016", "stimulus:running"));
        }

        [Fact]
        public void CmosDeviceTestStartsAndStopsAnAcquisition()
        {
            using var app = TestApp.Start("[CMOS-0001]\nProduct=0xCB00\nBcd=0x0100\nDestination=USB,0x01,0x00010001\n");
            app.SelectDevice("CMOS-0001");
            var tab = app.ShowTab<CMOSGrapheneDeviceTest>();

            TestApp.Click(TestApp.Field<Button>(tab, "bStart"));
            // The tab's own device object is read from its field so that the test's handlers hang
            // on the same instance that streams the data.
            var device = TestApp.Field<CCMOSMeaDeviceNet>(tab, "meaUsbDevice");
            var blocks = new List<Dictionary<int, short[][]>>();
            var errors = new List<string>();
            device.ErrorEvent += (message, action) => errors.Add(message);
            // The handlers are attached after Start. Blocks raised before that are not counted, so
            // the test waits for two blocks instead of checking the first one. The lock guards the
            // list, because data events may arrive off the test thread.
            device.ChannelDataEvent += (dacq, handle, frames) => { lock (blocks) blocks.Add(device.GetCMOSDataDictionary(frames, out _)); };
            Assert.True(TestApp.WaitFor(() => blocks.Count >= 2));
            Assert.Equal(new[] { 1 }, blocks[0].Keys);
            // 64 * 32 = 2048 sample arrays, each 100 samples long, all under the single key 1.
            Assert.Equal(64 * 32, blocks[0][1].Length);
            Assert.Equal(100, blocks[0][1][0].Length);

            TestApp.Click(TestApp.Field<Button>(tab, "bStop"));
            Assert.False(device.IsConnected());
            int count = blocks.Count;
            // The predicate never becomes true, so this simply waits the full 300 ms. Any block
            // that arrived after Stop would raise the count.
            TestApp.WaitFor(() => false, 300);
            Assert.Equal(count, blocks.Count);
            Assert.Empty(errors);
        }

        [Fact]
        public void MultiwellOptoStimWritesSortedLedTypesReadsThemBackAndTestsAnLed()
        {
            // Only AnalogChannels contains "=3". The Replace("=3", "=1") used later therefore
            // changes just the channel count and leaves the other values alone.
            const string Devices = "[OPTO-0001]\nProduct=0xCC00\nBcd=0x0100\nDestination=USB,0x01,0x00010001\nAnalogChannels=3\n";
            using (var app = TestApp.Start(Devices))
            {
                app.SelectDevice("OPTO-0001");
                var tab = app.ShowTab<MultiwellOptoStim>();
                var leds = new[] { "cbLED1", "cbLED2", "cbLED3" }.Select(n => TestApp.Field<ComboBox>(tab, n)).ToArray();
                // The LED types are listed sorted by wavelength, 405 < 470 < 530 < 630.
                Assert.Equal(new object[] { "LED-405 Violet violet", "LED-470 Blue blue", "LED-530 Green green", "LED-630 Red red" }, leds[2].Items.Cast<object>());
                Assert.False(TestApp.Field<Button>(tab, "btWrite").Enabled);

                // Choosing 470, 630 and 530 comes back as indices 3, 2, 1. The written set ends up
                // ordered 630, 530, 470 over channels 0 to 2, which the device readback below
                // confirms.
                leds[0].SelectedIndex = 1;
                leds[1].SelectedIndex = 3;
                leds[2].SelectedIndex = 2;
                TestApp.Click(TestApp.Field<Button>(tab, "btWrite"));
                Assert.Equal("LED configuration successfully written to device.", app.Messages.Last());
                Assert.Equal(new[] { 3, 2, 1 }, leds.Select(c => c.SelectedIndex));
                Assert.Equal("Wavelength: 630nm", TestApp.Field<Label>(tab, "label4").Text);
                // Reading through a fresh CMultiwellOptoStimFunctionNet on the device object
                // checks what was stored on the device, not what the combo boxes show.
                TestApp.OnDevice<CStg200xDownloadNet>("OPTO-0001", d =>
                {
                    var led = new CMultiwellOptoStimFunctionNet(d);
                    Assert.Equal((630u, 700000u, 300000u, 0xFF0000u, "red"), (led.GetWaveLengthInNanometer(0), led.GetAbsMaxCurrentInMicroAmp(0), led.GetPermanentCurrentInMicroAmp(0), led.GetColorRgb(0), led.GetColorStr(0)));
                    Assert.Equal((530u, 500u, 5u), (led.GetWaveLengthInNanometer(1), led.GetMaxDurationHighCurrentInMicroSec(1), led.GetMaxDutyCycleHighCurrent(1)));
                    Assert.Equal(470u, led.GetWaveLengthInNanometer(2));
                });

                // Test: channel 1 (green, 250 mA permanent) flashes three times at 20 %.
                TestApp.Field<ComboBox>(tab, "cbLEDSelection").SelectedIndex = 1;
                TestApp.Field<HScrollBar>(tab, "sbBrightness").Value = 20;
                TestApp.Click(TestApp.Field<Button>(tab, "btTest"));
                // The list kept for channel 1 holds each (amplitude, duration, destination)
                // segment that was sent.
                var sent = (List<(int amplitude, ulong duration, STG_DestinationEnumNet destination)>)TestApp.Kept("OPTO-0001", "stg:data:1");
                // 250000 * 10 * 20 = 50,000,000 for each on phase, followed by 0 for each off
                // phase, three times.
                Assert.Equal(new[] { 250000 * 10 * 20, 0, 250000 * 10 * 20, 0, 250000 * 10 * 20, 0 }, sent.Select(s => s.amplitude));
                // Each on/off pair is 50000 + 200000 = 250000. The on phase is 50000 / 250000 = 20
                // %, which matches the brightness value of 20.
                Assert.Equal(new ulong[] { 50000, 200000, 50000, 200000, 50000, 200000 }, sent.Select(s => s.duration));
                TestApp.OnDevice<CStg200xDownloadNet>("OPTO-0001", d => Assert.Equal(Stg200xTriggerStatusEnumNet.ACTIVE, d.QueryTriggerstatus().TiggerStatus[0]));
            }

            // A one-channel device without the file: its message, one combo.
            using (var app = TestApp.Start(Devices.Replace("OPTO-0001", "OPTO-0002").Replace("=3", "=1"), dir => File.Delete(Path.Combine(dir, "LED_types.json"))))
            {
                // The setup callback passed to Start deleted LED_types.json from the app folder
                // before the tab loaded.
                app.SelectDevice("OPTO-0002");
                var tab = app.ShowTab<MultiwellOptoStim>();
                // Single() also proves that the missing-file message is the only message shown.
                Assert.Equal("Ooops! No ini file 'LED_types.json' found - please copy to any ini-file folder!", app.Messages.Single());
                // With AnalogChannels=1, only the first LED combo box stays visible.
                Assert.Equal(new[] { true, false, false }, new[] { "cbLED1", "cbLED2", "cbLED3" }.Select(n => TestApp.Field<ComboBox>(tab, n).Visible));
                Assert.Empty(TestApp.Field<ComboBox>(tab, "cbLED1").Items);
            }
        }
    }
}
