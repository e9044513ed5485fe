namespace TalvoTro.DeviceControls
{
    partial class IFB2_Multiboot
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
            this.btRefresh = new System.Windows.Forms.Button();
            this.statusAndProgress = new TalvoTro.UserControls.StatusAndProgress();
            this.SuspendLayout();
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new System.Drawing.Point(10, 60);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(75, 23);
            this.btRefresh.TabIndex = 0;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // statusAndProgress
            // 
            this.statusAndProgress.Location = new System.Drawing.Point(3, 3);
            this.statusAndProgress.Name = "statusAndProgress";
            this.statusAndProgress.Size = new System.Drawing.Size(515, 51);
            this.statusAndProgress.TabIndex = 1;
            // 
            // IFB2_Multiboot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusAndProgress);
            this.Controls.Add(this.btRefresh);
            this.Name = "IFB2_Multiboot";
            this.Size = new System.Drawing.Size(760, 400);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btRefresh;
        private TalvoTro.UserControls.StatusAndProgress statusAndProgress;
    }
}
