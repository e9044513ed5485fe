namespace TalvoTro.UserControls
{
    partial class IFB1MultibootEntry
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btRemove = new System.Windows.Forms.Button();
            this.cbImageSelection = new System.Windows.Forms.ComboBox();
            this.label = new System.Windows.Forms.Label();
            this.cypressFirmwareImage = new TalvoTro.UserControls.CypressFirmwareImage();
            this.fpgaFirmwareImage = new TalvoTro.UserControls.FPGAFirmwareImage();
            this.SuspendLayout();
            // 
            // btRemove
            // 
            this.btRemove.Location = new System.Drawing.Point(1222, 0);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(75, 23);
            this.btRemove.TabIndex = 2;
            this.btRemove.Text = "Remove";
            this.btRemove.UseVisualStyleBackColor = true;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // cbImageSelection
            // 
            this.cbImageSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImageSelection.FormattingEnabled = true;
            this.cbImageSelection.Location = new System.Drawing.Point(23, 2);
            this.cbImageSelection.Name = "cbImageSelection";
            this.cbImageSelection.Size = new System.Drawing.Size(171, 21);
            this.cbImageSelection.TabIndex = 8;
            this.cbImageSelection.SelectedIndexChanged += new System.EventHandler(this.cbImageSelection_SelectedIndexChanged);
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(3, 5);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(13, 13);
            this.label.TabIndex = 9;
            this.label.Text = "0";
            // 
            // cypressFirmwareImage
            // 
            this.cypressFirmwareImage.Location = new System.Drawing.Point(809, 0);
            this.cypressFirmwareImage.Name = "cypressFirmwareImage";
            this.cypressFirmwareImage.Size = new System.Drawing.Size(396, 26);
            this.cypressFirmwareImage.TabIndex = 1;
            // 
            // fpgaFirmwareImage
            // 
            this.fpgaFirmwareImage.Location = new System.Drawing.Point(200, 0);
            this.fpgaFirmwareImage.Name = "fpgaFirmwareImage";
            this.fpgaFirmwareImage.Size = new System.Drawing.Size(594, 26);
            this.fpgaFirmwareImage.TabIndex = 0;
            // 
            // IFB1MultibootEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label);
            this.Controls.Add(this.cbImageSelection);
            this.Controls.Add(this.btRemove);
            this.Controls.Add(this.cypressFirmwareImage);
            this.Controls.Add(this.fpgaFirmwareImage);
            this.Name = "IFB1MultibootEntry";
            this.Size = new System.Drawing.Size(1306, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btRemove;
        private System.Windows.Forms.ComboBox cbImageSelection;
        public FPGAFirmwareImage fpgaFirmwareImage;
        public CypressFirmwareImage cypressFirmwareImage;
        private System.Windows.Forms.Label label;
    }
}
