namespace BrightIdeasSoftware
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    // NAME NOT VISIBLE IN CODE: type of OLVColumn.AspectGetter; assigned an anonymous method (object rowObject) returning bool.
    // callers (via OLVColumn.AspectGetter): DeviceControlMatrix.cs
    public delegate object AspectGetterDelegate(object rowObject);

    // NAME NOT VISIBLE IN CODE: type of OLVColumn.AspectPutter; assigned an anonymous method (object rowObject, object value).
    // callers (via OLVColumn.AspectPutter): DeviceControlMatrix.cs
    public delegate void AspectPutterDelegate(object rowObject, object newValue);

    // Handler used: objectListViewDeviceControlMatrix_ColumnRightClick(object sender, System.Windows.Forms.ColumnClickEventArgs e); e.Column is an index into the VISIBLE Columns.
    // callers: DeviceControlMatrix.Designer.cs
    public delegate void ColumnRightClickEventHandler(object sender, ColumnClickEventArgs e);

    // Must derive from ListView (Items/Columns/View/... are used). ISupportInitialize: the designer casts it for BeginInit/EndInit.
    // callers: DeviceControlMatrix.Designer.cs
    public class ObjectListView : ListView, System.ComponentModel.ISupportInitialize
    {
        // Designer: SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.None
        // callers: DeviceControlMatrix.Designer.cs
        public enum ColumnSelectBehaviour
        {
            // callers: DeviceControlMatrix.Designer.cs
            None,
        }

        // List<OLVColumn> semantics used: Clear(), AddRange(List<OLVColumn>), IndexOf(OLVColumn), [int], foreach. Includes hidden columns.
        // callers: DeviceControlMatrix.cs
        public List<OLVColumn> AllColumns { get { throw new NotImplementedException(); } }

        // callers: DeviceControlMatrix.cs
        public bool HeaderWordWrap { get; set; }

        // callers: DeviceControlMatrix.cs
        public int HeaderMinimumHeight { get; set; }

        // callers: DeviceControlMatrix.Designer.cs
        public bool CellEditUseWholeCell { get; set; }

        // callers: DeviceControlMatrix.Designer.cs
        public bool SelectColumnsOnRightClick { get; set; }

        // callers: DeviceControlMatrix.Designer.cs
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }

        // callers: DeviceControlMatrix.Designer.cs
        public bool ShowFilterMenuOnRightClick { get; set; }

        // callers: DeviceControlMatrix.Designer.cs
        public bool UseCellFormatEvents { get; set; }

        // callers: DeviceControlMatrix.Designer.cs
        public bool UseFiltering { get; set; }

        // Assigned a TextMatchFilter or null. The real declared type may be a base class/interface of TextMatchFilter (name not visible).
        // callers: DeviceControlMatrix.cs
        public TextMatchFilter AdditionalFilter { get; set; }

        // Set to -1 to clear the selection (ListView itself has no SelectedIndex).
        // callers: DeviceControlMatrix.cs
        public int SelectedIndex { get; set; }

        // .X and .Y are read as int.
        // callers: DeviceControlMatrix.cs
        public Point LowLevelScrollPosition { get { throw new NotImplementedException(); } }

        // callers: DeviceControlMatrix.Designer.cs
        public event EventHandler<CellClickEventArgs> CellClick;

        // callers: DeviceControlMatrix.Designer.cs
        public event EventHandler<CellRightClickEventArgs> CellRightClick;

        // callers: DeviceControlMatrix.Designer.cs
        public event EventHandler<ToolTipShowingEventArgs> CellToolTipShowing;

        // callers: DeviceControlMatrix.Designer.cs
        public event ColumnRightClickEventHandler ColumnRightClick;

        // callers: DeviceControlMatrix.Designer.cs
        public event EventHandler<FormatCellEventArgs> FormatCell;

        // callers: DeviceControlMatrix.cs
        public void RebuildColumns() { throw new NotImplementedException(); }

        // Called with a List<DeviceControlMatrixDeviceToTabEntry>.
        // callers: DeviceControlMatrix.cs
        public void SetObjects(IEnumerable modelObjects) { throw new NotImplementedException(); }

        // Called with a List<DeviceControlMatrixDeviceToTabEntry>.
        // callers: DeviceControlMatrix.cs
        public void RefreshObjects(IList modelObjects) { throw new NotImplementedException(); }

        // callers: DeviceControlMatrix.cs
        public void RefreshObject(object modelObject) { throw new NotImplementedException(); }

        // callers: DeviceControlMatrix.cs
        public void LowLevelScroll(int dx, int dy) { throw new NotImplementedException(); }

        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }

    // Must derive from ColumnHeader: Columns[i] is cast with "as OLVColumn" and foreach (OLVColumn c in olv.Columns); Tag/Text/Width/TextAlign are inherited.
    // callers: DeviceControlMatrix.cs
    public class OLVColumn : ColumnHeader
    {
        // callers: DeviceControlMatrix.cs
        public string AspectName { get; set; }

        // callers: DeviceControlMatrix.cs
        public bool Sortable { get; set; }

        // callers: DeviceControlMatrix.cs
        public bool ShowTextInHeader { get; set; }

        // callers: DeviceControlMatrix.cs
        public bool CheckBoxes { get; set; }

        // callers: DeviceControlMatrix.cs
        public bool IsVisible { get; set; }

        // callers: DeviceControlMatrix.cs
        public AspectGetterDelegate AspectGetter { get; set; }

        // callers: DeviceControlMatrix.cs
        public AspectPutterDelegate AspectPutter { get; set; }

        // callers: DeviceControlMatrix.cs
        public CheckState GetCheckState(object rowObject) { throw new NotImplementedException(); }

        // callers: DeviceControlMatrix.cs
        public void PutCheckState(object rowObject, CheckState newState) { throw new NotImplementedException(); }
    }

    // Element type of ObjectListView.Items (foreach (OLVListItem rw in olv.Items)).
    // callers: DeviceControlMatrix.cs
    public class OLVListItem : ListViewItem
    {
        // callers: DeviceControlMatrix.cs
        public object RowObject { get { throw new NotImplementedException(); } }
    }

    // callers: DeviceControlMatrix.cs
    public class TextMatchFilter
    {
        // Called as TextMatchFilter.Regex(olv, tbFilter.Text); result assigned to ObjectListView.AdditionalFilter.
        // callers: DeviceControlMatrix.cs
        public static TextMatchFilter Regex(ObjectListView olv, string pattern) { throw new NotImplementedException(); }
    }

    // callers: DeviceControlMatrix.Designer.cs, DeviceControlMatrix.cs
    public class CellClickEventArgs : EventArgs
    {
        // callers: DeviceControlMatrix.cs
        public OLVColumn Column { get { throw new NotImplementedException(); } }

        // callers: DeviceControlMatrix.cs
        public object Model { get { throw new NotImplementedException(); } }

        // callers: DeviceControlMatrix.cs
        public bool Handled { get; set; }
    }

    // callers: DeviceControlMatrix.Designer.cs, DeviceControlMatrix.cs
    public class CellRightClickEventArgs : EventArgs
    {
        // callers: DeviceControlMatrix.cs
        public OLVColumn Column { get { throw new NotImplementedException(); } }

        // callers: DeviceControlMatrix.cs
        public object Model { get { throw new NotImplementedException(); } }
    }

    // callers: DeviceControlMatrix.Designer.cs, DeviceControlMatrix.cs
    public class ToolTipShowingEventArgs : EventArgs
    {
        // callers: DeviceControlMatrix.cs
        public OLVColumn Column { get { throw new NotImplementedException(); } }

        // callers: DeviceControlMatrix.cs
        public object Model { get { throw new NotImplementedException(); } }

        // callers: DeviceControlMatrix.cs
        public string Text { get; set; }
    }

    // callers: DeviceControlMatrix.Designer.cs, DeviceControlMatrix.cs
    public class FormatCellEventArgs : EventArgs
    {
        // callers: DeviceControlMatrix.cs
        public OLVColumn Column { get { throw new NotImplementedException(); } }

        // callers: DeviceControlMatrix.cs
        public object Model { get { throw new NotImplementedException(); } }

        // Cast to bool for checkbox columns.
        // callers: DeviceControlMatrix.cs
        public object CellValue { get { throw new NotImplementedException(); } }

        // callers: DeviceControlMatrix.cs
        public int RowIndex { get { throw new NotImplementedException(); } }

        // Only .Font and .BackColor are set; the real type is some ListViewSubItem (sub)class whose name is not visible.
        // callers: DeviceControlMatrix.cs
        public ListViewItem.ListViewSubItem SubItem { get { throw new NotImplementedException(); } }
    }
}
