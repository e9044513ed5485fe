/*
 * Exercises the LIH30 tabs for product 0xC800: offsets, audio DAC, digital I/O, EPC10 EEPROM and
 * UART. Each test starts the program on one device section built by Lih and opens a tab with Open.
 * Results are checked three ways: registers through ReadRegister, the device's own state through
 * OnDevice and CLIH3DeviceNet calls, and values stored permanently through Kept, which gives null
 * once a value is erased.
 */
using System.Linq;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DeviceControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class LIH30TabTests
    {
        /// <summary>
        /// The more text is appended to the same section, so extra register, EEPROM or destination
        /// lines belong to this device.
        /// </summary>
        static string Lih(string serial, string more = "") => "[" + serial + "]\nProduct=0xC800\nBcd=0x0100\nDestination=USB,0x01,0x00010001\n" + more;

        /// <summary>
        /// The device is selected before the tab is shown, so the tab opens on that device.
        /// </summary>
        static T Open<T>(TestApp app, string serial) where T : Control
        {
            app.SelectDevice(serial);
            return app.ShowTab<T>();
        }

        /// <summary>
        /// Picks the row-th button with this text in Find's order. The offsets test relies on the
        /// 16 ADC rows coming before the DAC rows, hence 16 + 7 for DAC 7.
        /// </summary>
        static Button Button(Control tab, string text, int row = 0) => TestApp.Find<Button>(tab).Where(b => b.Text == text).ElementAt(row);

        [Fact]
        public void OffsetsAreReadSetMadePermanentAndCleared()
        {
            using var app = TestApp.Start(Lih("LIH-0011"));
            var tab = Open<HEKALIH30ADCDACOffsets>(app, "LIH-0011");
            var adc = TestApp.Field<TextBox[]>(tab, "ADCRegisters");
            var dac = TestApp.Field<TextBox[]>(tab, "DACRegisters");
            Assert.Equal(("00000000", "0000"), (adc[3].Text, dac[7].Text));

            adc[3].Text = "FFFFFFFF";
            TestApp.Click(Button(tab, "Set Values", 3));
            dac[7].Text = "00FF";
            TestApp.Click(Button(tab, "Set Values", 16 + 7));
            TestApp.Click(Button(tab, "Set Perm.", 3));
            TestApp.Click(Button(tab, "Set Perm.", 16 + 7));
            Assert.Equal(("FFFFFFFF", "00FF"), (adc[3].Text, dac[7].Text));
            // FFFFFFFF reads back from the device as the signed ADC offset -1, and 00FF as DAC
            // offset 255. Set Perm. stores the same values under per-channel keys.
            TestApp.OnDevice<CLIH3DeviceNet>("LIH-0011", d => Assert.Equal((-1, 255), (d.GetAdcOffset((LIH30_ADC_Channel_EnumNet)3), d.GetDacOffset((LIH30_DAC_Channel_EnumNet)7))));
            Assert.Equal((-1, 255), ((int)TestApp.Kept("LIH-0011", "lih3:adcoffsetpermanent:3"), (int)TestApp.Kept("LIH-0011", "lih3:dacoffsetpermanent:7")));

            TestApp.Click(Button(tab, "Clear Perm.", 3));
            TestApp.Click(Button(tab, "Clear Perm.", 16 + 7));
            // After the permanent values are cleared, a refresh shows the live offsets as 0 too.
            // The kept values become 0 and are not removed.
            TestApp.Click(TestApp.Field<Button>(tab, "btRefresh"));
            Assert.Equal(("00000000", "0000"), (adc[3].Text, dac[7].Text));
            Assert.Equal((0, 0), ((int)TestApp.Kept("LIH-0011", "lih3:adcoffsetpermanent:3"), (int)TestApp.Kept("LIH-0011", "lih3:dacoffsetpermanent:7")));
        }

        [Fact]
        public void AudioDacIsSetByRegisterOrByLibraryCall()
        {
            using var app = TestApp.Start(Lih("LIH-0012"));
            var tab = Open<HEKALIH3AudioDAC>(app, "LIH-0012");
            var frequency = TestApp.Field<TextBox>(tab, "tBFrequenz");
            var attenuation = TestApp.Field<TextBox>(tab, "tBAttenuation");
            // Frequency register 0 shows as Error instead of a number, and so does 25001 later,
            // while 1000 shows as entered. Attenuation shows as four hex digits.
            Assert.Equal(("Error", "0000"), (frequency.Text, attenuation.Text));

            frequency.Text = "1000";
            TestApp.Click(TestApp.Field<Button>(tab, "SetFrequenzReg"));
            attenuation.Text = "00ff";
            TestApp.Click(TestApp.Field<Button>(tab, "SetAttenuationReg"));
            Assert.Equal((1000u, 255u), (TestApp.ReadRegister("LIH-0012", 0x100), TestApp.ReadRegister("LIH-0012", 0x102)));
            Assert.Equal(("1000", "00FF"), (frequency.Text, attenuation.Text));
            TestApp.WriteRegister("LIH-0012", 0x100, 25001);
            TestApp.Click(TestApp.Field<Button>(tab, "btRefresh"));
            Assert.Equal("Error", frequency.Text);

            TestApp.Field<CheckBox>(tab, "cBRegDLLcommands").Checked = true;
            frequency.Text = "2000";
            attenuation.Text = "0010";
            // With the library box checked, this button passes both boxes to the library call. The
            // device reports 2000 and 0x10, while register 0x100 keeps 25001.
            TestApp.Click(TestApp.Field<Button>(tab, "SetAttenuationDLL"));
            uint f = 0, a = 0;
            TestApp.OnDevice<CLIH3DeviceNet>("LIH-0012", d => d.GetAudioOutDacParameter(ref f, ref a));
            Assert.Equal((2000u, 16u), (f, a));
            Assert.Equal(25001u, TestApp.ReadRegister("LIH-0012", 0x100));
            frequency.Text = "";
            // Refresh then fills both boxes from the library, which replaces the emptied frequency
            // box.
            TestApp.Click(TestApp.Field<Button>(tab, "btRefresh"));
            Assert.Equal(("2000", "0010"), (frequency.Text, attenuation.Text));
        }

        [Fact]
        public void DigitalOutputsAreWrittenOnClickAndInputsShown()
        {
            using var app = TestApp.Start(Lih("LIH-0013", "R0x8400=0x8001\n"));
            var tab = Open<HEKALIH30DigitalIO>(app, "LIH-0013");
            var outputs = TestApp.Field<System.Collections.Generic.Dictionary<int, CheckBox>>(tab, "digIOOutCheckBoxes");
            var inputs = TestApp.Field<System.Collections.Generic.Dictionary<int, CheckBox>>(tab, "digIOInCheckBoxes");
            Assert.Equal(new[] { 0, 15 }, inputs.Where(kv => kv.Value.Checked).Select(kv => kv.Key));
            Assert.All(outputs.Values.Concat(inputs.Values), c => Assert.Equal(new System.Drawing.Size(23, 31), c.Size));
            Assert.DoesNotContain(outputs.Values, c => c.Checked);

            TestApp.Click(outputs[2]);
            TestApp.Click(outputs[9]);
            // Inputs 0 and 15 come from 0x8400 = 0x8001. Each output is one bit of 0x9888, so
            // outputs 2 and 9 give 0x4 | 0x200 = 0x204.
            Assert.Equal(0x204u, TestApp.ReadRegister("LIH-0013", 0x9888));
            TestApp.Click(TestApp.Field<Button>(tab, "DigIOAllOneButton"));
            // All one writes 0xFFFF for the 16 outputs and checks every box. All zero clears both,
            // and the input register 0x8400 is left untouched.
            Assert.Equal(0xFFFFu, TestApp.ReadRegister("LIH-0013", 0x9888));
            Assert.All(outputs.Values, c => Assert.True(c.Checked));
            TestApp.Click(TestApp.Field<Button>(tab, "DigIOAllZeroButton"));
            Assert.Equal(0u, TestApp.ReadRegister("LIH-0013", 0x9888));
            Assert.DoesNotContain(outputs.Values, c => c.Checked);
            Assert.Equal(0x8001u, TestApp.ReadRegister("LIH-0013", 0x8400));
        }

        [Fact]
        public void Epc10EepromPageIsReadFromEitherBusAndItsDigitalIOWorks()
        {
            using var app = TestApp.Start(Lih("LIH-0014", "Eeprom=DigitalIND,0x00,48656C6C6F\nEeprom=DigitalMCS,0x00,4D43530A7F80\nEeprom=DigitalMCS,0x18,41\nR0x8A10=0x5\nR0x8A14=0x1\n"));
            var tab = Open<HEKALIH30EPC10Eeprom>(app, "LIH-0014");
            var values = TestApp.Field<TextBox>(tab, "tbEepromValues");
            var text = TestApp.Field<TextBox>(tab, "tbEepromText");
            // The bus choice decides which EEPROM lines are read, so the DigitalIND bytes must not
            // appear.
            TestApp.Field<ComboBox>(tab, "cbBoxDigitalBus").SelectedItem = LIH30_EPC10_Bus_EnumNet.DigitalMCS;
            TestApp.Click(TestApp.Field<Button>(tab, "btRead"));
            var lines = values.Text.Split(new[] { "\r\n" }, System.StringSplitOptions.None);
            Assert.Equal(17, lines.Length);
            Assert.Equal("4D 43 53 0A 7F 80 FF FF  FF FF FF FF FF FF FF FF", lines[0]);
            Assert.Equal("FF FF FF FF FF FF FF FF  41 FF FF FF FF FF FF FF", lines[1]);
            // The text view puts a dot for 0x0A but keeps 0x7F, 0x80 and 0xFF as characters, and
            // keeps the gap after the eighth byte.
            Assert.StartsWith("MCS." + (char)0x7F + (char)0x80 + "\u00FF\u00FF \u00FF", text.Text);
            Assert.Equal(new string((char)0xFF, 8) + " A" + new string((char)0xFF, 7), text.Text.Split(new[] { "\r\n" }, System.StringSplitOptions.None)[1]);

            // Its digital outputs (0x8A00) and inputs (0x8A10 bits 0-3, 0x8A14 bit 0).
            var outputs = TestApp.Field<System.Collections.Generic.Dictionary<int, CheckBox>>(tab, "digIOOutCheckBoxes");
            var inputs = TestApp.Field<System.Collections.Generic.Dictionary<int, CheckBox>>(tab, "digIOInCheckBoxes");
            // Inputs 0 to 3 come from bits 0 to 3 of 0x8A10, so 0x5 gives inputs 0 and 2. Input 4
            // comes from bit 0 of 0x8A14. Output 5 is bit 5 of 0x8A00, which is 0x20.
            Assert.Equal(new[] { 0, 2, 4 }, inputs.Where(kv => kv.Value.Checked).Select(kv => kv.Key));
            Assert.All(outputs.Values.Concat(inputs.Values), c => Assert.Equal(new System.Drawing.Size(23, 31), c.Size));
            TestApp.Click(outputs[5]);
            Assert.Equal(0x20u, TestApp.ReadRegister("LIH-0014", 0x8A00));
            TestApp.Click(TestApp.Field<Button>(tab, "DigIOAllOneButton"));
            Assert.Equal(0xFFFFu, TestApp.ReadRegister("LIH-0014", 0x8A00));
            Assert.All(outputs.Values, c => Assert.True(c.Checked));
            TestApp.Click(TestApp.Field<Button>(tab, "DigIOAllZeroButton"));
            Assert.Equal(0u, TestApp.ReadRegister("LIH-0014", 0x8A00));
        }

        [Fact]
        public void UartCommandsAreSentAndReadBackAndTheTxOutputIsSet()
        {
            using var app = TestApp.Start(Lih("LIH-0015", "Destination=FPGA,0x40,0x00010001\nDestination=FPGA2,0x41,0x00010001\nTargetAddress=0x41,0x1000\n"));
            var tab = Open<HEKALIH30UARTInterface>(app, "LIH-0015");
            var command = TestApp.Field<ComboBox>(tab, "cBTxCommand");
            var value = TestApp.Field<TextBox>(tab, "tBTxValue");
            var hex = TestApp.Field<TextBox>(tab, "tbMemoryView");
            var ascii = TestApp.Field<TextBox>(tab, "tbMemoryAsciiView");
            Assert.True(TestApp.Field<CheckBox>(tab, "cBRxEmpty").Checked);

            // By register: "get:VERSION;" goes out word by word and comes back in the RX FIFO.
            TestApp.Click(TestApp.Field<Button>(tab, "btTxSendData"));
            TestApp.Click(TestApp.Field<Button>(tab, "btRxRead"));
            // The hex view shows the twelve command bytes and then zeros, the ASCII view puts dots
            // for the zeros, and the RX FIFO reads empty after the read.
            Assert.StartsWith("67 65 74 3A 56 45 52 53 49 4F 4E 3B 00 00 00 00 ", hex.Text);
            Assert.StartsWith("get:VERSION;....", ascii.Text);
            Assert.Equal(32, ascii.Text.Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries).Length);
            Assert.True(TestApp.Field<CheckBox>(tab, "cBRxEmpty").Checked);

            // By library call: a set: command needs its value.
            command.SelectedIndex = 5;
            // Item 5 is set:HV_ON=, which takes 0 or 1, so the value box is enabled.
            Assert.Equal(("set:HV_ON=", "0/1", true), (command.Text, TestApp.Field<Label>(tab, "lTxValidValue").Text, value.Enabled));
            TestApp.Click(TestApp.Field<Button>(tab, "btTxSendDataDLL"));
            Assert.Equal("No Value, please correct it", app.Messages.Last());
            value.Text = "1";
            TestApp.Click(TestApp.Field<Button>(tab, "btTxSendDataDLL"));
            TestApp.Click(TestApp.Field<Button>(tab, "btRxReadDataDLL"));
            // The library read marks bytes beyond those received with --, where the register read
            // showed 00.
            Assert.StartsWith("73 65 74 3A 48 56 5F 4F 4E 3D 31 3B -- -- ", hex.Text);
            Assert.StartsWith("set:HV_ON=1;....", ascii.Text);

            // FIFO status and reset.
            TestApp.Click(TestApp.Field<Button>(tab, "btTxSendData"));
            // After another register send, the RX level shows data waiting. A FIFO reset empties
            // it, and the TX FIFO reads empty.
            TestApp.Click(TestApp.Field<Button>(tab, "btReadRxFifoLevel"));
            Assert.False(TestApp.Field<CheckBox>(tab, "cBRxEmpty").Checked);
            TestApp.Click(TestApp.Field<Button>(tab, "btRxFifoReset"));
            Assert.True(TestApp.Field<CheckBox>(tab, "cBRxEmpty").Checked);
            TestApp.Click(TestApp.Field<Button>(tab, "btReadTxFifoLevel"));
            Assert.True(TestApp.Field<CheckBox>(tab, "cBTxEmpty").Checked);

            // TX output to the UART, and its permanent setting.
            var output = TestApp.Field<CheckBox>(tab, "cBConfigTxUARTToOutput");
            TestApp.Click(output);
            Assert.Equal(1u, TestApp.ReadRegister("LIH-0015", 0x8A04));
            TestApp.Click(output);
            Assert.Equal(0u, TestApp.ReadRegister("LIH-0015", 0x8A04));
            // The output box writes 1 or 0 straight to 0x8A04. Set permanent checks the box,
            // writes 1 and keeps 1 under the preconfig key. Erase unchecks it, writes 0 and
            // removes the key.
            TestApp.Click(TestApp.Field<Button>(tab, "btSetPermanent"));
            Assert.True(output.Checked);
            Assert.Equal(1u, TestApp.ReadRegister("LIH-0015", 0x8A04));
            Assert.Equal(1u, TestApp.Kept("LIH-0015", "preconfig:1040:8A04"));
            TestApp.Click(TestApp.Field<Button>(tab, "btErasePermanent"));
            Assert.False(output.Checked);
            Assert.Equal(0u, TestApp.ReadRegister("LIH-0015", 0x8A04));
            Assert.Null(TestApp.Kept("LIH-0015", "preconfig:1040:8A04"));
        }
    }
}
