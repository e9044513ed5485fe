/*
 * Checks the SCU headstage configuration tab and the BetaScreen tab against a simulated device
 * whose registers are preset from ini lines of the form R<address>=<value>. Open starts the app
 * with one device of product 0xC900, then selects that device and its type. Each test shows a tab
 * and compares TextBox texts read through private fields. It then drives buttons, combo boxes,
 * check boxes and context menus. Results are read back as registers, stored device state, EEPROM
 * preconfig values or simulated device objects through TestApp. Several tests end by asserting
 * app.Messages is empty, so a control that shows a message box fails them.
 */
using System.Linq;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DeviceControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class SCUTabTests
    {
        /// <summary>
        /// The serial heads a single ini section that also carries the register presets, so each
        /// test gets its own device and registers.
        /// </summary>
        static TestApp Open(string serial, string registers)
        {
            var app = TestApp.Start("[" + serial + "]\nProduct=0xC900\nBcd=0x0100\n" + registers);
            app.SelectDevice(serial);
            app.SelectType("0xC900");
            return app;
        }

        static T F<T>(object owner, string name) => TestApp.Field<T>(owner, name);

        /// <summary>
        /// Returns the Text of each named TextBox in the order given, so a tab's fields can be
        /// compared with one array.
        /// </summary>
        static string[] Texts(Control tab, params string[] names) => names.Select(n => F<TextBox>(tab, n).Text).ToArray();

        /// <summary>
        /// Register presets for the headstage test. Electrode counts 256, 128 and 64 match the
        /// presets at 0xA100, 0xA900 and 0xE100, read for headstage 0, headstage 1 and SCU 1
        /// respectively.
        /// </summary>
        const string Headstage = "R0xA000=1\nR0xA010=0x1000\nR0xA011=2\nR0xA012=256\nR0xA024=1\nR0xA100=256\nR0xA104=3\nR0xA108=1\nR0xA110=5000\nR0xA114=0x80000064\n"
            + "R0xA118=24\nR0xA11C=0x800007D0\nR0xA130=50000\nR0xA138=4\nR0xA230=1\nR0xA180=2500\nR0xA1E0=16\nR0xA900=128\nR0xE000=1\nR0xE100=64\n";

        [Fact]
        public void HeadstageShowsTheChosenHeadstageAndWritesSampleRateCyclesClockAndLink()
        {
            using var app = Open("SCU-0011", Headstage);
            var tab = app.ShowTab<SCU_HeadstageConfiguration>();
            Assert.Equal(new[] { "256", "5", "100", "24", "2", "50000", "20", "2500", "16", "3", "1", "1", "16", "2", "256" },
                Texts(tab, "tbAdcEletrodes", "tbAdcRange", "tbAdcResolution", "tbAdcBits", "tbAdcGain", "tbAdcMaxSamplefreq", "tbSamplerate", "tbDacURange", "tbDacEletrodes",
                    "tbPlateType", "tbPlateMux", "tbPowerStateAtStartUp", "tBFrameRateRequest", "tBLinkSpeedRequest", "tBCyclesInFrameCompare"));
            // The combo boxes show the raw request registers as names: frame rate 0x1000 shows
            // 12.500 kHz and link speed 2 shows 2: Super.
            Assert.Equal("12.500 kHz", F<ComboBox>(tab, "cBFrameRateRequest").Text);
            Assert.Equal("2: Super", F<ComboBox>(tab, "cBLinkSpeedRequest").Text);
            Assert.True(F<CheckBox>(tab, "cBSCUHeadstageGrapheneClockMode").Checked);

            F<TextBox>(tab, "tbSamplerate").Text = "12";
            TestApp.Click(F<Button>(tab, "btnSetSamplerate"));
            // Entering 12 writes 2 to 0xA138, and the box then shows 10. The requested rate is
            // turned into a register value, and the box shows the rate that value gives.
            Assert.Equal(2u, TestApp.ReadRegister("SCU-0011", 0xA138));
            Assert.Equal("10", F<TextBox>(tab, "tbSamplerate").Text);
            F<TextBox>(tab, "tBCyclesInFrameCompare").Text = "300";
            TestApp.Click(F<Button>(tab, "btSetCyclesInFrameCompare"));
            Assert.Equal(300u, TestApp.ReadRegister("SCU-0011", 0xA012));
            // The clock mode box starts ticked from 0xA230=1; clicking it writes 0.
            TestApp.Click(F<CheckBox>(tab, "cBSCUHeadstageGrapheneClockMode"));
            Assert.Equal(0u, TestApp.ReadRegister("SCU-0011", 0xA230));
            // Index 3 writes 0x400 to the frame rate register and index 1 writes 1 to the link
            // speed; the raw text boxes then read 4 and 1.
            F<ComboBox>(tab, "cBFrameRateRequest").SelectedIndex = 3;
            Assert.Equal(0x400u, TestApp.ReadRegister("SCU-0011", 0xA010));
            F<ComboBox>(tab, "cBLinkSpeedRequest").SelectedIndex = 1;
            Assert.Equal(1u, TestApp.ReadRegister("SCU-0011", 0xA011));
            Assert.Equal(new[] { "4", "1" }, Texts(tab, "tBFrameRateRequest", "tBLinkSpeedRequest"));

            // Changing the headstage or SCU rereads the tab. The headstage is set back to 0 before
            // the SCU changes, so only the SCU choice differs in the last read.
            F<ComboBox>(tab, "cbHeadstage").SelectedIndex = 1;
            Assert.Equal("128", F<TextBox>(tab, "tbAdcEletrodes").Text);
            F<ComboBox>(tab, "cbHeadstage").SelectedIndex = 0;
            F<ComboBox>(tab, "cbSCU").SelectedIndex = 1;
            Assert.Equal("64", F<TextBox>(tab, "tbAdcEletrodes").Text);
            Assert.Empty(app.Messages);
        }

        [Fact]
        public void HeadstageSetPermButtonsStoreThePermanentSettings()
        {
            // Only headstage 1 is preset here; the stored keys end in :1, matching the selected
            // headstage.
            using var app = Open("SCU-0012", "R0xA800=1\nR0xA810=0x800\nR0xA812=100\nR0xA900=128\nR0xAA30=1\n");
            var tab = app.ShowTab<SCU_HeadstageConfiguration>();
            F<ComboBox>(tab, "cbHeadstage").SelectedIndex = 1;
            F<TextBox>(tab, "tbPowerStateAtStartUp").Text = "0";
            TestApp.Click(F<Button>(tab, "btSetPowerstatePermanent"));
            TestApp.Click(F<Button>(tab, "btSetElektrodeChannelsPermanent"));
            TestApp.Click(F<Button>(tab, "btSetHSSCULinkConfigurationPermanent"));
            TestApp.Click(F<Button>(tab, "btSetSCUHeadstageGrapheneClockModePermanent"));

            var state = DeviceState.For("SCU-0012");
            // Stored values are fetched as object so booleans and uints compare in one array; 128
            // and 100 match the presets at 0xA900 and 0xA812.
            Assert.Equal(new object[] { true, 128u, 25000u, 0u, 100u }, new[] { "poweratstart", "analogchannels", "samplerate", "linkspeed", "framecycles" }.Select(n => state.Get<object>("scu:" + n + ":1", null)));
            uint clockMode = 0;
            // The clock mode is not in device state; it is read from the EEPROM preconfig area
            // with arguments 0xA840 and 0x230.
            TestApp.OnDevice<CMcsUsbFactoryNet>("SCU-0012", d => d.ReadEepromRegisterPreconfig(0xA840, 0x230, out clockMode, 0, 0));
            Assert.Equal(1u, clockMode);
        }

        [Fact]
        public void BetaScreenShowsAdcTemperatureAndDacAndSetsPowerStepSizeAndTarget()
        {
            using var app = Open("SCU-0013", "R0xA000=0xBE7A\nR0xA400=0x11\nR0xA407=0x400000\nR0xA702=0x8000\nR0xA712=0x20\nR0xA800=0x2\n");
            var tab = app.ShowTab<BetaScreen>();
            // Ids and channels are shown as eight hex digits and the DAC as six. Raw ADC and DAC
            // values are converted to millivolts, resistance and temperature.
            Assert.Equal(new[] { "0000BE7A", "00000011", "00400000", "400000", "1250.00 mV", "10.000 kOhm", "25.00 °C", "008000", "1250.02 mV", "00000020" },
                Texts(tab, "tbId", "tbChannel0", "tbChannel7", "tbAdc", "tbAdcVoltage", "tbResistance", "tbTemperature", "tbDacPower", "tbDacVoltage", "tbDacStepSize"));

            F<TextBox>(tab, "tbDacPowerNew").Text = "7000";
            // Write stores the hex text as is (0x7000); Write at once also sets the top bit,
            // giving 0x80007000.
            TestApp.Click(F<Button>(tab, "tbWrite"));
            Assert.Equal(0x7000u, TestApp.ReadRegister("SCU-0013", 0xA702));
            TestApp.Click(F<Button>(tab, "tbWriteAtOnce"));
            Assert.Equal(0x80007000u, TestApp.ReadRegister("SCU-0013", 0xA702));
            // The slow menu's first item clears the register to 0 and the fast menu's second item
            // writes 0x80007000 again; the DAC voltage is then shown as 1093.77 mV.
            F<ContextMenu>(tab, "cmSlow").MenuItems[0].PerformClick();
            Assert.Equal(0u, TestApp.ReadRegister("SCU-0013", 0xA702));
            F<ContextMenu>(tab, "cmFast").MenuItems[1].PerformClick();
            Assert.Equal(0x80007000u, TestApp.ReadRegister("SCU-0013", 0xA702));
            Assert.Equal("1093.77 mV", F<TextBox>(tab, "tbDacVoltage").Text);
            F<TextBox>(tab, "tbDacStepSize").Text = "10";
            // Step size text is hex, so 10 writes 0x10; the permanent button is checked through
            // 0xA040 reading 6.
            TestApp.Click(F<Button>(tab, "btnDacStepSize"));
            Assert.Equal(0x10u, TestApp.ReadRegister("SCU-0013", 0xA712));
            TestApp.Click(F<Button>(tab, "btnDacStepSizePermanent"));
            Assert.Equal(6u, TestApp.ReadRegister("SCU-0013", 0xA040));

            // 25 °C gives the same 10.000 kOhm and 1250.00 mV as the preset reading, and target
            // ADC 3FFFFF, one below the shown 400000.
            F<TextBox>(tab, "tbTargetTemp").Text = "25";
            TestApp.Click(F<Button>(tab, "btnSetTemp"));
            Assert.Equal(new[] { "10.000 kOhm", "1250.00 mV", "3FFFFF" }, Texts(tab, "tbTargetResistiance", "tbTargetVoltage", "tbTargetAdc"));

            // While auto update is on, a register change reaches tbAdc within WaitFor's wait.
            // Clicking the box stops that, so the next change must not appear within 500 ms.
            TestApp.WriteRegister("SCU-0013", 0xA407, 0x200000);
            Assert.True(TestApp.WaitFor(() => F<TextBox>(tab, "tbAdc").Text == "200000"));
            TestApp.Click(F<CheckBox>(tab, "cbAutoUpdate"));
            TestApp.WriteRegister("SCU-0013", 0xA407, 0x300000);
            Assert.False(TestApp.WaitFor(() => F<TextBox>(tab, "tbAdc").Text == "300000", 500));

            // Headstage 1 reads its id 0x2 from the preset at 0xA800.
            F<ComboBox>(tab, "cbHeadstage").SelectedIndex = 1;
            Assert.Equal("00000002", F<TextBox>(tab, "tbId").Text);
            Assert.Empty(app.Messages);
        }

        [Fact]
        public void BetaScreenReadsSetsAndEnablesTheTcxRegulatorOfTheHeadstage()
        {
            using var app = Open("SCU-0014", "");
            var tab = app.ShowTab<BetaScreen>();
            // The Tcx values go to the channel numbered as the chosen headstage index, here 2.
            F<ComboBox>(tab, "cbHeadstage").SelectedIndex = 2;
            F<TextBox>(tab, "tbTcxSetpoint").Text = "37.5";
            F<TextBox>(tab, "tbTcxP").Text = "2";
            F<TextBox>(tab, "tbTcxI").Text = "0.5";
            F<TextBox>(tab, "tbTcxMaxP").Text = "3";
            TestApp.Click(F<Button>(tab, "btnTcxSet"));
            TestApp.Click(F<CheckBox>(tab, "cbEnableInternalRegulator"));

            TestApp.OnDevice<CTcxDeviceNet>("SCU-0014", d => Assert.Equal(new[] { 375, 2000, 500, 3, 1 }, new[] { d.GetSetpoint(2), d.GetP(2), d.GetI(2), d.GetMaxP(2), d.GetOnOff(2) }));
            // The setpoint box is cleared before Read, so the 37.5 it shows afterwards comes from
            // the device; temperature appears with one and with two decimals.
            F<TextBox>(tab, "tbTcxSetpoint").Text = "";
            TestApp.Click(F<Button>(tab, "btnTcxRead"));
            Assert.Equal(new[] { "37.5", "2.000", "0.500", "3", "37.5", "37.50" }, Texts(tab, "tbTcxSetpoint", "tbTcxP", "tbTcxI", "tbTcxMaxP", "tbTcxTemp", "tbTcxTempHires"));
        }

        [Fact]
        public void BetaScreenDownloadsTheSquareWaveRunsItAndSwitchesElectrodes()
        {
            using var app = Open("SCU-0015", "");
            var tab = app.ShowTab<BetaScreen>();
            F<TextBox>(tab, "tbStgAmplitude").Text = "1";
            F<TextBox>(tab, "tbStgOffset").Text = "0.5";
            F<ComboBox>(tab, "cbUnit").SelectedIndex = 1;
            TestApp.Click(F<Button>(tab, "btnStgDownload"));
            TestApp.Click(F<CheckBox>(tab, "cbStgRun"));
            TestApp.Click(F<CheckBox>(tab, "cbStg2S"));
            TestApp.Click(F<CheckBox>(tab, "cbStg3M"));

            TestApp.OnDevice<CStg200xDownloadNet>("SCU-0015", d =>
            {
                // Amplitude 1 around offset 0.5 downloads as two points, 1500 and -500 (offset ±
                // amplitude, times 1000), each with duration 500.
                Assert.Equal(new[] { (1500, 500UL, STG_DestinationEnumNet.channeldata_voltage), (-500, 500UL, STG_DestinationEnumNet.channeldata_voltage) }, d.ChannelData(0));
                Assert.Equal(Stg200xTriggerStatusEnumNet.ACTIVE, d.QueryTriggerstatus().TiggerStatus[0]);
                // cbStg2S is expected to enable only electrode 1, and cbStg3M to set only
                // electrode 2's protection switch, counting from 0.
                Assert.Equal(new[] { false, true, false }, new uint[] { 0, 1, 2 }.Select(e => d.GetElectrodeEnable(e, 0)));
                Assert.Equal(new[] { false, false, true }, new uint[] { 0, 1, 2 }.Select(e => d.GetEnableAmplifierProtectionSwitch(e)));
                Assert.Equal(ElectrodeDacMuxEnumNet.ELECTRODE_DAC0, d.State.Get<object>("stg:electrodedacmux:1:0", null));
            });
            TestApp.Click(F<Button>(tab, "btRefresh"));
            Assert.True(F<CheckBox>(tab, "cbStgRun").Checked);
            Assert.True(F<CheckBox>(tab, "cbStg2S").Checked);
            Assert.False(F<CheckBox>(tab, "cbStg3M").Checked);
            Assert.Empty(app.Messages);
        }
    }
}
