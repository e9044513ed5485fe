namespace TalvoTro.UserControls
{
    partial class IFB2FPGAMultiBootEntry
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.tbMultiBootImage = new System.Windows.Forms.TextBox();
            this.fpgaFirmwareImage = new FPGAFirmwareImage();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(3, 6);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(13, 13);
            this.label.TabIndex = 10;
            this.label.Text = "0";
            // 
            // tbMultiBootImage
            // 
            this.tbMultiBootImage.Location = new System.Drawing.Point(22, 3);
            this.tbMultiBootImage.Name = "tbMultiBootImage";
            this.tbMultiBootImage.ReadOnly = true;
            this.tbMultiBootImage.Size = new System.Drawing.Size(121, 20);
            this.tbMultiBootImage.TabIndex = 11;
            // 
            // fpgaFirmwareImage
            // 
            this.fpgaFirmwareImage.Location = new System.Drawing.Point(149, 0);
            this.fpgaFirmwareImage.Name = "fpgaFirmwareImage";
            this.fpgaFirmwareImage.Size = new System.Drawing.Size(594, 26);
            this.fpgaFirmwareImage.TabIndex = 0;
            // 
            // IFB2FPGAMultiBootEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbMultiBootImage);
            this.Controls.Add(this.label);
            this.Controls.Add(this.fpgaFirmwareImage);
            this.Name = "IFB2FPGAMultiBootEntry";
            this.Size = new System.Drawing.Size(749, 26);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public FPGAFirmwareImage fpgaFirmwareImage;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.TextBox tbMultiBootImage;
    }
}
