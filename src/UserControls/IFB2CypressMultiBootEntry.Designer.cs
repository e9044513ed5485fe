namespace TalvoTro.UserControls
{
    partial class IFB2CypressMultiBootEntry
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
            this.tbMultibootImage = new System.Windows.Forms.TextBox();
            this.rbSelected = new System.Windows.Forms.RadioButton();
            this.tbFPGAMultibootImage = new System.Windows.Forms.TextBox();
            this.cypressFirmwareImage = new CypressFirmwareImage();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(3, 6);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(13, 13);
            this.label.TabIndex = 12;
            this.label.Text = "0";
            // 
            // tbMultibootImage
            // 
            this.tbMultibootImage.Location = new System.Drawing.Point(22, 3);
            this.tbMultibootImage.Name = "tbMultibootImage";
            this.tbMultibootImage.ReadOnly = true;
            this.tbMultibootImage.Size = new System.Drawing.Size(121, 20);
            this.tbMultibootImage.TabIndex = 13;
            // 
            // rbSelected
            // 
            this.rbSelected.AutoSize = true;
            this.rbSelected.Location = new System.Drawing.Point(559, 5);
            this.rbSelected.Name = "rbSelected";
            this.rbSelected.Size = new System.Drawing.Size(14, 13);
            this.rbSelected.TabIndex = 14;
            this.rbSelected.TabStop = true;
            this.rbSelected.UseVisualStyleBackColor = true;
            this.rbSelected.CheckedChanged += new System.EventHandler(this.rbSelected_CheckedChanged);
            // 
            // tbFPGAMultibootImage
            // 
            this.tbFPGAMultibootImage.Location = new System.Drawing.Point(593, 3);
            this.tbFPGAMultibootImage.Name = "tbFPGAMultibootImage";
            this.tbFPGAMultibootImage.ReadOnly = true;
            this.tbFPGAMultibootImage.Size = new System.Drawing.Size(121, 20);
            this.tbFPGAMultibootImage.TabIndex = 15;
            // 
            // cypressFirmwareImage
            // 
            this.cypressFirmwareImage.Location = new System.Drawing.Point(149, 0);
            this.cypressFirmwareImage.Name = "cypressFirmwareImage";
            this.cypressFirmwareImage.Size = new System.Drawing.Size(396, 26);
            this.cypressFirmwareImage.TabIndex = 0;
            // 
            // IFB2CypressMultiBootEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbFPGAMultibootImage);
            this.Controls.Add(this.rbSelected);
            this.Controls.Add(this.tbMultibootImage);
            this.Controls.Add(this.label);
            this.Controls.Add(this.cypressFirmwareImage);
            this.Name = "IFB2CypressMultiBootEntry";
            this.Size = new System.Drawing.Size(717, 26);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label;
        private System.Windows.Forms.TextBox tbMultibootImage;
        public CypressFirmwareImage cypressFirmwareImage;
        private System.Windows.Forms.RadioButton rbSelected;
        private System.Windows.Forms.TextBox tbFPGAMultibootImage;
    }
}
