namespace TalvoTro.UserControls
{
    partial class FirmwareVersionAndUpdateGroup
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
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.firmwareVersionAndUpdateLine1 = new TalvoTro.UserControls.FirmwareVersionAndUpdateLine();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox.Controls.Add(this.firmwareVersionAndUpdateLine1);
            this.groupBox.Location = new System.Drawing.Point(3, 3);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(512, 62);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Firmware";
            // 
            // firmwareVersionAndUpdateLine1
            // 
            this.firmwareVersionAndUpdateLine1.Location = new System.Drawing.Point(6, 19);
            this.firmwareVersionAndUpdateLine1.Name = "firmwareVersionAndUpdateLine1";
            this.firmwareVersionAndUpdateLine1.Size = new System.Drawing.Size(500, 26);
            this.firmwareVersionAndUpdateLine1.TabIndex = 0;
            // 
            // FirmwareVersionAndUpdateGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "FirmwareVersionAndUpdateGroup";
            this.Size = new System.Drawing.Size(518, 68);
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox;
        private FirmwareVersionAndUpdateLine firmwareVersionAndUpdateLine1;
    }
}
