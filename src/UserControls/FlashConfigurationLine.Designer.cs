namespace TalvoTro.UserControls
{
    partial class FlashConfigurationLine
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
            this.lbDestination = new System.Windows.Forms.Label();
            this.tbIdentification = new System.Windows.Forms.TextBox();
            this.tbSize = new System.Windows.Forms.TextBox();
            this.tbStatus = new System.Windows.Forms.TextBox();
            this.cbWriteProtectStatusReg = new System.Windows.Forms.CheckBox();
            this.cbBottomProtect = new System.Windows.Forms.CheckBox();
            this.tbSuggestedProtectionFraction = new System.Windows.Forms.TextBox();
            this.cbProtectionFraction = new System.Windows.Forms.ComboBox();
            this.btErase = new System.Windows.Forms.Button();
            this.cbOverlayDisable = new System.Windows.Forms.CheckBox();
            this.lbOverlayWarningAndHinText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbDestination
            // 
            this.lbDestination.AutoSize = true;
            this.lbDestination.Location = new System.Drawing.Point(3, 6);
            this.lbDestination.Name = "lbDestination";
            this.lbDestination.Size = new System.Drawing.Size(35, 13);
            this.lbDestination.TabIndex = 0;
            this.lbDestination.Text = "label1";
            // 
            // tbIdentification
            // 
            this.tbIdentification.Location = new System.Drawing.Point(172, 3);
            this.tbIdentification.Name = "tbIdentification";
            this.tbIdentification.ReadOnly = true;
            this.tbIdentification.Size = new System.Drawing.Size(79, 20);
            this.tbIdentification.TabIndex = 1;
            // 
            // tbSize
            // 
            this.tbSize.Location = new System.Drawing.Point(257, 3);
            this.tbSize.Name = "tbSize";
            this.tbSize.ReadOnly = true;
            this.tbSize.Size = new System.Drawing.Size(61, 20);
            this.tbSize.TabIndex = 2;
            // 
            // tbStatus
            // 
            this.tbStatus.Location = new System.Drawing.Point(324, 3);
            this.tbStatus.Name = "tbStatus";
            this.tbStatus.ReadOnly = true;
            this.tbStatus.Size = new System.Drawing.Size(31, 20);
            this.tbStatus.TabIndex = 3;
            // 
            // cbWriteProtectStatusReg
            // 
            this.cbWriteProtectStatusReg.AutoSize = true;
            this.cbWriteProtectStatusReg.Location = new System.Drawing.Point(385, 6);
            this.cbWriteProtectStatusReg.Name = "cbWriteProtectStatusReg";
            this.cbWriteProtectStatusReg.Size = new System.Drawing.Size(15, 14);
            this.cbWriteProtectStatusReg.TabIndex = 4;
            this.cbWriteProtectStatusReg.UseVisualStyleBackColor = true;
            this.cbWriteProtectStatusReg.CheckedChanged += new System.EventHandler(this.cbWriteProtectStatusReg_CheckedChanged);
            // 
            // cbBottomProtect
            // 
            this.cbBottomProtect.AutoSize = true;
            this.cbBottomProtect.Location = new System.Drawing.Point(447, 6);
            this.cbBottomProtect.Name = "cbBottomProtect";
            this.cbBottomProtect.Size = new System.Drawing.Size(15, 14);
            this.cbBottomProtect.TabIndex = 5;
            this.cbBottomProtect.UseVisualStyleBackColor = true;
            this.cbBottomProtect.CheckedChanged += new System.EventHandler(this.cbBottomProtect_CheckedChanged);
            // 
            // tbSuggestedProtectionFraction
            // 
            this.tbSuggestedProtectionFraction.Location = new System.Drawing.Point(490, 3);
            this.tbSuggestedProtectionFraction.Name = "tbSuggestedProtectionFraction";
            this.tbSuggestedProtectionFraction.ReadOnly = true;
            this.tbSuggestedProtectionFraction.Size = new System.Drawing.Size(48, 20);
            this.tbSuggestedProtectionFraction.TabIndex = 6;
            // 
            // cbProtectionFraction
            // 
            this.cbProtectionFraction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProtectionFraction.FormattingEnabled = true;
            this.cbProtectionFraction.Location = new System.Drawing.Point(544, 3);
            this.cbProtectionFraction.Name = "cbProtectionFraction";
            this.cbProtectionFraction.Size = new System.Drawing.Size(80, 21);
            this.cbProtectionFraction.TabIndex = 7;
            this.cbProtectionFraction.SelectedIndexChanged += new System.EventHandler(this.cbProtectionFraction_SelectedIndexChanged);
            // 
            // btErase
            // 
            this.btErase.Location = new System.Drawing.Point(640, 1);
            this.btErase.Name = "btErase";
            this.btErase.Size = new System.Drawing.Size(23, 23);
            this.btErase.TabIndex = 8;
            this.btErase.Text = "E";
            this.btErase.UseVisualStyleBackColor = true;
            this.btErase.Click += new System.EventHandler(this.btErase_Click);
            // 
            // cbOverlayDisable
            // 
            this.cbOverlayDisable.AutoSize = true;
            this.cbOverlayDisable.Location = new System.Drawing.Point(690, 6);
            this.cbOverlayDisable.Name = "cbOverlayDisable";
            this.cbOverlayDisable.Size = new System.Drawing.Size(15, 14);
            this.cbOverlayDisable.TabIndex = 9;
            this.cbOverlayDisable.UseVisualStyleBackColor = true;
            this.cbOverlayDisable.CheckedChanged += new System.EventHandler(this.cbOverlayDisable_CheckedChanged);
            // 
            // lbOverlayWarningAndHinText
            // 
            this.lbOverlayWarningAndHinText.AutoSize = true;
            this.lbOverlayWarningAndHinText.Location = new System.Drawing.Point(729, 6);
            this.lbOverlayWarningAndHinText.Name = "lbOverlayWarningAndHinText";
            this.lbOverlayWarningAndHinText.Size = new System.Drawing.Size(267, 13);
            this.lbOverlayWarningAndHinText.TabIndex = 10;
            this.lbOverlayWarningAndHinText.Text = "Please Disable Overlay before writing firmware to flash!!";
            // 
            // FlashConfigurationLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbOverlayWarningAndHinText);
            this.Controls.Add(this.cbOverlayDisable);
            this.Controls.Add(this.btErase);
            this.Controls.Add(this.cbProtectionFraction);
            this.Controls.Add(this.tbSuggestedProtectionFraction);
            this.Controls.Add(this.cbBottomProtect);
            this.Controls.Add(this.cbWriteProtectStatusReg);
            this.Controls.Add(this.tbStatus);
            this.Controls.Add(this.tbSize);
            this.Controls.Add(this.tbIdentification);
            this.Controls.Add(this.lbDestination);
            this.Name = "FlashConfigurationLine";
            this.Size = new System.Drawing.Size(1056, 26);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbDestination;
        private System.Windows.Forms.TextBox tbIdentification;
        private System.Windows.Forms.TextBox tbSize;
        private System.Windows.Forms.TextBox tbStatus;
        private System.Windows.Forms.CheckBox cbWriteProtectStatusReg;
        private System.Windows.Forms.CheckBox cbBottomProtect;
        private System.Windows.Forms.TextBox tbSuggestedProtectionFraction;
        private System.Windows.Forms.ComboBox cbProtectionFraction;
        private System.Windows.Forms.Button btErase;
        private System.Windows.Forms.CheckBox cbOverlayDisable;
        private System.Windows.Forms.Label lbOverlayWarningAndHinText;
    }
}
