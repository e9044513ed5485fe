namespace TalvoTro.UserControls
{
    partial class FPGAFirmwareImage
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
            this.tbInFlash = new System.Windows.Forms.TextBox();
            this.tbOnDisk = new System.Windows.Forms.TextBox();
            this.btWrite = new System.Windows.Forms.Button();
            this.cbBulk = new System.Windows.Forms.CheckBox();
            this.tbOffset = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbInFlash
            // 
            this.tbInFlash.Location = new System.Drawing.Point(3, 3);
            this.tbInFlash.Name = "tbInFlash";
            this.tbInFlash.ReadOnly = true;
            this.tbInFlash.Size = new System.Drawing.Size(240, 20);
            this.tbInFlash.TabIndex = 0;
            this.tbInFlash.Text = "0.00 2019/12/31 12:00:00 XXXXXXXXXXXX";
            // 
            // tbOnDisk
            // 
            this.tbOnDisk.Location = new System.Drawing.Point(249, 3);
            this.tbOnDisk.Name = "tbOnDisk";
            this.tbOnDisk.ReadOnly = true;
            this.tbOnDisk.Size = new System.Drawing.Size(240, 20);
            this.tbOnDisk.TabIndex = 1;
            // 
            // btWrite
            // 
            this.btWrite.Location = new System.Drawing.Point(495, 1);
            this.btWrite.Name = "btWrite";
            this.btWrite.Size = new System.Drawing.Size(23, 23);
            this.btWrite.TabIndex = 2;
            this.btWrite.Text = "N";
            this.btWrite.UseVisualStyleBackColor = true;
            this.btWrite.Click += new System.EventHandler(this.btWrite_Click);
            // 
            // cbBulk
            // 
            this.cbBulk.AutoSize = true;
            this.cbBulk.Location = new System.Drawing.Point(529, 5);
            this.cbBulk.Name = "cbBulk";
            this.cbBulk.Size = new System.Drawing.Size(15, 14);
            this.cbBulk.TabIndex = 3;
            this.cbBulk.UseVisualStyleBackColor = true;
            // 
            // tbOffset
            // 
            this.tbOffset.Location = new System.Drawing.Point(555, 3);
            this.tbOffset.Name = "tbOffset";
            this.tbOffset.ReadOnly = true;
            this.tbOffset.Size = new System.Drawing.Size(36, 20);
            this.tbOffset.TabIndex = 4;
            this.tbOffset.Text = "AAAA";
            // 
            // FPGAFirmwareImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbInFlash);
            this.Controls.Add(this.tbOffset);
            this.Controls.Add(this.cbBulk);
            this.Controls.Add(this.btWrite);
            this.Controls.Add(this.tbOnDisk);
            this.Name = "FPGAFirmwareImage";
            this.Size = new System.Drawing.Size(594, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbInFlash;
        private System.Windows.Forms.TextBox tbOnDisk;
        private System.Windows.Forms.Button btWrite;
        private System.Windows.Forms.CheckBox cbBulk;
        private System.Windows.Forms.TextBox tbOffset;
    }
}
