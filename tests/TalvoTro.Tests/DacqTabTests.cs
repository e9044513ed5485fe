/*
 * Checks two acquisition tabs end to end. Each test starts the program on a devices text through
 * TestApp, selects a device, shows a tab and reaches its controls by their field names. The first
 * test reads the channel-select overview from preset register values, then checks which registers
 * its controls write, for two device layouts. The second test records frames through the USB
 * acquisition tab into a file. It then checks the words in that file, the one reported checksum
 * error, and that the settings come back after a restart.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalvoTro.DeviceControls;
using TalvoTro.UserControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class DacqTabTests
    {
        // An MEA interface board: stream 9 on, sample rate 50, running, source 9 / segment 2, channels 0 and 33, odd parity,
        // trigger mask 5; a StimulationUnit (chosen as that type by hand) with its registers at 0x8500 / 0x8900.
        const string ChannelSelectDevices = "[CSO-T1]\nProduct=0xC541\nR0x600=0x200\nR0x800=50\nR0x804=1\nR0x81C=0x00090002\n"
            + "R0x820=0x1\nR0x824=0x2\nR0x814=1\nR0x890=5\n\n[CSO-T2]\nProduct=0xC000\nR0x8500=0x800\nR0x8900=20\n";

        static T Get<T>(Control owner, string name) => TestApp.Field<T>(owner, name);

        [Fact]
        public void ChannelSelectOverviewShowsAndSetsTheStreamSetup()
        {
            using var app = TestApp.Start(ChannelSelectDevices);
            app.SelectDevice("CSO-T1");
            var tab = app.ShowTab<IFBChannelSelectOverview>();

            Assert.True(Get<CheckBox>(tab, "cBStreamSource9").Checked);
            Assert.Equal("50", Get<TextBox>(tab, "SamplingSpeed").Text);
            Assert.True(Get<CheckBox>(tab, "CBDeviceRunStatus").Checked);
            // R0x81C holds the data source in its high 16 bits and the segment in its low 16 bits,
            // so 0x00090002 gives source 9 and segment 2.
            Assert.Equal((9, 2), (Get<ComboBox>(tab, "CBDataSource").SelectedIndex, Get<ComboBox>(tab, "CBSegmentSelect").SelectedIndex));
            var grid = Get<FlowLayoutPanel[][]>(tab, "ChannelEnableStatus");
            // The grid is indexed [bit][register word]. Channel 0 is bit 0 of R0x820 and channel
            // 33 is bit 1 of R0x824, so [0][0] and [1][1] are red, while [1][0] (channel 1) is
            // gray.
            Assert.Equal(new[] { Color.Red, Color.Red, Color.LightGray }, new[] { grid[0][0].BackColor, grid[1][1].BackColor, grid[1][0].BackColor });
            Assert.True(Get<CheckBox>(tab, "ParityStatus").Checked);
            Assert.Equal("32", Get<TextBox>(tab, "TBAnalogChannels").Text);
            Assert.Equal("5", Get<TextBox>(tab, "TBTriggerMask").Text);

            // A stream source, a channel cell, the sample rate, the data source and a gated mode field are written.
            TestApp.Click(Get<CheckBox>(tab, "cBStreamSource10"));
            TestApp.Click(grid[3][1]);
            Get<TextBox>(tab, "SamplingSpeed").Text = "25";
            TestApp.Click(Get<Button>(tab, "SetSampleSpeed"));
            Get<TextBox>(tab, "TBTriggerPeriod").Text = "1000";
            TestApp.Click(Get<Button>(tab, "BtSetTriggerPeriod"));
            Get<ComboBox>(tab, "CBDataSource").SelectedIndex = 12;
            TestApp.Pump();
            // Expected values, traced: R0x600 becomes 0x200|0x400 for stream 10, and R0x824
            // becomes 0x2|0x8 for grid[3][1] (channel 35). R0x800 becomes 25, R0x81C gets source
            // 12 with segment 2 kept, and R0x898 gets the trigger period 1000.
            Assert.Equal(new uint[] { 0x600, 0xA, 25, 0x000C0002, 1000 }, new uint[] { TestApp.ReadRegister("CSO-T1", 0x600), TestApp.ReadRegister("CSO-T1", 0x824),
                TestApp.ReadRegister("CSO-T1", 0x800), TestApp.ReadRegister("CSO-T1", 0x81C), TestApp.ReadRegister("CSO-T1", 0x898) });
            Assert.Equal(Color.Red, grid[3][1].BackColor);

            // The StimulationUnit reads its own bases and shows only its two streams.
            app.SelectDevice("CSO-T2");
            app.SelectType("0xC541");
            tab = app.ShowTab<IFBChannelSelectOverview>();
            // For this unit the sample value comes from R0x8900 instead of R0x800, and the label
            // names it as an interval.
            Assert.Equal(("Samplinginterval", "20"), (Get<Label>(tab, "label49").Text, Get<TextBox>(tab, "SamplingSpeed").Text));
            Assert.True(Get<CheckBox>(tab, "cBStreamSource11").Checked);
            Assert.False(Get<CheckBox>(tab, "cBStreamSource9").Visible);
            TestApp.Click(Get<CheckBox>(tab, "cBStreamSource13"));
            // Stream 13 is ORed into the register at 0x8500: 0x800 | 0x2000 = 0x2800.
            Assert.Equal(0x2800u, TestApp.ReadRegister("CSO-T2", 0x8500));
        }

        [Fact]
        public void UsbDacqReceivesFramesListsChecksumErrorsWritesTheFileAndKeepsTheSettings()
        {
            using var app = TestApp.Start("[DACQ-T1]\nProduct=0xC541\nBadChecksumFrames=3\n");
            app.SelectDevice("DACQ-T1");
            var tab = app.ShowTab<UsbDacq>();
            string file = Path.Combine(app.Dir, "dump.dat");
            Get<TextBox>(tab, "tbSamplerate").Text = "1000";
            Get<TextBox>(tab, "tbAnalog1Channels").Text = "4";
            Get<CheckBox>(tab, "cbChecksum").Checked = true;
            Get<CheckBox>(tab, "cbTimestamp").Checked = true;
            Get<CheckBox>(tab, "checkBoxWriteToFile").Checked = true;
            // Runs on the save dialog that btnFileSelect opens. It types the path into the
            // dialog's file name box and presses its save button, so the test needs no user input.
            app.OnNextDialog(form =>
            {
                var dialog = TestApp.Field<FileDialog>(form, "owner");
                TestApp.Field<ComboBox>(dialog, "fileNameComboBox").Text = file;
                TestApp.Field<Button>(dialog, "openSaveButton").PerformClick();
            });
            TestApp.Click(Get<Button>(tab, "btnFileSelect"));
            Assert.Equal(file, Get<TextBox>(tab, "tbFileName").Text);

            // 4 analog, 2 checksum and 2 timestamp channels; 200 frames every 200 ms; frame 3 has a wrong checksum.
            TestApp.Click(Get<Button>(tab, "btnStart"));
            // Each block has 8 channels: 4 analog, 2 checksum and 2 timestamp words.
            Assert.Equal(("Stop", "8"), (Get<Button>(tab, "btnStart").Text, Get<TextBox>(tab, "tbChannelLayoutChannelsInBlock").Text));
            // The leading "0" lets an empty callback count parse as 0 while no frames have arrived
            // yet.
            Assert.True(TestApp.WaitFor(() => int.Parse("0" + Get<TextBox>(tab, "tbCallbacks").Text) >= 2));
            Assert.StartsWith("0000 0001 0002 0003 0004 0005 0006 0007" + Environment.NewLine, Get<TextBox>(tab, "tbDataView").Text);
            Assert.NotEqual("0", Get<TextBox>(tab, "tbDatapointsReceived").Text);
            TestApp.Click(Get<Button>(tab, "btnStart"));
            Assert.Equal("Start", Get<Button>(tab, "btnStart").Text);
            Assert.Equal(new[] { "Checksum error in frame 3" }, Get<ListBox>(tab, "listBoxErrors").Items.Cast<string>());
            Assert.Equal("1", Get<TextBox>(tab, "tbErrorCount").Text);

            // The file holds whole frames of 16-bit words: data, checksum (low, high), timestamp (low, high).
            var bytes = File.ReadAllBytes(file);
            var words = Enumerable.Range(0, bytes.Length / 2).Select(i => BitConverter.ToUInt16(bytes, 2 * i)).ToArray();
            // A frame is 8 words, or 16 bytes, so the length must be a whole number of frames. Two
            // callbacks of 200 frames need at least 2*200*16 bytes.
            Assert.True(bytes.Length >= 2 * 200 * 16 && bytes.Length % 16 == 0);
            // In these frames the checksum low word is the data sum plus the timestamp: 0+1+2+3+0
            // = 6 and 1+2+3+4+1 = 11.
            Assert.Equal(new ushort[] { 0, 1, 2, 3, 6, 0, 0, 0, 1, 2, 3, 4, 11, 0, 1, 0 }, words.Take(16));
            // Frame 3 starts at word 24 (3 frames of 8 words). Its checksum, 22, is one more than
            // 3+4+5+6+3 = 21, which is why it is listed as the checksum error.
            Assert.Equal(new ushort[] { 3, 4, 5, 6, 22, 0, 3, 0 }, words.Skip(24).Take(8));

            app.Restart();
            app.SelectDevice("DACQ-T1");
            tab = app.ShowTab<UsbDacq>();
            Assert.Equal(("1000", "4", file), (Get<TextBox>(tab, "tbSamplerate").Text, Get<TextBox>(tab, "tbAnalog1Channels").Text, Get<TextBox>(tab, "tbFileName").Text));
            Assert.True(Get<CheckBox>(tab, "cbChecksum").Checked && Get<CheckBox>(tab, "cbTimestamp").Checked && Get<CheckBox>(tab, "checkBoxWriteToFile").Checked);
        }
    }
}
