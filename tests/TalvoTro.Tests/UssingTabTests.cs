/*
 * Starts the program with one device whose registers hold preset values, opens the Ussing chamber
 * tab and checks that the status lines show those values, then that a valid input position is
 * written to the device register, while an invalid one turns the box red and leaves the register
 * unchanged.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalvoTro.DeviceControls;
using TalvoTro.UserControls;
using Xunit;

namespace TalvoTro.Tests
{
    public class UssingTabTests
    {
        // Chamber 1: LVDS pattern (528+1), link bit 1 of 768, LVDS input position (512+1), frame counter (784+1).
        const string Devices = "[IFB1-0001]\nProduct=0xC700\nBcd=0x0100\nR0x211=0x2AAA\nR0x300=0x2\nR0x201=0x5\nR0x311=0x1234\n";

        [Fact]
        public void LinesShowThePresetsAndTheInputPositionIsWrittenOrRefused()
        {
            using var app = TestApp.Start(Devices);
            app.SelectDevice("IFB1-0001");
            var lines = TestApp.Find<UssingChamberStatusLine>(app.ShowTab<UssingChamber>()).ToList();

            Assert.Equal(8, lines.Count);
            // 0x2AAA written in binary without leading zeros.
            Assert.Equal("10101010101010", TestApp.Field<TextBox>(lines[1], "tbLvdsPattern").Text);
            Assert.Equal(new[] { "0", "1", "0" }, lines.Take(3).Select(l => TestApp.Field<TextBox>(l, "tbLinkFound").Text));
            // 0x1234 shown as eight hex digits.
            Assert.Equal("00001234", TestApp.Field<TextBox>(lines[1], "tbFrameCounter").Text);
            var inPos = TestApp.Field<TextBox>(lines[1], "tbLvdsInPos");
            Assert.Equal("5", inPos.Text);

            inPos.Text = "7";
            TestApp.Click(TestApp.Field<Button>(lines[1], "btSetLvdsInPos"));
            Assert.Equal(7u, TestApp.ReadRegister("IFB1-0001", 513));
            Assert.Equal("7", inPos.Text);

            inPos.Text = "x";
            TestApp.Click(TestApp.Field<Button>(lines[1], "btSetLvdsInPos"));
            Assert.Equal(Color.Red, inPos.BackColor);
            // Still 7 from the earlier write, so the refused text wrote nothing.
            Assert.Equal(7u, TestApp.ReadRegister("IFB1-0001", 513));
        }
    }
}
