namespace TalvoTro.DeviceControls
{
    partial class FirmwareVersionAndUpdate
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusAndProgress = new TalvoTro.UserControls.StatusAndProgress();
            this.firmwareVersionAndUpdateGroup1 = new TalvoTro.UserControls.FirmwareVersionAndUpdateGroup();
            this.btRefresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // statusAndProgress
            // 
            this.statusAndProgress.Location = new System.Drawing.Point(3, 74);
            this.statusAndProgress.Name = "statusAndProgress";
            this.statusAndProgress.Size = new System.Drawing.Size(515, 51);
            this.statusAndProgress.TabIndex = 1;
            // 
            // firmwareVersionAndUpdateGroup1
            // 
            this.firmwareVersionAndUpdateGroup1.Location = new System.Drawing.Point(0, 0);
            this.firmwareVersionAndUpdateGroup1.Name = "firmwareVersionAndUpdateGroup1";
            this.firmwareVersionAndUpdateGroup1.Size = new System.Drawing.Size(518, 68);
            this.firmwareVersionAndUpdateGroup1.TabIndex = 0;
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new System.Drawing.Point(3, 131);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(75, 23);
            this.btRefresh.TabIndex = 12;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // FirmwareVersionAndUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btRefresh);
            this.Controls.Add(this.statusAndProgress);
            this.Controls.Add(this.firmwareVersionAndUpdateGroup1);
            this.Name = "FirmwareVersionAndUpdate";
            this.Size = new System.Drawing.Size(523, 159);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private TalvoTro.UserControls.FirmwareVersionAndUpdateGroup firmwareVersionAndUpdateGroup1;
        private TalvoTro.UserControls.StatusAndProgress statusAndProgress;
        private System.Windows.Forms.Button btRefresh;

    }
}
