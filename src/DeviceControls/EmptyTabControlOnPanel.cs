/*
 * Hosts a TabControl that arranges device controls into nested tabs. AddControl walks a path of
 * tab titles, creating a child panel of this same type for each missing level, and puts the
 * control on a page titled with its device name at the end. Each tab page added gets a matching
 * entry in the controls list at the same index, and the selection handler relies on that to map
 * the chosen tab to its control. Selected and Deselected, driven by the DeviceControlBase events
 * wired in the constructor, select the current tab's control or deselect the last one.
 */
using TalvoTro.DataStructures;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TalvoTro.DeviceControls
{
    public class EmptyTabControlOnPanel : UserControl, IDeviceControlBase
    {
        /// <summary>
        /// Kept parallel to tabControl.TabPages: entry i is the leaf control or child panel shown
        /// on tab i.
        /// </summary>
        private readonly List<IDeviceControlBase> controls = new List<IDeviceControlBase>();
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Child panels keyed by tab title, so later paths that share a first element reuse the
        /// same tab.
        /// </summary>
        private Dictionary<string, EmptyTabControlOnPanel> subPages = new Dictionary<string, EmptyTabControlOnPanel>();
        public TabControl tabControl;
        /// <summary>
        /// Index into controls of the control that last got Selected, or -1 when none is.
        /// </summary>
        private int LastSelectedIndex = -1;

        public EmptyTabControlOnPanel()
        {
            InitializeComponent();
        }

        public EmptyTabControlOnPanel(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "xxx");
            DeviceControl.SelectedEvent += SelectedEvent;
            DeviceControl.DeselectedEvent += DeselectedEvent;
        }

        public DeviceControlBase DeviceControl { get; }

        private void SelectedEvent() { Selected(); }

        private void DeselectedEvent() { Deselected(); }

        /// <summary>
        /// Sizes the new panel to fill parent and anchors every edge so it resizes along with it.
        /// </summary>
        public static EmptyTabControlOnPanel CreateEmptyTabControlOnPanel(Control parent, DeviceControlBaseCollection deviceControlBaseCollection)
        {
            EmptyTabControlOnPanel newPage = new EmptyTabControlOnPanel(deviceControlBaseCollection)
            {
                Location = new Point(0, 0),
                Size = new Size(parent.Width, parent.Height),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right,
            };
            parent.Controls.Add(newPage);
            return newPage;
        }

        public void ClearControls()
        {
            // Setting -1 raises SelectedIndexChanged, which deselects the current control before
            // anything is disposed.
            tabControl.SelectedIndex = -1;
            foreach (IDeviceControlBase control in controls)
            {
                // Only exact instances of this type are cleared recursively, so nested tabs are
                // emptied before this level.
                if (control.GetType() == typeof(EmptyTabControlOnPanel))
                {
                    ((EmptyTabControlOnPanel)control).ClearControls();
                }
            }
            subPages.Clear();
            tabControl.TabPages.Clear();
            foreach (IDeviceControlBase control in controls)
            {
                ((Control)control).Dispose();
            }
            controls.Clear();
        }

        public TabPage AddControl(IDeviceControlBase controlBase, string[] hierarchy)
        {
            // A null or empty path puts the control on a new page here. For example, path
            // {"A","B"} creates or reuses tab A, recurses with {"B"} into its panel, which does
            // the same for tab B, then recurses with {} and adds the page there; that innermost
            // page is returned.
            if ((hierarchy == null) || (hierarchy.Length == 0))
            {
                DeviceControlBase deviceControl = controlBase.DeviceControl;
                Control control = (Control)controlBase;
                EmptyTabPage newPage = AddTabPage(deviceControl.Name);
                // Added right after its page so controls stays aligned with the tab indices.
                controls.Add(controlBase);
                newPage.AddDeviceControl(control);
                return newPage;
            }
            else
            {
                EmptyTabControlOnPanel SubPage;
                if (subPages.TryGetValue(hierarchy[0], out SubPage))
                {
                    SubPage = subPages[hierarchy[0]];
                }
                else
                {
                    EmptyTabPage page = AddTabPage(hierarchy[0]);
                    // The child panel gets a new collection built from this panel's connectors and
                    // main form.
                    DeviceControlBaseCollection dcbc = new DeviceControlBaseCollection(DeviceControl.ConfigurationConnector, DeviceControl.DeviceConnector, DeviceControl.MainForm);
                    SubPage = CreateEmptyTabControlOnPanel(page, dcbc);
                    subPages.Add(hierarchy[0], SubPage);
                    controls.Add(SubPage);
                }
                // Drops the first element, e.g. {"A","B"} becomes {"B"}.
                string[] shorterHierarchy = new string[hierarchy.Length - 1];
                for (int hierarchyI = 1; hierarchyI < hierarchy.Length; hierarchyI++)
                {
                    shorterHierarchy[hierarchyI - 1] = hierarchy[hierarchyI];
                }
                return SubPage.AddControl(controlBase, shorterHierarchy);
            }

            EmptyTabPage AddTabPage(string title)
            {
                EmptyTabPage newPage = new EmptyTabPage(title);
                // Mono selects the first page added and raises SelectedIndexChanged before the
                // control is in the list; Selected() selects it once all pages are there.
                tabControl.SelectedIndexChanged -= tabControl_SelectedIndexChanged;
                tabControl.TabPages.Add(newPage);
                tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
                return newPage;
            }
        }

        public void Selected()
        {
            // Replays the handler for the current tab, so its control is selected when this panel
            // becomes selected.
            if (tabControl.TabPages.Count > 0)
                tabControl_SelectedIndexChanged(tabControl, null);
        }

        public void Deselected()
        {
            DeselectLastSelected();
        }

        private void DeselectLastSelected()
        {
            if (LastSelectedIndex >= 0)
            {
                controls[LastSelectedIndex].DeviceControl.Deselected();
                LastSelectedIndex = -1;
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            DeselectLastSelected();
            if (tabControl.SelectedIndex >= 0)
            {
                controls[tabControl.SelectedIndex].DeviceControl.Selected();
                LastSelectedIndex = tabControl.SelectedIndex;
            }
            // Only tabs after the first report that the device was used; index 0 does not.
            if (tabControl.SelectedIndex >= 1)
                DeviceControl.FireTellDeviceWasUsed();
        }

        #region components view
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tabControl = new TabControl();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.Location = new System.Drawing.Point(0, 0);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(513, 441);
            tabControl.TabIndex = 0;
            tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
            // 
            // EmptyTabControlOnPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(tabControl);
            this.Name = "EmptyTabControlOnPanel";
            this.Size = new System.Drawing.Size(513, 441);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
