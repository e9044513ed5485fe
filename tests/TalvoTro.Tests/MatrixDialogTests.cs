/*
 * Drives the device control matrix dialog end to end through a started TestApp. Each test queues a
 * callback with OnNextDialog, presses the main form's matrix button, works on the dialog's
 * ObjectListView inside the callback and presses OK. It then checks which control tabs the main
 * form shows for a device type. The helpers reach private fields, the protected OnMouseUp handler
 * and the ToolStripManager's list of tool strips by reflection, so cell clicks and menu picks go
 * through the list's own handling instead of setting check states directly. The callback is queued
 * before the button click so it is in place when the dialog form appears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;

namespace TalvoTro.Tests
{
    public class MatrixDialogTests
    {
        /// <summary>
        /// Ini text for TestApp.Start that describes one device, whose serial the first test
        /// selects; the first test expects its Product value to show as the selected type "LIH30
        /// Amplifier (0xC800)".
        /// </summary>
        const string Devices = "[LIH-0002]\nProduct=0xC800\nBcd=0x0200\n";

        /// <summary>Presses "Matrix..."; the dialog and its list are handed to act, which presses OK.</summary>
        static void InMatrix(TestApp app, Action<Dialogs.DeviceControlMatrix, ObjectListView> act)
        {
            // answer is assigned null first so the lambda can refer to itself by name and queue
            // itself again when some other form turns up first.
            Action<Form> answer = null;
            answer = form =>
            {
                // A message box that comes first (a late "Could not Connect" of an earlier test's
                // firmware file watcher) is closed; the dialog is the next form.
                if (!(form is Dialogs.DeviceControlMatrix dialog))
                {
                    form.Close();
                    app.OnNextDialog(answer);
                    return;
                }
                act(dialog, TestApp.Field<ObjectListView>(dialog, "olvDeviceControlMatrix"));
            };
            app.OnNextDialog(answer);
            TestApp.Click(app.Field<Button>("btnDeviceControlMatrix"));
        }

        static void PressOK(Form dialog) => TestApp.Field<Button>(dialog, "btOK").PerformClick();

        /// <summary>
        /// Columns are matched by Tag, not header text; Single throws when no column, or more than
        /// one, carries the tag.
        /// </summary>
        static OLVColumn Column(ObjectListView olv, string group) => olv.AllColumns.Single(c => (string)c.Tag == group);

        /// <summary>
        /// Rows are matched by a text prefix, so a row whose text has more after the device name
        /// still matches; Single demands exactly one match.
        /// </summary>
        static int Row(ObjectListView olv, string device) => olv.Items.Cast<ListViewItem>().Single(i => i.Text.StartsWith(device)).Index;

        /// <summary>A mouse click on a cell, as the list gets it.</summary>
        static void ClickCell(ObjectListView olv, int row, OLVColumn column, MouseButtons button = MouseButtons.Left)
        {
            // The sub-item index comes from the shown Columns, which can differ from the column's
            // place in AllColumns. The click lands 5 pixels inside the cell's top-left corner.
            var cell = olv.Items[row].SubItems[olv.Columns.IndexOf(column)].Bounds;
            // OnMouseUp is protected, so it is invoked by reflection; the list then runs its own
            // hit test and click handling on the event.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(olv, new object[] { new MouseEventArgs(button, 1, cell.X + 5, cell.Y + 5, 0) });
        }

        /// <summary>Clicks the item of the context menu the dialog has just shown.</summary>
        static void ClickMenu(string text)
        {
            // ToolStripManager keeps its tool strips in a private static list of weak references,
            // and the dialog's shown context menu is taken from there.
            var strips = (List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // Collected references give a null Target, which OfType drops; of the visible
            // ContextMenuStrips, the last one in the list is used.
            var menu = strips.Select(r => r.Target).OfType<ContextMenuStrip>().Last(s => s.Visible);
            menu.Items.Cast<ToolStripItem>().Single(i => i.Text.StartsWith(text)).PerformClick();
            // The menu is closed so it is not still visible when the next ClickMenu call searches
            // for one.
            menu.Close();
        }

        [Fact]
        public void UntickingAGroupForTheTypeRemovesItsTabsAndKeepsTheOthers()
        {
            using var app = TestApp.Start(Devices);
            app.SelectDevice("LIH-0002");
            // The offsets tab is confirmed present first, so the later Assert.Empty shows it was
            // removed and was not simply absent.
            Assert.NotEmpty(TestApp.Find<DeviceControls.HEKALIH30ADCDACOffsets>(app.Form));
            int shownRows = 0;
            bool highlighted = false;

            // Values are copied into locals inside the callback and asserted only after InMatrix
            // returns and the dialog has closed.
            InMatrix(app, (dialog, olv) =>
            {
                var tabs = TestApp.Field<TabControl>(dialog, "tabControl1");
                tabs.SelectedTab = tabs.TabPages["LIH30"];
                // The filter is expected to leave exactly one row, and its first cell is expected
                // to be drawn bold.
                TestApp.Field<TextBox>(dialog, "tbFilter").Text = "LIH30 Amp";
                shownRows = olv.Items.Count;
                highlighted = olv.Items[0].SubItems[0].Font.Bold;
                // Clicking row 0's LIH30_Group cell changes the whole group for that type.
                // Afterwards the offsets and audio DAC tabs are expected gone, while the digital
                // IO tab stays.
                ClickCell(olv, 0, Column(olv, "LIH30_Group"));
                PressOK(dialog);
            });

            Assert.Equal(1, shownRows);
            Assert.True(highlighted);
            Assert.Equal("LIH30 Amplifier (0xC800)", app.Field<ComboBox>("cbSelectedDeviceType").SelectedItem.ToString());
            Assert.Empty(TestApp.Find<DeviceControls.HEKALIH30ADCDACOffsets>(app.Form));
            Assert.Empty(TestApp.Find<DeviceControls.HEKALIH3AudioDAC>(app.Form));
            Assert.NotEmpty(TestApp.Find<DeviceControls.HEKALIH30DigitalIO>(app.Form));
            // Another type still shows its Stg5 tab, so the change stayed within one type.
            app.SelectType("0xC248");
            Assert.NotEmpty(TestApp.Find<DeviceControls.Stg5>(app.Form));
        }

        [Fact]
        public void AllOnOnAColumnTicksItForEveryRow()
        {
            using var app = TestApp.Start("");
            bool allTicked = false;

            InMatrix(app, (dialog, olv) =>
            {
                var column = Column(olv, "HEKALIH30DigitalIO");
                // The ColumnRightClick delegate is read from its field and invoked directly, with
                // the column's index among the shown columns, so the dialog's handler shows the
                // column menu.
                TestApp.Field<ColumnRightClickEventHandler>(olv, "ColumnRightClick")(olv, new ColumnClickEventArgs(olv.Columns.IndexOf(column)));
                ClickMenu("All On");
                allTicked = olv.Items.Cast<OLVListItem>().All(i => column.GetCheckState(i.RowObject) == CheckState.Checked);
                PressOK(dialog);
            });

            Assert.True(allTicked);
            app.SelectType("0xC248");
            Assert.NotEmpty(TestApp.Find<DeviceControls.HEKALIH30DigitalIO>(app.Form));
        }

        [Fact]
        public void PasteOfACopiedRowCopiesItsTicks()
        {
            using var app = TestApp.Start("");

            InMatrix(app, (dialog, olv) =>
            {
                // A right click on a row's first column opens the row menu. After Copy, the paste
                // item's text names the copied row.
                ClickCell(olv, Row(olv, "LIH30 Amplifier"), olv.AllColumns[0], MouseButtons.Right);
                ClickMenu("Copy");
                ClickCell(olv, Row(olv, "Interface Board 1"), olv.AllColumns[0], MouseButtons.Right);
                ClickMenu("Paste from LIH30 Amplifier");
                PressOK(dialog);
            });

            // The asserts treat 0xC700 as the type of the pasted-to row, which should now show the
            // tabs the copied row had ticked.
            app.SelectType("0xC700");
            Assert.NotEmpty(TestApp.Find<DeviceControls.HEKALIH30DigitalIO>(app.Form));
            Assert.NotEmpty(TestApp.Find<DeviceControls.HEKALIH30EPC10Eeprom>(app.Form));
        }

        [Fact]
        public void APartlyTickedGroupComesBackWholeAndTheFirmwareGroupStaysTicked()
        {
            // Runs before the app reads the matrix ini. Splitting at the first "[0xC800]" and
            // rejoining drops the HEKALIH3AudioDAC=1 line from that section and every later one,
            // which leaves the group partly ticked.
            using var app = TestApp.Start("", dir =>
            {
                var file = Path.Combine(dir, "DeviceControlMatrix.ini");
                var parts = File.ReadAllText(file).Split(new[] { "[0xC800]" }, StringSplitOptions.None);
                File.WriteAllText(file, parts[0] + "[0xC800]" + parts[1].Replace("HEKALIH3AudioDAC=1\n", ""));
            });
            app.SelectType("0xC800");
            Assert.Empty(TestApp.Find<DeviceControls.HEKALIH3AudioDAC>(app.Form));
            var firmwareTicked = new List<CheckState>();

            InMatrix(app, (dialog, olv) =>
            {
                var firmware = Column(olv, "FirmwareVersionAndUpdate");
                int row = Row(olv, "Signal Collector Unit");
                // The firmware cell's state is read before and after a click. Both reads are
                // expected to be Checked, so a click leaves this group ticked.
                firmwareTicked.Add(firmware.GetCheckState(((OLVListItem)olv.Items[row]).RowObject));
                ClickCell(olv, row, firmware);
                firmwareTicked.Add(firmware.GetCheckState(((OLVListItem)olv.Items[row]).RowObject));
                PressOK(dialog);
            });

            Assert.Equal(new[] { CheckState.Checked, CheckState.Checked }, firmwareTicked.ToArray());
            app.SelectType("0xC800");
            // After OK, the partly ticked group is expected to be whole again, so the audio DAC
            // tab returns for 0xC800.
            Assert.NotEmpty(TestApp.Find<DeviceControls.HEKALIH3AudioDAC>(app.Form));
        }
    }
}
