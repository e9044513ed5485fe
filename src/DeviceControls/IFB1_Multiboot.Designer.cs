namespace TalvoTro.DeviceControls
{
    partial class IFB1_Multiboot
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
            this.statusAndProgress = new TalvoTro.UserControls.StatusAndProgress();
            this.btRefresh = new System.Windows.Forms.Button();
            this.btBulk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // statusAndProgress
            // 
            this.statusAndProgress.Location = new System.Drawing.Point(3, 6);
            this.statusAndProgress.Name = "statusAndProgress";
            this.statusAndProgress.Size = new System.Drawing.Size(515, 51);
            this.statusAndProgress.TabIndex = 0;
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new System.Drawing.Point(3, 63);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(75, 23);
            this.btRefresh.TabIndex = 1;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // btBulk
            // 
            this.btBulk.Location = new System.Drawing.Point(84, 63);
            this.btBulk.Name = "btBulk";
            this.btBulk.Size = new System.Drawing.Size(75, 23);
            this.btBulk.TabIndex = 2;
            this.btBulk.Text = "Bulk";
            this.btBulk.UseVisualStyleBackColor = true;
            this.btBulk.Click += new System.EventHandler(this.btBulk_Click);
            // 
            // IFB1_Multiboot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btBulk);
            this.Controls.Add(this.btRefresh);
            this.Controls.Add(this.statusAndProgress);
            this.Name = "IFB1_Multiboot";
            this.Size = new System.Drawing.Size(1306, 92);
            this.ResumeLayout(false);
        }

        private TalvoTro.UserControls.StatusAndProgress statusAndProgress;
        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.Button btBulk;
    }
}
