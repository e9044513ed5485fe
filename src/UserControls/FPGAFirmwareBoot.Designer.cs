namespace TalvoTro.UserControls
{
    partial class FPGAFirmwareBoot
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
            this.cbOk = new System.Windows.Forms.CheckBox();
            this.btWrite = new System.Windows.Forms.Button();
            this.cbBulk = new System.Windows.Forms.CheckBox();
            this.tbOffset = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cbOk
            // 
            this.cbOk.AutoSize = true;
            this.cbOk.Enabled = false;
            this.cbOk.Location = new System.Drawing.Point(7, 5);
            this.cbOk.Name = "cbOk";
            this.cbOk.Size = new System.Drawing.Size(15, 14);
            this.cbOk.TabIndex = 0;
            this.cbOk.UseVisualStyleBackColor = true;
            // 
            // btWrite
            // 
            this.btWrite.Location = new System.Drawing.Point(32, 1);
            this.btWrite.Name = "btWrite";
            this.btWrite.Size = new System.Drawing.Size(23, 23);
            this.btWrite.TabIndex = 1;
            this.btWrite.Text = "B";
            this.btWrite.UseVisualStyleBackColor = true;
            this.btWrite.Click += new System.EventHandler(this.btWrite_Click);
            // 
            // cbBulk
            // 
            this.cbBulk.AutoSize = true;
            this.cbBulk.Location = new System.Drawing.Point(68, 5);
            this.cbBulk.Name = "cbBulk";
            this.cbBulk.Size = new System.Drawing.Size(15, 14);
            this.cbBulk.TabIndex = 2;
            this.cbBulk.UseVisualStyleBackColor = true;
            // 
            // tbOffset
            // 
            this.tbOffset.Location = new System.Drawing.Point(91, 2);
            this.tbOffset.Name = "tbOffset";
            this.tbOffset.ReadOnly = true;
            this.tbOffset.Size = new System.Drawing.Size(36, 20);
            this.tbOffset.TabIndex = 5;
            this.tbOffset.Text = "AAAA";
            // 
            // FPGAFirmwareBoot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbOffset);
            this.Controls.Add(this.cbBulk);
            this.Controls.Add(this.btWrite);
            this.Controls.Add(this.cbOk);
            this.Name = "FPGAFirmwareBoot";
            this.Size = new System.Drawing.Size(130, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbOk;
        private System.Windows.Forms.Button btWrite;
        private System.Windows.Forms.CheckBox cbBulk;
        private System.Windows.Forms.TextBox tbOffset;
    }
}
