namespace TalvoTro.UserControls
{
    partial class FPGAFirmware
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
            this.lbTarget = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fpgaFirmwareMultiBoot = new FPGAFirmwareBoot();
            this.fpgaFirmwareBoot = new FPGAFirmwareBoot();
            this.fpgaFirmwareImageGolden = new FPGAFirmwareImage();
            this.fpgaFirmwareImageNormal = new FPGAFirmwareImage();
            this.panelGolden = new System.Windows.Forms.Panel();
            this.panelNormal = new System.Windows.Forms.Panel();
            this.panelGolden.SuspendLayout();
            this.panelNormal.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.Location = new System.Drawing.Point(3, 6);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(35, 13);
            this.lbTarget.TabIndex = 3;
            this.lbTarget.Text = "label1";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Normal";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(0, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Golden";
            // 
            // fpgaFirmwareMultiBoot
            // 
            this.fpgaFirmwareMultiBoot.Location = new System.Drawing.Point(940, 0);
            this.fpgaFirmwareMultiBoot.Name = "fpgaFirmwareMultiBoot";
            this.fpgaFirmwareMultiBoot.Size = new System.Drawing.Size(130, 26);
            this.fpgaFirmwareMultiBoot.TabIndex = 4;
            // 
            // fpgaFirmwareBoot
            // 
            this.fpgaFirmwareBoot.Location = new System.Drawing.Point(800, 0);
            this.fpgaFirmwareBoot.Name = "fpgaFirmwareBoot";
            this.fpgaFirmwareBoot.Size = new System.Drawing.Size(130, 26);
            this.fpgaFirmwareBoot.TabIndex = 2;
            // 
            // fpgaFirmwareImageGolden
            // 
            this.fpgaFirmwareImageGolden.Location = new System.Drawing.Point(40, 0);
            this.fpgaFirmwareImageGolden.Name = "fpgaFirmwareImageGolden";
            this.fpgaFirmwareImageGolden.Size = new System.Drawing.Size(594, 26);
            this.fpgaFirmwareImageGolden.TabIndex = 1;
            // 
            // fpgaFirmwareImageNormal
            // 
            this.fpgaFirmwareImageNormal.Location = new System.Drawing.Point(40, 0);
            this.fpgaFirmwareImageNormal.Name = "fpgaFirmwareImageNormal";
            this.fpgaFirmwareImageNormal.Size = new System.Drawing.Size(594, 26);
            this.fpgaFirmwareImageNormal.TabIndex = 0;
            // 
            // panelGolden
            // 
            this.panelGolden.Controls.Add(this.label6);
            this.panelGolden.Controls.Add(this.fpgaFirmwareImageGolden);
            this.panelGolden.Location = new System.Drawing.Point(160, 0);
            this.panelGolden.Name = "panelGolden";
            this.panelGolden.Size = new System.Drawing.Size(634, 26);
            this.panelGolden.TabIndex = 9;
            // 
            // panelNormal
            // 
            this.panelNormal.Controls.Add(this.label5);
            this.panelNormal.Controls.Add(this.fpgaFirmwareImageNormal);
            this.panelNormal.Location = new System.Drawing.Point(160, 26);
            this.panelNormal.Name = "panelNormal";
            this.panelNormal.Size = new System.Drawing.Size(634, 26);
            this.panelNormal.TabIndex = 10;
            // 
            // FPGAFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelNormal);
            this.Controls.Add(this.panelGolden);
            this.Controls.Add(this.fpgaFirmwareMultiBoot);
            this.Controls.Add(this.lbTarget);
            this.Controls.Add(this.fpgaFirmwareBoot);
            this.Name = "FPGAFirmware";
            this.Size = new System.Drawing.Size(1080, 52);
            this.panelGolden.ResumeLayout(false);
            this.panelGolden.PerformLayout();
            this.panelNormal.ResumeLayout(false);
            this.panelNormal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbTarget;
        public FPGAFirmwareImage fpgaFirmwareImageNormal;
        public FPGAFirmwareImage fpgaFirmwareImageGolden;
        public FPGAFirmwareBoot fpgaFirmwareBoot;
        public FPGAFirmwareBoot fpgaFirmwareMultiBoot;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelGolden;
        private System.Windows.Forms.Panel panelNormal;
    }
}
