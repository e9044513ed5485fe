/*
 * Checks the Stg5, StgBlockList and STGTriggerControl tabs against a simulated device of product
 * 0xC248, preset from ini register lines. Each test shows a tab and compares displayed texts,
 * check states, combo indexes or button colours read through private fields. It then acts on
 * controls and verifies register values, EEPROM preconfig values or channel data downloaded to the
 * simulated device.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DeviceControls;
using TalvoTro.UserControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class STGTabTests
    {
        static TestApp Open(string serial, string registers)
        {
            var app = TestApp.Start("[" + serial + "]\nProduct=0xC248\nBcd=0x0100\n" + registers);
            app.SelectDevice(serial);
            app.SelectType("0xC248");
            return app;
        }

        static T F<T>(object owner, string name) => TestApp.Field<T>(owner, name);

        [Fact]
        public void Stg5ShowsTheChosenBoardAndWritesLedsSwitchesDacsAndCombos()
        {
            // 0xC02C drives the LED and switch boxes: 0x00010005 shows red and the voltage switch
            // ticked, and ticking green sets bit 1, giving 0x00010007.
            using var app = Open("STG-0011", "R0xC02C=0x00010005\nR0xC740=0xC000\nR0xC741=0xFFFF\nR0xC180=5000000\nR0xC1C4=16\nR0xD740=0x8000\n");
            var stg = app.ShowTab<Stg5>();
            var ch1 = F<Stg5Channel>(stg, "stg5Channel1");

            // Raw C000 shows +35.106 V and raw 8000 shows 0.000 V, so 0x8000 displays as zero; an
            // offset of FFFF shows -.002 V.
            Assert.Equal("C000", F<TextBox>(ch1, "tbAdcRaw").Text);
            Assert.Equal("+35.106 V", F<TextBox>(ch1, "tbAdcRawVolt").Text);
            Assert.Equal("-.002 V", F<TextBox>(ch1, "tbAdcOffsetVolt").Text);
            Assert.True(F<CheckBox>(ch1, "cbLEDRed").Checked);
            Assert.False(F<CheckBox>(ch1, "cbLEDGreen").Checked);
            Assert.True(F<CheckBox>(ch1, "cbVoltageSwitch").Checked);
            Assert.Equal("5000 mV", F<TextBox>(ch1, "tbVoltageRange").Text);
            Assert.Equal("16", F<TextBox>(ch1, "tbDacBits").Text);

            TestApp.Click(F<CheckBox>(ch1, "cbLEDGreen"));
            Assert.Equal(0x00010007u, TestApp.ReadRegister("STG-0011", 0xC02C));
            // The DAC text is hex: 1234 is written as 0x1234 to 0xC720.
            F<TextBox>(ch1, "tbVoltageDac").Text = "1234";
            TestApp.Click(F<Button>(ch1, "btnSetVoltageDac"));
            Assert.Equal(0x1234u, TestApp.ReadRegister("STG-0011", 0xC720));
            F<ComboBox>(ch1, "cbCurrentDacPdB").SelectedIndex = 3;
            Assert.Equal(3u, TestApp.ReadRegister("STG-0011", 0xC705));
            TestApp.Click(F<CheckBox>(ch1, "cbCurrentStream"));
            Assert.Equal(1u, TestApp.ReadRegister("STG-0011", 0xC70C));

            // Satellite 1 reads a block 0x1000 higher, where 0xD740 is preset to 0x8000; the texts
            // are checked only after TestApp.Pump.
            F<ComboBox>(stg, "cbSatelliteSelect").SelectedIndex = 1;
            TestApp.Pump();
            Assert.Equal("8000", F<TextBox>(ch1, "tbAdcRaw").Text);
            Assert.Equal("0.000 V", F<TextBox>(ch1, "tbAdcRawVolt").Text);
            Assert.Empty(app.Messages);
        }

        /// <summary>
        /// Reads the EEPROM preconfig area with 0xC040 as the first argument; the channel register
        /// is passed without its 0xC000 part, e.g. 0x703 for 0xC703.
        /// </summary>
        static uint Preconfig(string serial, uint register)
        {
            uint value = 0;
            TestApp.OnDevice<Mcs.Usb.CMcsUsbFactoryNet>(serial, d => d.ReadEepromRegisterPreconfig(0xC040, register, out value, 0, 0));
            return value;
        }

        [Fact]
        public void Stg5CalibratesDacAndAdcOffsetsAndStoresThemOnYesOrStore()
        {
            using var app = Open("STG-0012", "R0xC703=0x1000\nR0xC742=0x8100\nR0xC743=0x8400\n");
            var ch1 = F<Stg5Channel>(app.ShowTab<Stg5>(), "stg5Channel1");

            // Yes is queued before the click so the confirmation box gets it and the offset is
            // stored. The difference is 0x1382 - 0x1000 = 0x382 = 898.
            app.OnNextDialog(f => f.DialogResult = DialogResult.Yes);
            TestApp.Click(F<Button>(ch1, "btnCalibrateDacOffset"));
            Assert.Equal("New Offset: 1382\nPrevious Offset: 1000\nDifference: 898\n\nStore in EEprom?", app.Messages[0].Replace("\r", ""));
            // After calibration the voltage DAC is left at 0x8000.
            Assert.Equal(0x8000u, TestApp.ReadRegister("STG-0012", 0xC720));
            Assert.Equal(0x1382u, TestApp.ReadRegister("STG-0012", 0xC703));
            Assert.Equal(0x1382u, Preconfig("STG-0012", 0x703));

            // On No, the new ADC offset 0xFF00 is written and shown, but the preconfig value stays
            // 0 until Store is pressed.
            app.OnNextDialog(f => f.DialogResult = DialogResult.No);
            TestApp.Click(F<Button>(ch1, "btnCalibrateAdcOffset"));
            Assert.Equal(0xFF00u, TestApp.ReadRegister("STG-0012", 0xC741));
            Assert.Equal(0u, Preconfig("STG-0012", 0x741));
            Assert.Equal("FF00", F<TextBox>(ch1, "tbAdcOffset").Text);
            TestApp.Click(F<Button>(ch1, "btnStoreAdcOffset"));
            Assert.Equal(0xFF00u, Preconfig("STG-0012", 0x741));
        }

        [Fact]
        public void StgBlockListShowsTheFreeChainABlockChainAndLinksAndDownloadsAndClearsTheTestRamp()
        {
            // The free chain is first 5, last 9, count 3. The Indexed lines give block 7 as the
            // next of 5 and 9 as the next of 7 through 0x5F15, and 5 as the previous of 7 through
            // 0x5F16.
            using var app = Open("STG-0013", "R0x5F18=5\nR0x5F19=9\nR0x5F1A=3\nR0x5F15=0x800\nIndexed=0x5F14,5,0x5F15,7\nIndexed=0x5F14,7,0x5F15,9\nIndexed=0x5F14,7,0x5F16,5\n");
            var list = app.ShowTab<StgBlockList>();
            var blocks = F<Button[]>(list, "buttonArray");
            Assert.Equal(new[] { "5", "9", "3" }, new[] { F<TextBox>(list, "tbFirstFree").Text, F<TextBox>(list, "tbLastFree").Text, F<TextBox>(list, "tbFreeCount").Text });

            TestApp.Click(F<Button>(list, "btnEmptyBlocks"));
            // Empty Blocks colours the free chain red: 5, 7 and 9.
            Assert.Equal(new[] { 5, 7, 9 }, Enumerable.Range(0, blocks.Length).Where(i => blocks[i].BackColor == Color.Red));

            F<TextBox>(list, "tbShowBlockChannel").Text = "7";
            TestApp.Click(F<Button>(list, "btnShowBlock"));
            // Show Block on 7 colours 7 and 9. For 2048, the button itself turns red and no block
            // stays red, so the earlier colouring is cleared.
            Assert.Equal(new[] { 7, 9 }, Enumerable.Range(0, blocks.Length).Where(i => blocks[i].BackColor == Color.Red));
            F<TextBox>(list, "tbShowBlockChannel").Text = "2048";
            TestApp.Click(F<Button>(list, "btnShowBlock"));
            Assert.Equal(Color.Red, F<Button>(list, "btnShowBlock").BackColor);
            Assert.DoesNotContain(blocks, b => b.BackColor == Color.Red);

            F<TextBox>(list, "tbShowLinkChannel").Text = "7";
            TestApp.Click(F<Button>(list, "btnShowLinks"));
            Assert.Equal("9", F<TextBox>(list, "tbShowLinkNext").Text);
            Assert.Equal("5", F<TextBox>(list, "tbShowLinkPrev").Text);

            F<TextBox>(list, "tbChannel").Text = "1";
            F<TextBox>(list, "tbDatapoints").Text = "4";

            // Four data points on channel 1 download as the ramp 0, 100, 200, 300, each with
            // duration 1000; Clear then empties that channel.
            TestApp.Click(F<Button>(list, "btnDownload"));
            var data = new List<(int, ulong, STG_DestinationEnumNet)>();
            TestApp.OnDevice<CStg200xDownloadNet>("STG-0013", d => data.AddRange(d.ChannelData(1)));
            Assert.Equal(new[] { (0, 1000UL, STG_DestinationEnumNet.si), (100, 1000UL, STG_DestinationEnumNet.si), (200, 1000UL, STG_DestinationEnumNet.si), (300, 1000UL, STG_DestinationEnumNet.si) }, data);

            TestApp.Click(F<Button>(list, "btnClear"));
            TestApp.OnDevice<CStg200xDownloadNet>("STG-0013", d => Assert.Empty(d.ChannelData(1)));
        }

        [Fact]
        public void StgTriggerControlShowsEachTriggerAndSetsLogicAndConfigIds()
        {
            using var app = Open("STG-0014", "R0x5120=3\nR0x100=0x00030001\nR0x120=0x5\nR0x124=0x4\nR0x224=0x2\nR0x130=0x11\nR0x131=0x22\nR0x132=0x33\n"
                + "R0x180=0x2\nR0x1A1=0x9\nR0x1C1=0x80120034\nR0x1C2=0x80000000\n");
            var tab = app.ShowTab<STGTriggerControl>();
            // Config id words show start from bits 16-23 and end from the low byte, so 0x80120034
            // shows 12 and 34. The current id 09 comes from 0x1A1, and the top bit ticks the
            // Set2End box.
            Assert.Equal(new[] { 1, 0, 3 }, F<List<ComboBox>>(tab, "EU1TriggerStatusCB").Select(c => c.SelectedIndex));
            Assert.Equal(new[] { 0, 2, 0 }, F<List<ComboBox>>(tab, "EU2TriggerStatusCB").Select(c => c.SelectedIndex));
            Assert.Equal(new[] { "11", "22", "33" }, F<List<TextBox>>(tab, "EU1SegmID").Select(t => t.Text));
            Assert.Equal("is Enabled", F<ComboBox>(tab, "TriggerControlCB").Text);
            Assert.True(F<List<CheckBox>>(tab, "EU1ConfIDIncrEnCB")[1].Checked);
            Assert.Equal(new[] { "12", "09", "34" }, new[] { "EU1ConfigIDStart", "EU1ConfigIDCur", "EU1ConfigIDEnd" }.Select(n => F<List<TextBox>>(tab, n)[1].Text));
            Assert.True(F<List<CheckBox>>(tab, "EU1ConfIDSet2EndCB")[1].Checked);

            // Index 0 clears bit 0 of 0x100 and keeps the rest: 0x00030001 becomes 0x00030000.
            F<ComboBox>(tab, "TriggerControlCB").SelectedIndex = 0;
            Assert.Equal(0x00030000u, TestApp.ReadRegister("STG-0014", 0x100));
            // Ticking trigger 3's increment box sets bit 3 of 0x180: 0x2 | 0x8 = 0xA, where the
            // preset 0x2 is the bit that ticked trigger 1.
            TestApp.Click(F<List<CheckBox>>(tab, "EU1ConfIDIncrEnCB")[3]);
            Assert.Equal(0xAu, TestApp.ReadRegister("STG-0014", 0x180));
            F<List<TextBox>>(tab, "EU1ConfigIDStart")[2].Text = "05";
            F<List<TextBox>>(tab, "EU1ConfigIDCur")[2].Text = "06";
            F<List<TextBox>>(tab, "EU1ConfigIDEnd")[2].Text = "07";
            // Set packs start and end into 0x1C2 and keeps its preset top bit (0x80050007); the
            // current id 6 goes to 0x1A2.
            TestApp.Click(F<List<Button>>(tab, "EU1ConfigIDsSetButton")[2]);
            Assert.Equal(0x80050007u, TestApp.ReadRegister("STG-0014", 0x1C2));
            Assert.Equal(6u, TestApp.ReadRegister("STG-0014", 0x1A2));
            Assert.Empty(app.Messages);
        }
    }
}
