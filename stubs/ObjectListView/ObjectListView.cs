// Stands in for the ObjectListView control library: written from the calls of
// Dialogs/DeviceControlMatrix.cs and its designer, on a plain ListView in details view.
namespace BrightIdeasSoftware
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public delegate object AspectGetterDelegate(object rowObject);

    public delegate void AspectPutterDelegate(object rowObject, object newValue);

    // e.Column is an index into the visible Columns.
    public delegate void ColumnRightClickEventHandler(object sender, ColumnClickEventArgs e);

    public class ObjectListView : ListView, System.ComponentModel.ISupportInitialize
    {
        public enum ColumnSelectBehaviour
        {
            None,
        }

        private IEnumerable modelObjects = new object[0];
        private TextMatchFilter additionalFilter;
        private bool headerRightClick;
        private readonly ToolTip cellToolTip = new ToolTip();
        private ListViewItem.ListViewSubItem toolTipCell;

        // Every column, the hidden ones too; Columns holds the visible ones after RebuildColumns.
        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();

        /// <summary>
        /// Only stored, like HeaderMinimumHeight and CellEditUseWholeCell. In ObjectListView these
        /// wrap the header text, set a minimum header height and make the cell editor fill the
        /// whole cell. This list draws a plain header and has no cell editing.
        /// </summary>
        public bool HeaderWordWrap { get; set; }

        public int HeaderMinimumHeight { get; set; }

        public bool CellEditUseWholeCell { get; set; }

        /// <summary>
        /// Only stored, like ShowFilterMenuOnRightClick. ObjectListView opens a column-choice menu
        /// or a filter menu on a header right click. Here that click only raises ColumnRightClick.
        /// </summary>
        public bool SelectColumnsOnRightClick { get; set; }

        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }

        public bool ShowFilterMenuOnRightClick { get; set; }

        public bool UseCellFormatEvents { get; set; }

        public bool UseFiltering { get; set; }

        public TextMatchFilter AdditionalFilter
        {
            get { return additionalFilter; }
            set { additionalFilter = value; BuildList(); }
        }

        public int SelectedIndex
        {
            get { return SelectedIndices.Count > 0 ? SelectedIndices[0] : -1; }
            set
            {
                SelectedIndices.Clear();
                if (value >= 0)
                    SelectedIndices.Add(value);
            }
        }

        // In pixels; this list scrolls by whole rows.
        public Point LowLevelScrollPosition
        {
            get { return new Point(0, TopItem == null ? 0 : TopItem.Index * TopItem.Bounds.Height); }
        }

        public event EventHandler<CellClickEventArgs> CellClick;

        public event EventHandler<CellRightClickEventArgs> CellRightClick;

        public event EventHandler<ToolTipShowingEventArgs> CellToolTipShowing;

        public event ColumnRightClickEventHandler ColumnRightClick;

        public event EventHandler<FormatCellEventArgs> FormatCell;

        public void RebuildColumns()
        {
            Columns.Clear();
            foreach (var column in AllColumns)
            {
                if (column.IsVisible)
                    Columns.Add(column);
            }
            BuildList();
        }

        public void SetObjects(IEnumerable modelObjects)
        {
            this.modelObjects = modelObjects;
            BuildList();
        }

        public void RefreshObjects(IList modelObjects)
        {
            foreach (var modelObject in modelObjects)
                RefreshObject(modelObject);
        }

        public void RefreshObject(object modelObject)
        {
            foreach (OLVListItem item in Items)
            {
                if (item.RowObject == modelObject)
                    FillItem(item);
            }
        }

        // Scrolls to the position x, y in pixels, as LowLevelScrollPosition gives it, as far as
        // the rows reach: the row there comes to the top, or the last row to the bottom.
        public void LowLevelScroll(int x, int y)
        {
            if (Items.Count > 0 && Items[0].Bounds.Height > 0)
            {
                EnsureVisible(Items.Count - 1);
                EnsureVisible(Math.Max(0, Math.Min(Items.Count - 1, y / Items[0].Bounds.Height)));
            }
        }

        // One row for every model object that passes the filter.
        private void BuildList()
        {
            BeginUpdate();
            Items.Clear();
            foreach (var modelObject in modelObjects)
            {
                if (UseFiltering && additionalFilter != null && !additionalFilter.Matches(modelObject))
                    continue;
                var item = new OLVListItem(modelObject);
                Items.Add(item);
                FillItem(item);
            }
            EndUpdate();
        }

        private void FillItem(OLVListItem item)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                var column = (OLVColumn)Columns[i];
                if (i >= item.SubItems.Count)
                    item.SubItems.Add("");
                var subItem = item.SubItems[i];
                subItem.Text = column.GetText(item.RowObject);
                if (UseCellFormatEvents)
                    FormatCell?.Invoke(this, new FormatCellEventArgs { Column = column, Model = item.RowObject, CellValue = column.GetValue(item.RowObject), RowIndex = item.Index, SubItem = subItem });
            }
        }

        private OLVColumn ColumnOf(ListViewHitTestInfo hit)
        {
            return (OLVColumn)Columns[hit.Item.SubItems.IndexOf(hit.SubItem)];
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var hit = HitTest(e.Location);
            if (hit.SubItem == null)
                return;
            var model = ((OLVListItem)hit.Item).RowObject;
            if (e.Button == MouseButtons.Right)
            {
                CellRightClick?.Invoke(this, new CellRightClickEventArgs { Column = ColumnOf(hit), Model = model });
            }
            else if (e.Button == MouseButtons.Left)
            {
                var args = new CellClickEventArgs { Column = ColumnOf(hit), Model = model };
                CellClick?.Invoke(this, args);
                if (!args.Handled && args.Column.CheckBoxes)
                {
                    args.Column.PutCheckState(model, args.Column.GetCheckState(model) == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
                    RefreshObject(model);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var hit = HitTest(e.Location);
            if (hit.SubItem == toolTipCell)
                return;
            toolTipCell = hit.SubItem;
            cellToolTip.Hide(this);
            if (hit.SubItem == null)
                return;
            var args = new ToolTipShowingEventArgs { Column = ColumnOf(hit), Model = ((OLVListItem)hit.Item).RowObject };
            CellToolTipShowing?.Invoke(this, args);
            if (args.Text != null)
                cellToolTip.Show(args.Text, this, e.X, e.Y + 20);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            toolTipCell = null;
            cellToolTip.Hide(this);
        }

        // A right click on the header comes as a context menu message from the header, a child
        // control of its own here; the ColumnClick that follows it names the column.
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x7B)
                headerRightClick = Control.FromHandle(m.WParam)?.GetType().Name == "HeaderControl";
            base.WndProc(ref m);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            if (headerRightClick)
            {
                headerRightClick = false;
                ColumnRightClick?.Invoke(this, e);
            }
            else
            {
                base.OnColumnClick(e);
            }
        }

        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }

    public class OLVColumn : ColumnHeader
    {
        // The model's property shown when there is no AspectGetter.
        public string AspectName { get; set; }

        /// <summary>
        /// Ignored here: ObjectListView sorts its rows when the header of a sortable column is
        /// clicked, but this list never sorts.
        /// </summary>
        public bool Sortable { get; set; }

        /// <summary>
        /// Ignored here: ObjectListView leaves out the header text when this is false, but this
        /// list always shows it.
        /// </summary>
        public bool ShowTextInHeader { get; set; }

        // The cells show a check box text; their value is a bool.
        public bool CheckBoxes { get; set; }

        public bool IsVisible { get; set; } = true;

        public AspectGetterDelegate AspectGetter { get; set; }

        public AspectPutterDelegate AspectPutter { get; set; }

        public CheckState GetCheckState(object rowObject)
        {
            return (bool)GetValue(rowObject) ? CheckState.Checked : CheckState.Unchecked;
        }

        public void PutCheckState(object rowObject, CheckState newState)
        {
            AspectPutter(rowObject, newState == CheckState.Checked);
        }

        internal object GetValue(object rowObject)
        {
            // Only one public property of the model's type is read, by its exact name.
            // ObjectListView also follows dotted names through nested properties, and reads fields
            // and methods.
            return AspectGetter != null ? AspectGetter(rowObject) : rowObject.GetType().GetProperty(AspectName).GetValue(rowObject, null);
        }

        internal string GetText(object rowObject)
        {
            var value = GetValue(rowObject);
            return CheckBoxes ? ((bool)value ? "\u2611" : "\u2610") : Convert.ToString(value);
        }
    }

    public class OLVListItem : ListViewItem
    {
        internal OLVListItem(object rowObject)
        {
            RowObject = rowObject;
            UseItemStyleForSubItems = false;
        }

        public object RowObject { get; }
    }

    public class TextMatchFilter
    {
        private ObjectListView olv;
        private System.Text.RegularExpressions.Regex regex;

        // A pattern that is no regular expression (yet, while it is typed) gives no filter.
        public static TextMatchFilter Regex(ObjectListView olv, string pattern)
        {
            try
            {
                return new TextMatchFilter { olv = olv, regex = new System.Text.RegularExpressions.Regex(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase) };
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        // A row passes when the text of any of its visible cells matches.
        internal bool Matches(object modelObject)
        {
            foreach (OLVColumn column in olv.Columns)
            {
                if (regex.IsMatch(column.GetText(modelObject)))
                    return true;
            }
            return false;
        }
    }

    public class CellClickEventArgs : EventArgs
    {
        public OLVColumn Column { get; internal set; }

        public object Model { get; internal set; }

        // Set by a handler to stop the list's own toggling of a check box cell.
        public bool Handled { get; set; }
    }

    public class CellRightClickEventArgs : EventArgs
    {
        public OLVColumn Column { get; internal set; }

        public object Model { get; internal set; }
    }

    public class ToolTipShowingEventArgs : EventArgs
    {
        public OLVColumn Column { get; internal set; }

        public object Model { get; internal set; }

        // Left null by a handler for no tip.
        public string Text { get; set; }
    }

    public class FormatCellEventArgs : EventArgs
    {
        public OLVColumn Column { get; internal set; }

        public object Model { get; internal set; }

        public object CellValue { get; internal set; }

        public int RowIndex { get; internal set; }

        public ListViewItem.ListViewSubItem SubItem { get; internal set; }
    }
}
