/*
 * A modal dialog that shows a grid with one row per device type and one checkbox column per
 * device-control group, and saves those on/off choices back to the device-control INI file. The
 * setup run from the constructor reads the INI, adds any control classes the INI does not yet
 * list, builds the columns and tabs, and fills Rows. Each row holds one bool per group identifier.
 * Clicks, context menus, the tab strip and the filter box then change row values or column
 * visibility in place. OK passes Rows to WriteIniFile, which rebuilds every device section; the
 * clipboard indices and HighlightedIsOdd are state shared between the menu and formatting
 * handlers.
 */
using BrightIdeasSoftware;
using Branelor.ToolsSrc;
using TalvoTro.DataStructures;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TalvoTro.Dialogs
{
    public partial class DeviceControlMatrix : Form
    {
        /// <summary>
        /// Supplies both INI handlers and the control and group dictionaries; it is read both when
        /// the grid is built and when it is saved.
        /// </summary>
        private readonly DeviceConnector deviceConnector;

        /// <summary>
        /// Each color pair is for checked ("Select") and unchecked or Device-column ("Deselect")
        /// cell backgrounds; Even and Odd stripe the rows, and Highlighted marks the row of
        /// selectedDeviceType.
        /// </summary>
        private Color EvenSelectColor = Color.FromArgb(0xff, 0xc0, 0xff, 0xc0);
        private Color EvenDeselectColor = Color.White;
        private Color OddSelectColor = Color.FromArgb(0xff, 0xa0, 0xff, 0xa0);
        private Color OddDeselectColor = Color.LemonChiffon;
        private Color HighlightedSelectColor = Color.FromArgb(0xff, 0x20, 0xff, 0x20);
        private Color HighlightedDeselectColor = Color.FromArgb(0xff, 0xf0, 0xdc, 0x40);

        /// <summary>
        /// Bold font applied to every cell of the highlighted row.
        /// </summary>
        private Font BoldFont = new Font(Control.DefaultFont, FontStyle.Bold);

        /// <summary>
        /// Menu captions; handlers compare item.Text with AllOnText, which lets All On and All Off
        /// share one handler.
        /// </summary>
        private const string ShowAllColumns = "Show All Columns";
        private const string HideColumn = "Hide Column";
        private const string InvertColumnVisibility = "Invert Column Visibility";
        private const string AllOnText = "All On";
        private const string AllOffText = "All Off";
        private const string CopyText = "Copy ...";
        private const string PasteText = "Paste from ";

        /// <summary>
        /// Index into Rows of the copied row, and below into AllColumns of the copied column; -1
        /// means nothing was copied, and then no Paste item is offered.
        /// </summary>
        private int clipboardRow = -1;
        private int clipboardColumn = -1;
        /// <summary>
        /// Parity of the highlighted row's index; FormatCell uses it to pick which stripe color
        /// each other row gets.
        /// </summary>
        private bool HighlightedIsOdd = false;

        /// <summary>
        /// Model objects of the list view, in GetDeviceTypeEntries order; row indices stored in
        /// menu Tags point into this list.
        /// </summary>
        private List<DeviceControlMatrixDeviceToTabEntry> Rows = new List<DeviceControlMatrixDeviceToTabEntry>();

        /// <summary>
        /// Compared with each device entry's ToString() to choose the highlighted row.
        /// </summary>
        readonly string selectedDeviceType;

        public DeviceControlMatrix(DeviceConnector deviceConnector, string selectedDeviceType)
        {
            // Must run before the grid is set up, which uses tabControl1 and
            // olvDeviceControlMatrix.
            InitializeComponent();
            this.deviceConnector = deviceConnector;
            this.selectedDeviceType = selectedDeviceType;
            InitializeMatrix();
        }

        /// <summary>
        /// Rewrites every device section from the grid. Rows is indexed in step with
        /// BranelorUsbUpdateIni.SectionNames, so both must list the same devices in the same order
        /// and have the same count.
        /// </summary>
        private void WriteIniFile()
        {
            IniFileHandler fileHandler = deviceConnector.DeviceControlMatrixIni;
            var groups = deviceConnector.GetDeviceControlGroupDictionary();
            int rowIndex = 0;
            foreach (var s in deviceConnector.McsUsbUpdateIni.SectionNames)
            {
                // Clearing first means an unchecked group leaves no keys at all in the section,
                // rather than being written as "0".
                fileHandler[s].Clear();
                // The Name value comes from the section of the same name in the other INI.
                fileHandler[s].SetString("Name", deviceConnector.McsUsbUpdateIni[s]["Name"]);
                // AllColumns includes hidden columns, so hidden groups are saved as well.
                foreach (var olvColumn in olvDeviceControlMatrix.AllColumns)
                {
                    // Only the Device column has a null Tag, so it is skipped.
                    if (olvColumn.Tag != null)
                    {
                        if (Rows[rowIndex][(string)olvColumn.Tag])
                        {
                            // Every type in a checked group gets "1"; for a group with types A and
                            // B this writes A=1 and B=1. On load a group counts as on if any of
                            // its types is "1", so the saved state reads back the same.
                            foreach (var typeInfo in groups[olvColumn.Tag as string].types)
                            {
                                fileHandler[s].SetString(typeInfo.Name, "1");
                            }
                        }
                    }
                }
                rowIndex++;
            }
            // Saved once, after all sections are rewritten.
            fileHandler.Save();
        }

        private void InitializeMatrix()
        {
            // Clears any copied row or column so no Paste item appears until a new Copy.
            clipboardRow = -1;
            clipboardColumn = -1;

            // The "All" page is created with only a caption, unlike the keyed pages added below.
            tabControl1.TabPages.Add(new TabPage("All"));

            IniFileHandler ini = deviceConnector.DeviceControlMatrixIni;
            var deviceControlDictionary = deviceConnector.GetDeviceControlDictionary();
            var deviceControlGroupDictionary = deviceConnector.GetDeviceControlGroupDictionary();

            // Add tabPages
            foreach (var tabName in ini["KnownClasses"].AllKeys)
            {
                if (deviceControlDictionary.Keys.Contains(tabName))
                {
                    // DetailNameInInfoBox is split on newlines. Only text with at least two lines
                    // yields a tab, titled by its first line: "Pumps" + NewLine + "Flow" gives a
                    // tab "Pumps".
                    var strings = deviceControlDictionary[tabName].DetailNameInInfoBox.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    if (strings.Length > 1)
                    {
                        var tabTitle = strings[0];
                        // Several classes can share a first line; the key check keeps one tab per
                        // title.
                        if (!tabControl1.TabPages.ContainsKey(tabTitle))
                        {
                            tabControl1.TabPages.Add(tabTitle, tabTitle);
                        }
                    }
                }
                else
                {
                    // A KnownClasses key not found in the dictionary gets no tab, only this
                    // message.
                    MessageBox.Show("You are going to remove " + tabName + " from section [KnownClasses] in DeviceControlMatrix.ini." + Environment.NewLine + "Please cancel the dialog, if you do not want to do this.");
                }
            }

            // Create known classList
            var newList = new List<string>();
            // classList orders the group columns: first the groups reached from KnownClasses keys
            // in their order, then the groups found only by scanning the dictionary, which also go
            // into newList.
            var classList = new List<string>();
            foreach (var tabName in ini["KnownClasses"].AllKeys)
            {
                if (deviceControlDictionary.Keys.Contains(tabName))
                {
                    var groupIdentifier = deviceControlDictionary[tabName].groupIndentifier;
                    if (!(classList.Contains(groupIdentifier)))
                    {
                        classList.Add(groupIdentifier);
                    }
                }
            }
            bool knownClassesAdded = false;
            // If groups G1 and G2 exist but only G1's classes are in KnownClasses, G2 lands in
            // newList and its column starts checked for every device.
            foreach (var kvp in deviceControlDictionary)
            {
                var groupIdentifier = kvp.Value.groupIndentifier;
                if (!classList.Contains(groupIdentifier))
                {
                    classList.Add(groupIdentifier);
                    newList.Add(groupIdentifier);
                }
                // Dictionary classes missing from KnownClasses are added with "1", so on the next
                // opening their groups come through the KnownClasses pass.
                if (!ini["KnownClasses"].HasKey(kvp.Key))
                {
                    knownClassesAdded = true;
                    ini["KnownClasses"].SetString(kvp.Key, "1");
                }
            }
            // The file is written once, only if at least one key was added.
            if (knownClassesAdded)
            {
                ini.Save();
            }

            // Add Columns
            olvDeviceControlMatrix.AllColumns.Clear();

            var olvColumns = new List<OLVColumn>();
            // The Device column has no Tag; a null Tag is how every handler tells it apart from
            // the group columns.
            var olvColumn = new OLVColumn
            {
                Width = 250,
                Text = "Device",
                AspectName = "Device",
                Sortable = true
            };
            olvColumns.Add(olvColumn);
            foreach (var groupIndentifier in classList)
            {
                // One checkbox column per group. Tag holds the group identifier used for saving,
                // tooltips and menus. The getter and putter read and write the row's bool for that
                // identifier; each iteration's foreach variable is separate, so each closure keeps
                // its own group.
                olvColumn = new OLVColumn
                {
                    Width = 100,
                    Text = deviceControlGroupDictionary[groupIndentifier].unifiedCaption,
                    TextAlign = HorizontalAlignment.Center,
                    ShowTextInHeader = true,
                    Sortable = true,
                    CheckBoxes = true,
                    Tag = groupIndentifier,
                    AspectGetter = delegate (object rowObject)
                    {
                        var row = rowObject as DeviceControlMatrixDeviceToTabEntry;
                        return row[groupIndentifier];
                    },
                    AspectPutter = delegate (object rowObject, object value)
                    {
                        var row = rowObject as DeviceControlMatrixDeviceToTabEntry;
                        row[groupIndentifier] = (bool)value;
                    }
                };
                olvColumns.Add(olvColumn);
            }
            olvDeviceControlMatrix.ShowGroups = false;

            olvDeviceControlMatrix.HeaderWordWrap = true;
            olvDeviceControlMatrix.HeaderMinimumHeight = 40;
            // The columns are cleared again before the new set is installed, so only the columns
            // built here are present.
            olvDeviceControlMatrix.AllColumns.Clear();
            olvDeviceControlMatrix.AllColumns.AddRange(olvColumns);

            // Makes the list show the new column set.
            olvDeviceControlMatrix.RebuildColumns();

            // Stays 0 when no device matches selectedDeviceType, so the first row sets the parity
            // and the scroll target.
            int highlightedRowIndex = 0;

            // Add Items
            Rows.Clear();
            foreach (var deviceEntry in deviceConnector.GetDeviceTypeEntries())
            {
                // Each device's flags come from the INI section named by its SectionName.
                var iniSection = ini[deviceEntry.SectionName];
                var deviceControlDeviceToTabEntry = new DeviceControlMatrixDeviceToTabEntry { Device = deviceEntry.ToString() };
                if (deviceEntry.ToString() == selectedDeviceType)
                {
                    highlightedRowIndex = Rows.Count;
                    deviceControlDeviceToTabEntry.Highlighted = true;
                }
                foreach (var columnName in classList)
                {
                    bool value = false;
                    foreach (var typeInfo in deviceControlGroupDictionary[columnName].types)
                    {
                        // A group is on if any of its types has the value "1"; with types X=0 and
                        // Y=1 the group is checked, and any other value counts as off.
                        value |= iniSection[typeInfo.Name] == "1";
                    }
                    deviceControlDeviceToTabEntry[columnName] = value;
                }
                // Groups new to this run override what was read and start checked.
                foreach (var columnName in newList)
                {
                    deviceControlDeviceToTabEntry[columnName] = true;
                }
                Rows.Add(deviceControlDeviceToTabEntry);
            }
            olvDeviceControlMatrix.SetObjects(Rows);
            // Redraws the rows so FormatCell runs with the loaded values.
            olvDeviceControlMatrix.RefreshObjects(Rows);

            // Index 5 gives true and index 4 gives false.
            HighlightedIsOdd = (highlightedRowIndex & 1) == 1;
            // After making the highlighted row visible, the view is scrolled with LowLevelScroll,
            // using the current scroll position offset by half the control height.
            olvDeviceControlMatrix.EnsureVisible(highlightedRowIndex);
            var pos = olvDeviceControlMatrix.LowLevelScrollPosition;
            olvDeviceControlMatrix.LowLevelScroll(pos.X, pos.Y + olvDeviceControlMatrix.Height / 2);
        }

        private void DataGridDeviceControlMatrix_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Shows every group column; the Device column's visibility is left unchanged.
        /// </summary>
        private void DeviceControlMatrix_HeaderContextMenuAllColumnVisibility(object sender, EventArgs e)
        {
            foreach (var olvColumn in olvDeviceControlMatrix.AllColumns)
            {
                if (olvColumn.Tag != null)
                {
                    olvColumn.IsVisible = true;
                }
            }
            olvDeviceControlMatrix.RebuildColumns();
        }

        /// <summary>
        /// Flips the visibility of each group column on its own, so visible columns hide and hidden
        /// ones reappear.
        /// </summary>
        private void DeviceControlMatrix_HeaderContextMenuInvertColumnVisibility(object sender, EventArgs e)
        {
            foreach (var olvColumn in olvDeviceControlMatrix.AllColumns)
            {
                if (olvColumn.Tag != null)
                {
                    olvColumn.IsVisible = !olvColumn.IsVisible;
                }
            }
            olvDeviceControlMatrix.RebuildColumns();
        }

        /// <summary>
        /// Serves both "Hide Column" and the "Show: ..." items; Tag is an AllColumns index, and 0
        /// is used when it is missing.
        /// </summary>
        private void DeviceControlMatrix_HeaderContextMenuToggleColumnVisibility(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripMenuItem;
            var index = ((item?.Tag) is int ? (int)(item?.Tag) : 0);
            var col = olvDeviceControlMatrix.AllColumns[index];
            col.IsVisible = !col.IsVisible;
            olvDeviceControlMatrix.RebuildColumns();
        }

        /// <summary>
        /// All On or All Off for one column, chosen by the clicked item's text. It sets the state
        /// for every row now in Items and redraws each one.
        /// </summary>
        private void DeviceControlMatrix_HeaderContextMenuClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            var index = ((item?.Tag) is int ? (int)(item?.Tag) : 0);
            var col = olvDeviceControlMatrix.AllColumns[index];
            if (col.Tag != null)
            {
                foreach (OLVListItem rw in olvDeviceControlMatrix.Items)
                {
                    col.PutCheckState(rw.RowObject, item.Text == AllOnText ? CheckState.Checked : CheckState.Unchecked);
                    olvDeviceControlMatrix.RefreshObject(rw.RowObject);
                }
            }
        }

        /// <summary>
        /// Copy only records the column index; values are read when Paste is clicked.
        /// </summary>
        private void DeviceControlMatrix_HeaderContextMenuClickCopy(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            var index = ((item?.Tag) is int ? (int)(item?.Tag) : 0);
            clipboardColumn = index;
        }

        /// <summary>
        /// clipboardColumn is at least 0 here, because the Paste item is only built once a column
        /// has been copied. Each listed row gets the source column's check state.
        /// </summary>
        private void DeviceControlMatrix_HeaderContextMenuClickPaste(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            var index = ((item?.Tag) is int ? (int)(item?.Tag) : 0);
            var srcCol = olvDeviceControlMatrix.AllColumns[clipboardColumn];
            var destCol = olvDeviceControlMatrix.AllColumns[index];
            foreach (OLVListItem rw in olvDeviceControlMatrix.Items)
            {
                destCol.PutCheckState(rw.RowObject, srcCol.GetCheckState(rw.RowObject));
                olvDeviceControlMatrix.RefreshObject(rw.RowObject);
            }
        }

        /// <summary>
        /// Row All On or All Off goes through Columns, which holds only the visible columns, so
        /// hidden group columns of that row keep their values.
        /// </summary>
        private void DeviceControlMatrix_RowContextMenuClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            var index = ((item?.Tag) is int ? (int)(item?.Tag) : 0);
            foreach (OLVColumn col in olvDeviceControlMatrix.Columns)
            {
                if (col.Tag != null)
                {
                    col.PutCheckState(Rows[index], item.Text == AllOnText ? CheckState.Checked : CheckState.Unchecked);
                }
            }
            olvDeviceControlMatrix.RefreshObject(Rows[index]);
        }

        /// <summary>
        /// Copy only records the row index into Rows.
        /// </summary>
        private void DeviceControlMatrix_RowContextMenuClickCopy(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            var index = ((item?.Tag) is int ? (int)(item?.Tag) : 0);
            clipboardRow = index;
        }

        /// <summary>
        /// Copies the source row's values into the target row for the visible group columns only;
        /// clipboardRow is set whenever this item exists.
        /// </summary>
        private void DeviceControlMatrix_RowContextMenuClickPaste(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            var index = ((item?.Tag) is int ? (int)(item?.Tag) : 0);
            var srcRow = Rows[clipboardRow];
            var destRow = Rows[index];
            foreach (OLVColumn col in olvDeviceControlMatrix.Columns)
            {
                if (col.Tag != null)
                {
                    col.PutCheckState(destRow, col.GetCheckState(srcRow));
                }
            }
            olvDeviceControlMatrix.RefreshObject(destRow);
        }

        /// <summary>
        /// Saves first; setting DialogResult then closes the modal dialog with OK.
        /// </summary>
        private void BtOK_Click(object sender, EventArgs e)
        {
            WriteIniFile();
            DialogResult = DialogResult.OK;
        }

        private void objectListViewDeviceControlMatrix_FormatCell(object sender, FormatCellEventArgs e)
        {
            // The bool cast below runs only on group columns, since the Device column's value is
            // the device text.
            var device = e.Model as DeviceControlMatrixDeviceToTabEntry;
            if (device.Highlighted)
            {
                e.SubItem.Font = BoldFont;
            }
            if (device.Highlighted)
            {
                if (e.Column.Tag != null && (bool)e.CellValue)
                {
                    e.SubItem.BackColor = HighlightedSelectColor;
                }
                else
                {
                    e.SubItem.BackColor = HighlightedDeselectColor;
                }
            }
            else
            {
                // Rows with the same parity as the highlighted row use the Odd colors, and the
                // others use the Even colors. With the highlight at index 4, rows 2 and 6 use Odd
                // colors and rows 3 and 5 use Even colors.
                if ((e.RowIndex % 2 == 0) ^ !HighlightedIsOdd)
                {
                    if (e.Column.Tag != null && (bool)e.CellValue)
                    {
                        e.SubItem.BackColor = EvenSelectColor;
                    }
                    else
                    {
                        e.SubItem.BackColor = EvenDeselectColor;
                    }
                }
                else
                {
                    if (e.Column.Tag != null && (bool)e.CellValue)
                    {
                        e.SubItem.BackColor = OddSelectColor;
                    }
                    else
                    {
                        e.SubItem.BackColor = OddDeselectColor;
                    }
                }
            }
        }

        private void objectListViewDeviceControlMatrix_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // Group cells get the tooltip "device: group identifier"; Device-column cells keep the
            // default tooltip.
            if (e.Column.Tag != null)
            {
                DeviceControlMatrixDeviceToTabEntry device = e.Model as DeviceControlMatrixDeviceToTabEntry;
                e.Text = device.Device + ": " + ((string)e.Column.Tag);
            }
        }

        private void objectListViewDeviceControlMatrix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection is cleared at once, so row colors come only from FormatCell.
            olvDeviceControlMatrix.SelectedIndex = -1;
        }

        private void objectListViewDeviceControlMatrix_ColumnRightClick(object sender, ColumnClickEventArgs e)
        {
            ContextMenuStrip strip = new ContextMenuStrip();

            // e.Column indexes the visible Columns, but the menu handlers index AllColumns, so the
            // column is looked up again in AllColumns.
            OLVColumn col = olvDeviceControlMatrix.Columns[e.Column] as OLVColumn;
            if (col.Tag != null)
            {
                int index = olvDeviceControlMatrix.AllColumns.IndexOf(col);
                ToolStripItem showAllColumns = new ToolStripMenuItem(ShowAllColumns, null, new EventHandler(DeviceControlMatrix_HeaderContextMenuAllColumnVisibility));
                ToolStripItem invertColumn = new ToolStripMenuItem(InvertColumnVisibility, null, new EventHandler(DeviceControlMatrix_HeaderContextMenuInvertColumnVisibility));
                ToolStripItem hideColumn = new ToolStripMenuItem(HideColumn, null, new EventHandler(DeviceControlMatrix_HeaderContextMenuToggleColumnVisibility));
                hideColumn.Tag = index;
                strip.Items.Add(showAllColumns);
                strip.Items.Add(invertColumn);
                strip.Items.Add(hideColumn);
                strip.Items.Add(new ToolStripSeparator());
                ToolStripItem allOn = new ToolStripMenuItem(AllOnText, null, new EventHandler(DeviceControlMatrix_HeaderContextMenuClick));
                ToolStripItem allOff = new ToolStripMenuItem(AllOffText, null, new EventHandler(DeviceControlMatrix_HeaderContextMenuClick));
                ToolStripItem copy = new ToolStripMenuItem(CopyText, null, new EventHandler(DeviceControlMatrix_HeaderContextMenuClickCopy));
                allOn.Tag = index;
                allOff.Tag = index;
                copy.Tag = index;
                strip.Items.Add(allOn);
                strip.Items.Add(allOff);
                strip.Items.Add(copy);
                if (clipboardColumn >= 0)
                {
                    // The copied column's caption is shown on one line by turning newlines into
                    // spaces.
                    ToolStripItem paste = new ToolStripMenuItem(PasteText + (olvDeviceControlMatrix.AllColumns[clipboardColumn].Text).Replace(Environment.NewLine, " "), null, new EventHandler(DeviceControlMatrix_HeaderContextMenuClickPaste));
                    paste.Tag = index;
                    strip.Items.Add(paste);
                }
            }
            else
            {
                ToolStripItem showAllColumns = new ToolStripMenuItem(ShowAllColumns, null, new EventHandler(DeviceControlMatrix_HeaderContextMenuAllColumnVisibility));
                ToolStripItem invertColumn = new ToolStripMenuItem(InvertColumnVisibility, null, new EventHandler(DeviceControlMatrix_HeaderContextMenuInvertColumnVisibility));
                strip.Items.Add(showAllColumns);
                strip.Items.Add(invertColumn);
                // A single separator goes before the first hidden column entry. index counts every
                // AllColumns entry, visible or not, so each Tag matches an AllColumns position.
                bool separator = true;
                int index = 0;
                foreach (var column in olvDeviceControlMatrix.AllColumns)
                {
                    if (column.Tag != null && !column.IsVisible)
                    {
                        ToolStripItem item = new ToolStripMenuItem("Show: " + (column.Text).Replace(Environment.NewLine, " "), null, new EventHandler(DeviceControlMatrix_HeaderContextMenuToggleColumnVisibility));
                        item.Tag = index;
                        if (separator)
                        {
                            separator = false;
                            strip.Items.Add(new ToolStripSeparator());
                        }
                        strip.Items.Add(item);
                    }
                    ++index;
                }
            }
            strip.Show(Cursor.Position);
        }

        private void objectListViewDeviceControlMatrix_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            // Row menus open only on the Device column; a right click on a group cell does
            // nothing.
            if (e.Column.Tag == null)
            {
                // Position of the clicked model in Rows, used as the Tag for every item in this
                // menu.
                var index = Rows.IndexOf(e.Model as DeviceControlMatrixDeviceToTabEntry);
                ContextMenuStrip strip = new ContextMenuStrip();
                ToolStripItem allOn = new ToolStripMenuItem(AllOnText, null, new EventHandler(DeviceControlMatrix_RowContextMenuClick));
                ToolStripItem allOff = new ToolStripMenuItem(AllOffText, null, new EventHandler(DeviceControlMatrix_RowContextMenuClick));
                ToolStripItem copy = new ToolStripMenuItem(CopyText, null, new EventHandler(DeviceControlMatrix_RowContextMenuClickCopy));
                allOff.Tag = index;
                allOn.Tag = index;
                copy.Tag = index;
                strip.Items.Add(allOn);
                strip.Items.Add(allOff);
                strip.Items.Add(copy);
                if (clipboardRow >= 0)
                {
                    ToolStripItem paste = new ToolStripMenuItem(PasteText + (Rows[clipboardRow].Device), null, new EventHandler(DeviceControlMatrix_RowContextMenuClickPaste));
                    paste.Tag = index;
                    strip.Items.Add(paste);
                }
                strip.Show(Cursor.Position);
            }
        }

        private void objectListViewDeviceControlMatrix_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Column.Tag != null)
            {
                // Checked becomes Unchecked and any other state becomes Checked. Setting Handled
                // stops the list from handling the click any further.
                e.Column.PutCheckState(e.Model, e.Column.GetCheckState(e.Model) == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
                olvDeviceControlMatrix.RefreshObject(e.Model);
                e.Handled = true;
            }
        }

        private void tbFilter_TextChanged(object sender, EventArgs e)
        {
            // A non-empty text is used as a regular expression over the list; empty text removes
            // the filter.
            if (tbFilter.Text != string.Empty)
            {
                var filter = TextMatchFilter.Regex(olvDeviceControlMatrix, tbFilter.Text);
                olvDeviceControlMatrix.AdditionalFilter = filter;
            }
            else
            {
                olvDeviceControlMatrix.AdditionalFilter = null;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Group columns whose caption starts with the selected page's Name stay visible, and
            // all others hide; pages added with a key have a Name equal to their title. This
            // replaces any visibility set from the menus.
            var tabName = tabControl1.SelectedTab.Name;
            foreach (var col in olvDeviceControlMatrix.AllColumns)
            {
                if (col.Tag != null)
                {
                    col.IsVisible = col.Text.StartsWith(tabName);
                }
            }
            olvDeviceControlMatrix.RebuildColumns();
        }
    }
}
