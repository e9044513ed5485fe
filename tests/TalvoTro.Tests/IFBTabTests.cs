/*
 * Drives four device tabs through TestApp. Each test starts the program on a text list of devices:
 * a bracketed serial opens a section, Product and Bcd set its ids, and R lines give starting
 * register values. The test then selects a device, shows a tab, and reaches its controls by field
 * name through F to set or click them. Results are checked on screen and in the registers through
 * ReadRegister. WriteRegister changes a register outside the tab, so a later click or refresh
 * shows whether the tab reads it again.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalvoTro.DeviceControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class IFBTabTests
    {
        /// <summary>
        /// Reads a tab control by its field name, so these strings must follow any renaming of the
        /// tab's fields.
        /// </summary>
        static T F<T>(Control tab, string name) => TestApp.Field<T>(tab, name);

        [Fact]
        public void PwmConfigShowsAndSetsTheChosenTarget()
        {
            // Satellite 1 (base 0xD000): channel 1 absent, channel 0 enabled, dead times 0x14, 0x0A, 0x05.
            using var app = TestApp.Start("[PWM-BU]\nProduct=0xC248\nBcd=0x0100\nR0xD024=0x00020001\nR0xD028=0x00050A14\n\n"
                                        + "[PWM-IFB]\nProduct=0xC541\nBcd=0x0100\n");
            app.SelectDevice("PWM-BU");
            var tab = app.ShowTab<PWM_Config>();
            var target = F<ComboBox>(tab, "cbTarget");
            Assert.Equal(new[] { "Base Unit", "Satellite 1", "Satellite 2", "Satellite 3" }, target.Items.Cast<KeyValuePair<uint, string>>().Select(e => e.Value));

            // Index 1 is Satellite 1, whose registers sit at base 0xD000. Pump lets the selection
            // handler's queued work run before the boxes are read.
            target.SelectedIndex = 1;
            TestApp.Pump();
            // 0xD028 = 0x00050A14 is split byte by byte from the low end, each byte shown as two
            // hex digits: 0x14 for PWM 0, 0x0A for PWM 1 and 0x05 for PWM 2.
            Assert.Equal(new[] { "14", "0A", "05" }, new[] { "tbPwm0DeadTime", "tbPwm1DeadTime", "tbPwm2DeadTime" }.Select(n => F<TextBox>(tab, n).Text));
            // 0xD024 = 0x00020001. Bit 0 of the low half enables PWM 0, and in this setup the
            // 0x0002 in the upper half goes with PWM 1's controls being hidden.
            Assert.True(F<CheckBox>(tab, "cbPwm0Enable").Checked);
            Assert.False(F<CheckBox>(tab, "cbPwm1Enable").Visible);
            Assert.False(F<TextBox>(tab, "tbPwm1DeadTime").Visible);
            Assert.True(F<CheckBox>(tab, "cbPwm2Enable").Visible);

            TestApp.Click(F<CheckBox>(tab, "cbPwm2Enable"));
            // Checking PWM 2 sets bit 2 of the low half and keeps every other bit: 0x00020001 |
            // 0x4 = 0x00020005.
            Assert.Equal(0x00020005u, TestApp.ReadRegister("PWM-BU", 0xD024));

            F<TextBox>(tab, "tbPwm2DeadTime").Text = "7F";
            // All three boxes are packed back into one word, and only the PWM 2 box changed, so
            // only byte 2 differs: 0x00050A14 becomes 0x007F0A14.
            TestApp.Click(F<Button>(tab, "btnSetDeadTime"));
            Assert.Equal(0x007F0A14u, TestApp.ReadRegister("PWM-BU", 0xD028));

            // A dead time that doesn't parse turns its box red and writes nothing.
            F<TextBox>(tab, "tbPwm0DeadTime").Text = "x1";
            TestApp.Click(F<Button>(tab, "btnSetDeadTime"));
            Assert.Equal(Color.Red, F<TextBox>(tab, "tbPwm0DeadTime").BackColor);
            // 0xD028 keeps its last value. 0x0028, the same offset without the 0xD000 satellite
            // base, is still 0, so the bad box stopped the write for the other target as well.
            Assert.Equal(0x007F0A14u, TestApp.ReadRegister("PWM-BU", 0xD028));
            Assert.Equal(0u, TestApp.ReadRegister("PWM-BU", 0x0028));

            // For product 0xC541 the same tab offers the interface board and two headstages, so
            // the target list follows the selected device's product.
            app.SelectDevice("PWM-IFB");
            tab = app.ShowTab<PWM_Config>();
            Assert.Equal(new[] { "Interfaceboard", "Headstage 1", "Headstage 2" }, F<ComboBox>(tab, "cbTarget").Items.Cast<KeyValuePair<uint, string>>().Select(e => e.Value));
        }

        [Fact]
        public void DspShowsAndSetsItsBitsAndReadsTheMailbox()
        {
            // Base 0x400: POR and reset status on, boot mode 5, power on, I2Cb on, last written
            // register 0x20, groups 0 and 3 with some segments, 64 channels, mailbox words at 0x1040.
            using var app = TestApp.Start("[DSP-1]\nProduct=0xC541\nBcd=0x0100\nR0x420=0x00050500\nR0x421=0x1\nR0x438=0x2\nR0x428=0x20\n"
                                        + "R0x480=0x8001\nR0x483=0x10\nR0x418=0x40\nR0x1040=0xDEADBEEF\nR0x10BC=0x12345678\n");
            app.SelectDevice("DSP-1");
            var tab = app.ShowTab<DSP>();
            // These nine states come from 0x420 = 0x00050500, 0x421 = 0x1 and 0x438 = 0x2. Boot
            // mode 5 sits in bits 16 to 19 of 0x420 and shows as its item text.
            Assert.Equal(new[] { true, false, true, false, false, false, false, true, true },
                new[] { "cbDspPor", "cbDspReset", "cbDspResetStatus", "cbDspClkIn1", "cbDspClkIn2", "cbDspAeClk", "cbDspI2Ca", "cbDspI2Cb", "cbDspPower" }.Select(n => F<CheckBox>(tab, n).Checked));
            Assert.Equal("I2C Master", F<ComboBox>(tab, "cbDspBootMode").Text);
            Assert.Equal("00000020", F<TextBox>(tab, "LastUsedAddress").Text);
            var grid = F<CheckBox[][]>(tab, "EnabledSegments");
            // Each group has its own register starting at 0x480, with one bit per segment. 0x480 =
            // 0x8001 sets segments 0 and 15 of group 0, and 0x483 = 0x10 sets segment 4 of group
            // 3. k walks the 16 x 16 grid row by row.
            Assert.Equal(new[] { "0/0", "0/15", "3/4" }, Enumerable.Range(0, 256).Where(k => grid[k / 16][k % 16].Checked).Select(k => k / 16 + "/" + k % 16));
            Assert.Equal("64", F<TextBox>(tab, "tBChannelcount").Text);

            TestApp.Click(F<CheckBox>(tab, "cbDspReset"));
            TestApp.Click(F<CheckBox>(tab, "cbDspClkIn2"));
            F<ComboBox>(tab, "cbDspBootMode").SelectedIndex = 0;
            TestApp.Click(F<CheckBox>(tab, "cbDspI2Ca"));
            // The Reset and ClkIn2 clicks add bits 0x1200, and boot mode index 0 clears bits 16 to
            // 19, so 0x00050500 becomes 0x00001700. I2Ca is bit 0 of 0x438, which turns 0x2 into
            // 0x3.
            Assert.Equal(0x00001700u, TestApp.ReadRegister("DSP-1", 0x420));
            Assert.Equal(3u, TestApp.ReadRegister("DSP-1", 0x438));

            F<TextBox>(tab, "MailboxStartReadAddress").Text = "40";
            TestApp.Click(F<Button>(tab, "bReadMailbox"));
            var words = F<TextBox>(tab, "tBMailboxContent").Text.Split(' ');
            // Word 31 comes from 0x10BC, which is 31 x 4 past 0x1040, so the words are read 4
            // addresses apart. Word 1, at 0x1044, was never set and reads 0.
            Assert.Equal(new[] { "DEADBEEF", "00000000", "12345678" }, new[] { words[0], words[1], words[31] });

            // A boot mode without an item is reported, and the combo box still writes the next choice.
            TestApp.WriteRegister("DSP-1", 0x420, 0x000F0000);
            TestApp.Click(F<CheckBox>(tab, "cbDspPower"));
            Assert.Single(app.Messages);
            F<ComboBox>(tab, "cbDspBootMode").SelectedIndex = 5;
            Assert.Equal(0x00050000u, TestApp.ReadRegister("DSP-1", 0x420) & 0x000F0000);
        }

        [Fact]
        public void MonitorAdcShowsChannelsAndSetsLimitsOffsetsAndGains()
        {
            using var app = TestApp.Start("[MON-1]\nProduct=0xC700\nBcd=0x1000\nR0xD42=0x100000\nR0xD4B=0x080000\nR0xD54=0x400000\nR0xD58=0x200000\nR0xD5E=0xC00000\n");
            app.SelectDevice("MON-1");
            var tab = app.ShowTab<IFB2_Monitor_ADC>();
            Assert.Equal("4.645 V", F<TextBox>(tab, "tbMonitorCh2").Text);
            Assert.Equal("-312.50 mA", F<TextBox>(tab, "tbMonitorCh3Average").Text);
            Assert.Equal("4.400 V", F<TextBox>(tab, "tbMonitorCh4Min").Text);
            Assert.Equal("4000.00 mA", F<TextBox>(tab, "tbMonitorCh0Max").Text);
            Assert.Equal("-22.622 V", F<TextBox>(tab, "tbMonitorCh6Max").Text);
            // Channel 3 reads as offset binary: the unset register gives -625.00 mA and 0x080000
            // gives -312.50 mA, that is 312.5 mA per 0x080000. Its offset box shows 0.00 mA for 0,
            // and gain register 0 shows as 1.0000000.
            Assert.Equal("-625.00 mA", F<TextBox>(tab, "tbMonitorCh3LowerLimit").Text);
            Assert.Equal("0.00 mA", F<TextBox>(tab, "tbOffsetCh3").Text);
            Assert.Equal("1.0000000", F<TextBox>(tab, "tbGainCh5").Text);

            TestApp.Click(F<CheckBox>(tab, "cbMonitorCh4UpperLimit"));
            F<TextBox>(tab, "tbMonitorCh0LowerLimit").Text = "1000 mA";
            F<TextBox>(tab, "tbMonitorCh4UpperLimit").Text = "4.4 V";
            // A bare number is taken as milliamps here: (1875 + 625) / 312.5 = 8, and 8 x 0x080000
            // = 0x400000, which lands in 0xD7B.
            F<TextBox>(tab, "tbMonitorCh3UpperLimit").Text = "1875";
            F<TextBox>(tab, "tbOffsetCh3").Text = "2500";
            F<TextBox>(tab, "tbGainCh5").Text = "1.5";
            TestApp.Click(F<Button>(tab, "btnMonitorSetLimitOffsetGain"));
            // Channel 0 reads 0x200000 as 4000 mA, so 1000 mA is written as 0x080000. Channel 4's
            // 4.4 V is 0x400000, with 0xC0 in the top byte while its upper-limit box is checked.
            Assert.Equal(0x080000u, TestApp.ReadRegister("MON-1", 0xD70));
            Assert.Equal(0xC0400000u, TestApp.ReadRegister("MON-1", 0xD7C));
            Assert.Equal(0x400000u, TestApp.ReadRegister("MON-1", 0xD7B));
            // The channel 3 offset scales without the -625 shift (2500 / 312.5 = 8, giving
            // 0x400000), and gain 1.5 is also written as 0x400000. 0xD72 was not edited and stays
            // 0.
            Assert.Equal(0x400000u, TestApp.ReadRegister("MON-1", 0xD63));
            Assert.Equal(0x400000u, TestApp.ReadRegister("MON-1", 0xD6D));
            Assert.Equal(0u, TestApp.ReadRegister("MON-1", 0xD72));
            Assert.Equal(2u, TestApp.ReadRegister("MON-1", 0xD40));
            Assert.Equal("1.5000000", F<TextBox>(tab, "tbGainCh5").Text);
            Assert.True(F<CheckBox>(tab, "cbMonitorCh4UpperLimit").Checked);

            TestApp.Click(F<Button>(tab, "btnMonitorReset"));
            Assert.Equal(3u, TestApp.ReadRegister("MON-1", 0xD40));

            TestApp.Click(F<CheckBox>(tab, "cbShowRaw"));
            Assert.Equal("100000", F<TextBox>(tab, "tbMonitorCh2").Text);
        }

        [Fact]
        public void DaisyChainShowsPositionAndChainDataAndSetsTriggerData()
        {
            using var app = TestApp.Start("[DC-1]\nProduct=0xC700\nBcd=0x1000\nR0xF20=0x3\nR0xF21=0x11223344\nR0xF24=0xCAFE0001\nR0xF25=0xBEEF\n");
            app.SelectDevice("DC-1");
            var tab = app.ShowTab<IFB2_DaisyChain>();
            // 0xF20 is shown in decimal. The trigger words from 0xF21 and the chain words from
            // 0xF24 are shown as eight hex digits, and the unset 0xF22 reads as zeros.
            Assert.Equal(new[] { "3", "11223344", "00000000", "CAFE0001", "0000BEEF" },
                new[] { "tBPositionInDaisyChain", "tBTriggerData1", "tBTriggerData2", "tBChainData1", "tBChainData2" }.Select(n => F<TextBox>(tab, n).Text));

            F<TextBox>(tab, "tBTriggerData2").Text = "a5a5";
            TestApp.Click(F<Button>(tab, "btSettBTriggerData2"));
            Assert.Equal(0xA5A5u, TestApp.ReadRegister("DC-1", 0xF22));
            Assert.Equal(0x11223344u, TestApp.ReadRegister("DC-1", 0xF21));

            TestApp.WriteRegister("DC-1", 0xF25, 0x12);
            // Refresh reads every box again: trigger word 2 comes back in upper case and zero
            // padded, and the chain word changed outside the tab now shows.
            TestApp.Click(F<Button>(tab, "btRefresh"));
            Assert.Equal("0000A5A5", F<TextBox>(tab, "tBTriggerData2").Text);
            Assert.Equal("00000012", F<TextBox>(tab, "tBChainData2").Text);
        }
    }
}
