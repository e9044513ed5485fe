using System.Windows.Forms;
using TalvoTro.DeviceControls;
using TalvoTro.UserControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class STGTabTests
    {
        static string Device(string serial, string registers) => "[" + serial + "]\nProduct=0xC248\nBcd=0x0100\n" + registers;

        static TestApp Open(string serial, string registers)
        {
            var app = TestApp.Start(Device(serial, registers));
            app.SelectDevice(serial);
            app.SelectType("0xC248");
            return app;
        }

        static T F<T>(object owner, string name) => TestApp.Field<T>(owner, name);

        [Fact]
        public void Stg5ShowsTheChosenBoardAndWritesLedsSwitchesDacsAndCombos()
        {
            using var app = Open("STG-D1", "R0xC02C=0x00010005\nR0xC740=0xC000\nR0xC741=0xFFFF\nR0xC180=5000000\nR0xC1C4=16\nR0xD740=0x8000\n");
            var stg = app.ShowTab<Stg5>();
            var ch1 = F<Stg5Channel>(stg, "stg5Channel1");

            Assert.Equal("C000", F<TextBox>(ch1, "tbAdcRaw").Text);
            Assert.Equal("+35.106 V", F<TextBox>(ch1, "tbAdcRawVolt").Text);
            Assert.Equal("-.002 V", F<TextBox>(ch1, "tbAdcOffsetVolt").Text);
            Assert.True(F<CheckBox>(ch1, "cbLEDRed").Checked);
            Assert.False(F<CheckBox>(ch1, "cbLEDGreen").Checked);
            Assert.True(F<CheckBox>(ch1, "cbVoltageSwitch").Checked);
            Assert.Equal("5000 mV", F<TextBox>(ch1, "tbVoltageRange").Text);
            Assert.Equal("16", F<TextBox>(ch1, "tbDacBits").Text);

            TestApp.Click(F<CheckBox>(ch1, "cbLEDGreen"));
            Assert.Equal(0x00010007u, TestApp.ReadRegister("STG-D1", 0xC02C));
            F<TextBox>(ch1, "tbVoltageDac").Text = "1234";
            TestApp.Click(F<Button>(ch1, "btnSetVoltageDac"));
            Assert.Equal(0x1234u, TestApp.ReadRegister("STG-D1", 0xC720));
            F<ComboBox>(ch1, "cbCurrentDacPdB").SelectedIndex = 3;
            Assert.Equal(3u, TestApp.ReadRegister("STG-D1", 0xC705));
            TestApp.Click(F<CheckBox>(ch1, "cbCurrentStream"));
            Assert.Equal(1u, TestApp.ReadRegister("STG-D1", 0xC70C));

            F<ComboBox>(stg, "cbSatelliteSelect").SelectedIndex = 1;
            TestApp.Pump();
            Assert.Equal("8000", F<TextBox>(ch1, "tbAdcRaw").Text);
            Assert.Equal("0.000 V", F<TextBox>(ch1, "tbAdcRawVolt").Text);
            Assert.Empty(app.Messages);
        }

        static uint Preconfig(string serial, uint register)
        {
            uint value = 0;
            TestApp.OnDevice<Mcs.Usb.CMcsUsbFactoryNet>(serial, d => d.ReadEepromRegisterPreconfig(0xC040, register, out value, 0, 0));
            return value;
        }

        [Fact]
        public void Stg5CalibratesDacAndAdcOffsetsAndStoresThemOnYesOrStore()
        {
            using var app = Open("STG-D2", "R0xC703=0x1000\nR0xC742=0x8100\nR0xC743=0x8400\n");
            var ch1 = F<Stg5Channel>(app.ShowTab<Stg5>(), "stg5Channel1");

            app.OnNextDialog(f => f.DialogResult = DialogResult.Yes);
            TestApp.Click(F<Button>(ch1, "btnCalibrateDacOffset"));
            Assert.Equal("New Offset: 1382\nPrevious Offset: 1000\nDifference: 898\n\nStore in EEprom?", app.Messages[0].Replace("\r", ""));
            Assert.Equal(0x8000u, TestApp.ReadRegister("STG-D2", 0xC720));
            Assert.Equal(0x1382u, TestApp.ReadRegister("STG-D2", 0xC703));
            Assert.Equal(0x1382u, Preconfig("STG-D2", 0x703));

            app.OnNextDialog(f => f.DialogResult = DialogResult.No);
            TestApp.Click(F<Button>(ch1, "btnCalibrateAdcOffset"));
            Assert.Equal(0xFF00u, TestApp.ReadRegister("STG-D2", 0xC741));
            Assert.Equal(0u, Preconfig("STG-D2", 0x741));
            Assert.Equal("FF00", F<TextBox>(ch1, "tbAdcOffset").Text);
            TestApp.Click(F<Button>(ch1, "btnStoreAdcOffset"));
            Assert.Equal(0xFF00u, Preconfig("STG-D2", 0x741));
        }
    }
}
