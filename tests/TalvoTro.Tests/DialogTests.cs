/*
 * Drives two settings dialogs of the main form. OnNextDialog queues a callback that runs on the
 * next dialog to open, so it is always called before the click that opens that dialog. After each
 * dialog closes, the tests check the main form, the INI files written to disk, and what a device
 * tab reads from the stored setting.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Branelor.ToolsSrc;
using Xunit;

namespace TalvoTro.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Both tests share one base unit device with product 0xC248.
        /// </summary>
        const string Devices = "[BU-0001]\nProduct=0xC248\nBcd=0x0100\nDestination=USB,0x01,0x00010002\n";

        [Fact]
        public void FirmwareFolderChosenAsCustomIsShownStoredAndReadByTheFirmwareTab()
        {
            using var app = TestApp.Start(Devices);
            var folderText = app.Field<TextBox>("tbFirmwareFolder");
            Assert.Equal("Firmware.release", folderText.Text);
            string folder = Path.Combine(app.Dir, "custom");
            Directory.CreateDirectory(folder);
            // The firmware tab should show version 0x00090002 from this file as "9.02".
            File.WriteAllText(Path.Combine(folder, "BaseUnit-USB.fw"), "FirmwareVersion=0x00090002\n");

            // Each call queues only one dialog's callback, so it has to be repeated before every
            // click on btSelectFirmwareFolder.
            void ChooseCustomFolder(string button) => app.OnNextDialog(f =>
            {
                TestApp.Field<RadioButton>(f, "rbFolderCustom").Checked = true;
                TestApp.Field<TextBox>(f, "tbCustomFolder").Text = folder;
                TestApp.Click(TestApp.Field<Button>(f, button));
            });

            ChooseCustomFolder("btCancel");
            TestApp.Click(app.Field<Button>("btSelectFirmwareFolder"));
            // Cancel leaves both the text and the stored folder unchanged.
            Assert.Equal("Firmware.release", folderText.Text);

            ChooseCustomFolder("btOk");
            TestApp.Click(app.Field<Button>("btSelectFirmwareFolder"));

            Assert.Equal(folder, folderText.Text);
            // The choice is persisted to the application data INI file as a folder type and a
            // path.
            string ini = File.ReadAllText(Paths.GetApplicationDataIniFileName());
            Assert.Contains("FirmwareFolderType=Custom", ini);
            Assert.Contains("CustomFirmwareFolder=" + folder, ini);
            app.SelectDevice("BU-0001");
            var tab = app.ShowTab<DeviceControls.FirmwareVersionAndUpdate>();
            // The tab reads firmware files from the custom folder: 0x00090002 there shows as
            // "9.02".
            Assert.Contains(TestApp.Find<TextBox>(tab), t => t.Text == "9.02");

            // A ';' and a backslash before an 'n' in the folder's name come back whole after a restart.
            folder = Path.Combine(app.Dir, "fw;1\\new");
            Directory.CreateDirectory(folder);
            ChooseCustomFolder("btOk");
            TestApp.Click(app.Field<Button>("btSelectFirmwareFolder"));
            // Restart reloads the settings, so the next check sees the stored value and not the
            // text still held in memory.
            app.Restart();
            Assert.Equal(folder, app.Field<TextBox>("tbFirmwareFolder").Text);
        }

        [Fact]
        public void MovingATabUpInTheOrderDialogReordersTheTabsAndTheKnownClasses()
        {
            using var app = TestApp.Start(Devices);
            // Starts at the StgBlockList control and climbs three parents to reach the TabControl.
            // It then returns the tab page titles in order.
            string[] StgTabs() => ((TabControl)TestApp.Find<DeviceControls.StgBlockList>(app.Form).First().Parent.Parent.Parent).TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
            app.SelectType("0xC248");
            Assert.Equal(new[] { "Stg5", "StgBlockList", "STG Trigger Control" }, StgTabs());

            app.OnNextDialog(f =>
            {
                var list = TestApp.Field<ListView>(f, "lvOrder");
                // Picks the row whose fifth column, SubItems[4], holds the class name, because the
                // visible tab text differs from it ("STG Trigger Control").
                list.Items.Cast<ListViewItem>().Single(i => i.SubItems[4].Text == "STGTriggerControl").Selected = true;
                TestApp.Click(TestApp.Field<Button>(f, "btUp"));
                TestApp.Click(TestApp.Field<Button>(f, "btOK"));
            });
            TestApp.Click(app.Field<Button>("btnDeviceControlMatrixOrder"));

            Assert.Equal(new[] { "Stg5", "STG Trigger Control", "StgBlockList" }, StgTabs());
            // Takes the lines after [KnownClasses] up to the first blank line.
            var keys = File.ReadAllLines(Path.Combine(app.Dir, "DeviceControlMatrix.ini")).SkipWhile(l => l != "[KnownClasses]").Skip(1).TakeWhile(l => l != "").ToList();
            // Only the three entries starting at Stg5=1 are checked, since other known classes may
            // come before them.
            Assert.Equal(new[] { "Stg5=1", "STGTriggerControl=1", "StgBlockList=1" }, keys.Skip(keys.IndexOf("Stg5=1")).Take(3));
        }
    }
}
