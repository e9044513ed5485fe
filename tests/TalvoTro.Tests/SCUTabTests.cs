using System.Linq;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DeviceControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class SCUTabTests
    {
        static TestApp Open(string serial, string registers)
        {
            var app = TestApp.Start("[" + serial + "]\nProduct=0xC900\nBcd=0x0100\n" + registers);
            app.SelectDevice(serial);
            app.SelectType("0xC900");
            return app;
        }

        static T F<T>(object owner, string name) => TestApp.Field<T>(owner, name);

        static string[] Texts(Control tab, params string[] names) => names.Select(n => F<TextBox>(tab, n).Text).ToArray();

        const string Headstage = "R0xA000=1\nR0xA010=0x1000\nR0xA011=2\nR0xA012=256\nR0xA024=1\nR0xA100=256\nR0xA104=3\nR0xA108=1\nR0xA110=5000\nR0xA114=0x80000064\n"
            + "R0xA118=24\nR0xA11C=0x800007D0\nR0xA130=50000\nR0xA138=4\nR0xA230=1\nR0xA180=2500\nR0xA1E0=16\nR0xA900=128\nR0xE000=1\nR0xE100=64\n";

        [Fact]
        public void HeadstageShowsTheChosenHeadstageAndWritesSampleRateCyclesClockAndLink()
        {
            using var app = Open("SCU-F1", Headstage);
            var tab = app.ShowTab<SCU_HeadstageConfiguration>();
            Assert.Equal(new[] { "256", "5", "100", "24", "2", "50000", "20", "2500", "16", "3", "1", "1", "16", "2", "256" },
                Texts(tab, "tbAdcEletrodes", "tbAdcRange", "tbAdcResolution", "tbAdcBits", "tbAdcGain", "tbAdcMaxSamplefreq", "tbSamplerate", "tbDacURange", "tbDacEletrodes",
                    "tbPlateType", "tbPlateMux", "tbPowerStateAtStartUp", "tBFrameRateRequest", "tBLinkSpeedRequest", "tBCyclesInFrameCompare"));
            Assert.Equal("12.500 kHz", F<ComboBox>(tab, "cBFrameRateRequest").Text);
            Assert.Equal("2: Super", F<ComboBox>(tab, "cBLinkSpeedRequest").Text);
            Assert.True(F<CheckBox>(tab, "cBSCUHeadstageGrapheneClockMode").Checked);

            F<TextBox>(tab, "tbSamplerate").Text = "12";
            TestApp.Click(F<Button>(tab, "btnSetSamplerate"));
            Assert.Equal(2u, TestApp.ReadRegister("SCU-F1", 0xA138));
            Assert.Equal("10", F<TextBox>(tab, "tbSamplerate").Text);
            F<TextBox>(tab, "tBCyclesInFrameCompare").Text = "300";
            TestApp.Click(F<Button>(tab, "btSetCyclesInFrameCompare"));
            Assert.Equal(300u, TestApp.ReadRegister("SCU-F1", 0xA012));
            TestApp.Click(F<CheckBox>(tab, "cBSCUHeadstageGrapheneClockMode"));
            Assert.Equal(0u, TestApp.ReadRegister("SCU-F1", 0xA230));
            F<ComboBox>(tab, "cBFrameRateRequest").SelectedIndex = 3;
            Assert.Equal(0x400u, TestApp.ReadRegister("SCU-F1", 0xA010));
            F<ComboBox>(tab, "cBLinkSpeedRequest").SelectedIndex = 1;
            Assert.Equal(1u, TestApp.ReadRegister("SCU-F1", 0xA011));
            Assert.Equal(new[] { "4", "1" }, Texts(tab, "tBFrameRateRequest", "tBLinkSpeedRequest"));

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
            using var app = Open("SCU-F2", "R0xA800=1\nR0xA810=0x800\nR0xA812=100\nR0xA900=128\nR0xAA30=1\n");
            var tab = app.ShowTab<SCU_HeadstageConfiguration>();
            F<ComboBox>(tab, "cbHeadstage").SelectedIndex = 1;
            F<TextBox>(tab, "tbPowerStateAtStartUp").Text = "0";
            TestApp.Click(F<Button>(tab, "btSetPowerstatePermanent"));
            TestApp.Click(F<Button>(tab, "btSetElektrodeChannelsPermanent"));
            TestApp.Click(F<Button>(tab, "btSetHSSCULinkConfigurationPermanent"));
            TestApp.Click(F<Button>(tab, "btSetSCUHeadstageGrapheneClockModePermanent"));

            var state = DeviceState.For("SCU-F2");
            Assert.Equal(new object[] { true, 128u, 25000u, 0u, 100u }, new[] { "poweratstart", "analogchannels", "samplerate", "linkspeed", "framecycles" }.Select(n => state.Get<object>("scu:" + n + ":1", null)));
            uint clockMode = 0;
            TestApp.OnDevice<CMcsUsbFactoryNet>("SCU-F2", d => d.ReadEepromRegisterPreconfig(0xA840, 0x230, out clockMode, 0, 0));
            Assert.Equal(1u, clockMode);
        }
    }
}
