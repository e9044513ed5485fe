using System.Linq;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DeviceControls;
using TalvoTro.HelperFunctions;
using TalvoTro.UserControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class IFBDigitalTabTests
    {
        static IFBDigitalGroupBox Group(TestApp app, string title) =>
            TestApp.Find<IFBDigitalGroupBox>(app.ShowTab<IFB_DigitalSource>()).Single(g => TestApp.Field<GroupBox>(g, "groupBox").Text == title);

        static string[] Values(IFBDigitalGroupBox group) =>
            TestApp.Find<IFBDigitalRegisterValue>(group).Where(v => v.Visible).Select(v => v.ValueText).ToArray();

        [Fact]
        public void Mea2100TargetsShowTheirSourcesAndAChosenSourceIsWrittenToOneOrAllBits()
        {
            // STG trigger 1 of the MEA2100 family: one register per bit from 640, four apart.
            using var app = TestApp.Start("[IFB-0002]\nProduct=0xC541\nBcd=0x0100\nR0x280=0x1\nR0x284=0x11\n");
            app.SelectDevice("IFB-0002");
            var group = Group(app, "STG Trigger 1 Ext. Trig.");

            Assert.Equal(12, Values(group).Length);
            Assert.Equal(new[] { "DigitalIn Bit 1", "Trigger Bit 1", "DigitalIn Bit 0" }, Values(group).Take(3));
            Assert.Equal("DigitalIn", TestApp.Field<ComboBox>(group, "comboBoxSourceSelect").Text);

            // The bit number is ORed into the source's value: Trigger bit 3 reads back as itself.
            TestApp.Field<ComboBox>(group, "comboBoxSourceSelect").SelectedIndex = 1;
            TestApp.Pump();
            TestApp.Field<ComboBox>(group, "comboBoxSourceBitNumber").SelectedIndex = 3;
            TestApp.Pump();
            Assert.Equal(19u, TestApp.ReadRegister("IFB-0002", 640));
            Assert.Equal("Trigger Bit 3", Values(group)[0]);

            TestApp.Click(TestApp.Field<Button>(group, "btnToAll"));
            Assert.Equal(19u, TestApp.ReadRegister("IFB-0002", 640 + 11 * 4));
            Assert.All(Values(group), v => Assert.Equal("Trigger Bit 3", v));

            // A one-bit source takes no bit number left from the previous source.
            TestApp.Field<ComboBox>(group, "comboBoxSourceSelect").SelectedIndex = 3;
            TestApp.Pump();
            Assert.Equal("ConstantLow", Values(group)[0]);
        }

        [Fact]
        public void GeneralDeviceRoutesThroughTheSelectRegister()
        {
            using var app = TestApp.Start("[IFB1-0003]\nProduct=0xC700\nBcd=0x0100\nDigitalMux=0x540\n");
            app.SelectDevice("IFB1-0003");
            var group = Group(app, "Digital Out");
            Assert.Equal(32, Values(group).Length);
            Assert.All(Values(group), v => Assert.Equal("DigitalIn Bit 0", v));

            TestApp.Field<ComboBox>(group, "comboBoxTargetBitNumber").SelectedIndex = 5;
            TestApp.Field<ComboBox>(group, "comboBoxSourceSelect").SelectedIndex = 2;
            TestApp.Pump();

            // Digital out is target group 2: the select register holds source << 16 | group << 8 | bit.
            Assert.Equal((24u << 16) | 0x205, TestApp.ReadRegister("IFB1-0003", 1344));
            Assert.Equal("ConstantLow", Values(group)[5]);
            Assert.Equal("DigitalIn Bit 0", Values(group)[4]);
        }

        [Fact]
        public void GetRegisterMapsABitToItsFieldInBothLayouts()
        {
            // W2100 and MEA2100: RegisterBitsPerRegister fields per register, registers RegisterIncrement apart.
            new IFBSTGTrigger1(typeof(W2100DigitalSourceEnumNet)).GetRegister(5, true, out uint register, out int start, out int length, out int target);
            Assert.Equal((1352u, 16, 16, -1), (register, start, length, target));

            // Other devices: one select register written at the base and read at base + increment; the target
            // carries the group above the bit.
            var general = new IFBDigitalOut(typeof(DigitalSourceEnumNet));
            general.GetRegister(5, false, out register, out start, out length, out target);
            Assert.Equal((1344u, 16, 16, 0x205), (register, start, length, target));
            general.GetRegister(5, true, out register, out start, out length, out target);
            Assert.Equal(1348u, register);
        }
    }
}
