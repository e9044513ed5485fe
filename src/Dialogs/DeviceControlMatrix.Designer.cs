namespace TalvoTro.Dialogs
{
    partial class DeviceControlMatrix
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.olvDeviceControlMatrix = new BrightIdeasSoftware.ObjectListView();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.olvDeviceControlMatrix)).BeginInit();
            this.SuspendLayout();
            // 
            // tbFilter
            // 
            this.tbFilter.Location = new System.Drawing.Point(50, 12);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(117, 20);
            this.tbFilter.TabIndex = 3;
            this.tbFilter.TextChanged += new System.EventHandler(this.tbFilter_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Filter:";
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(12, 36);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1101, 24);
            this.tabControl1.TabIndex = 5;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // olvDeviceControlMatrix
            // 
            this.olvDeviceControlMatrix.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvDeviceControlMatrix.CellEditUseWholeCell = false;
            this.olvDeviceControlMatrix.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvDeviceControlMatrix.HideSelection = false;
            this.olvDeviceControlMatrix.Location = new System.Drawing.Point(12, 62);
            this.olvDeviceControlMatrix.MultiSelect = false;
            this.olvDeviceControlMatrix.Name = "olvDeviceControlMatrix";
            this.olvDeviceControlMatrix.SelectColumnsOnRightClick = false;
            this.olvDeviceControlMatrix.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.None;
            this.olvDeviceControlMatrix.ShowFilterMenuOnRightClick = false;
            this.olvDeviceControlMatrix.Size = new System.Drawing.Size(1102, 463);
            this.olvDeviceControlMatrix.TabIndex = 1;
            this.olvDeviceControlMatrix.UseCellFormatEvents = true;
            this.olvDeviceControlMatrix.UseCompatibleStateImageBehavior = false;
            this.olvDeviceControlMatrix.UseFiltering = true;
            this.olvDeviceControlMatrix.View = System.Windows.Forms.View.Details;
            this.olvDeviceControlMatrix.CellClick += new System.EventHandler<BrightIdeasSoftware.CellClickEventArgs>(this.objectListViewDeviceControlMatrix_CellClick);
            this.olvDeviceControlMatrix.CellRightClick += new System.EventHandler<BrightIdeasSoftware.CellRightClickEventArgs>(this.objectListViewDeviceControlMatrix_CellRightClick);
            this.olvDeviceControlMatrix.CellToolTipShowing += new System.EventHandler<BrightIdeasSoftware.ToolTipShowingEventArgs>(this.objectListViewDeviceControlMatrix_CellToolTipShowing);
            this.olvDeviceControlMatrix.ColumnRightClick += new BrightIdeasSoftware.ColumnRightClickEventHandler(this.objectListViewDeviceControlMatrix_ColumnRightClick);
            this.olvDeviceControlMatrix.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.objectListViewDeviceControlMatrix_FormatCell);
            this.olvDeviceControlMatrix.SelectedIndexChanged += new System.EventHandler(this.objectListViewDeviceControlMatrix_SelectedIndexChanged);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(957, 533);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 7;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.BtOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(1038, 533);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // DeviceControlMatrix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1126, 566);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbFilter);
            this.Controls.Add(this.olvDeviceControlMatrix);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "DeviceControlMatrix";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DeviceControlMatrix";
            ((System.ComponentModel.ISupportInitialize)(this.olvDeviceControlMatrix)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BrightIdeasSoftware.ObjectListView olvDeviceControlMatrix;
        private System.Windows.Forms.TextBox tbFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}
