namespace TalvoTro.UserControls
{
    partial class UssingChamberStatusLine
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbLvdsPos = new System.Windows.Forms.TextBox();
            this.tbLinkFound = new System.Windows.Forms.TextBox();
            this.tbLvdsPattern = new System.Windows.Forms.TextBox();
            this.tbLvdsInPos = new System.Windows.Forms.TextBox();
            this.btSetLvdsInPos = new System.Windows.Forms.Button();
            this.tbFrameCounter = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbLvdsPos
            // 
            this.tbLvdsPos.Location = new System.Drawing.Point(133, 3);
            this.tbLvdsPos.Name = "tbLvdsPos";
            this.tbLvdsPos.ReadOnly = true;
            this.tbLvdsPos.Size = new System.Drawing.Size(41, 20);
            this.tbLvdsPos.TabIndex = 20;
            // 
            // tbLinkFound
            // 
            this.tbLinkFound.Location = new System.Drawing.Point(109, 3);
            this.tbLinkFound.Name = "tbLinkFound";
            this.tbLinkFound.ReadOnly = true;
            this.tbLinkFound.Size = new System.Drawing.Size(18, 20);
            this.tbLinkFound.TabIndex = 19;
            // 
            // tbLvdsPattern
            // 
            this.tbLvdsPattern.Location = new System.Drawing.Point(3, 3);
            this.tbLvdsPattern.Name = "tbLvdsPattern";
            this.tbLvdsPattern.ReadOnly = true;
            this.tbLvdsPattern.Size = new System.Drawing.Size(100, 20);
            this.tbLvdsPattern.TabIndex = 18;
            // 
            // tbLvdsInPos
            // 
            this.tbLvdsInPos.Location = new System.Drawing.Point(180, 3);
            this.tbLvdsInPos.Name = "tbLvdsInPos";
            this.tbLvdsInPos.Size = new System.Drawing.Size(26, 20);
            this.tbLvdsInPos.TabIndex = 21;
            // 
            // btSetLvdsInPos
            // 
            this.btSetLvdsInPos.Location = new System.Drawing.Point(212, 1);
            this.btSetLvdsInPos.Name = "btSetLvdsInPos";
            this.btSetLvdsInPos.Size = new System.Drawing.Size(32, 23);
            this.btSetLvdsInPos.TabIndex = 22;
            this.btSetLvdsInPos.Text = "Set";
            this.btSetLvdsInPos.UseVisualStyleBackColor = true;
            // 
            // tbFrameCounter
            // 
            this.tbFrameCounter.Location = new System.Drawing.Point(289, 3);
            this.tbFrameCounter.Name = "tbFrameCounter";
            this.tbFrameCounter.ReadOnly = true;
            this.tbFrameCounter.Size = new System.Drawing.Size(100, 20);
            this.tbFrameCounter.TabIndex = 23;
            // 
            // UssingChamberStatusLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbFrameCounter);
            this.Controls.Add(this.btSetLvdsInPos);
            this.Controls.Add(this.tbLvdsInPos);
            this.Controls.Add(this.tbLvdsPos);
            this.Controls.Add(this.tbLinkFound);
            this.Controls.Add(this.tbLvdsPattern);
            this.Name = "UssingChamberStatusLine";
            this.Size = new System.Drawing.Size(410, 26);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbLvdsPos;
        private System.Windows.Forms.TextBox tbLinkFound;
        private System.Windows.Forms.TextBox tbLvdsPattern;
        private System.Windows.Forms.TextBox tbLvdsInPos;
        private System.Windows.Forms.Button btSetLvdsInPos;
        private System.Windows.Forms.TextBox tbFrameCounter;
    }
}
