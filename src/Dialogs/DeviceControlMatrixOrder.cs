using Branelor.ToolsSrc;
using TalvoTro.DataStructures;
using System;
using System.Windows.Forms;

namespace TalvoTro.Dialogs
{
    public partial class DeviceControlMatrixOrder : Form
    {
        /// <summary>
        /// Source of DeviceControlMatrix.ini, whose [KnownClasses] key order is the tab order, and
        /// of the tab and group names of each class.
        /// </summary>
        private readonly DeviceConnector deviceConnector;

        public DeviceControlMatrixOrder(DeviceConnector deviceConnector)
        {
            InitializeComponent();
            this.deviceConnector = deviceConnector;
            InitializeList();
        }

        /// <summary>
        /// One row per key of [KnownClasses], in the key order. A key without a tab class keeps its
        /// row with the class name only.
        /// </summary>
        private void InitializeList()
        {
            var deviceControlDictionary = deviceConnector.GetDeviceControlDictionary();

            foreach (var className in deviceConnector.DeviceControlMatrixIni["KnownClasses"].AllKeys)
            {
                var entry = new DeviceControlMatrixOrderEntry { ClassName = className };
                if (deviceControlDictionary.TryGetValue(className, out var definition))
                {
                    entry.SetTabName(definition.DetailNameInInfoBox.Split(new string[] { Environment.NewLine }, StringSplitOptions.None));
                    entry.SetGroupName(definition.Item3.Split(new string[] { Environment.NewLine }, StringSplitOptions.None));
                    entry.GroupIdentifier = definition.groupIndentifier;
                }

                var item = new ListViewItem(new string[] { entry.TabName, entry.TabHierarchy, entry.GroupName, entry.GroupHierarchy, entry.ClassName }) { Tag = entry };
                lvOrder.Items.Add(item);
            }
        }

        /// <summary>
        /// Moves the selected row by step places; nothing moves past either end.
        /// </summary>
        private void MoveSelected(int step)
        {
            if (lvOrder.SelectedItems.Count == 0)
                return;

            var item = lvOrder.SelectedItems[0];
            int index = item.Index + step;
            if (index < 0 || index >= lvOrder.Items.Count)
                return;

            lvOrder.Items.Remove(item);
            lvOrder.Items.Insert(index, item);
            item.Selected = true;
            item.EnsureVisible();
        }

        private void btUp_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void btDown_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        /// <summary>
        /// The section is cleared and refilled, so its keys are written in the order of the rows.
        /// </summary>
        private void BtOK_Click(object sender, EventArgs e)
        {
            IniFileHandler ini = deviceConnector.DeviceControlMatrixIni;
            ini["KnownClasses"].Clear();
            foreach (ListViewItem item in lvOrder.Items)
            {
                ini["KnownClasses"].SetString(((DeviceControlMatrixOrderEntry)item.Tag).ClassName, "1");
            }
            ini.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
