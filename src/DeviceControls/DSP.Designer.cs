namespace TalvoTro.DeviceControls
{
    partial class DSP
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
            this.cbDspReset = new System.Windows.Forms.CheckBox();
            this.cbDspPor = new System.Windows.Forms.CheckBox();
            this.cbDspResetStatus = new System.Windows.Forms.CheckBox();
            this.cbDspClkIn1 = new System.Windows.Forms.CheckBox();
            this.cbDspClkIn2 = new System.Windows.Forms.CheckBox();
            this.cbDspAeClk = new System.Windows.Forms.CheckBox();
            this.cbDspI2Ca = new System.Windows.Forms.CheckBox();
            this.cbDspI2Cb = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDspBootMode = new System.Windows.Forms.ComboBox();
            this.cbDspPower = new System.Windows.Forms.CheckBox();
            this.GbMailbox = new System.Windows.Forms.GroupBox();
            this.bReadMailbox = new System.Windows.Forms.Button();
            this.tBMailboxContent = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.MailboxStartReadAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LastUsedAddress = new System.Windows.Forms.TextBox();
            this.gBSelectedSegments = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tBChannelcount = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.bRefresh = new System.Windows.Forms.Button();
            this.GbMailbox.SuspendLayout();
            this.gBSelectedSegments.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbDspReset
            // 
            this.cbDspReset.AutoSize = true;
            this.cbDspReset.Location = new System.Drawing.Point(57, 74);
            this.cbDspReset.Name = "cbDspReset";
            this.cbDspReset.Size = new System.Drawing.Size(54, 17);
            this.cbDspReset.TabIndex = 0;
            this.cbDspReset.Text = "Reset";
            this.cbDspReset.UseVisualStyleBackColor = true;
            // 
            // cbDspPor
            // 
            this.cbDspPor.AutoSize = true;
            this.cbDspPor.Location = new System.Drawing.Point(57, 51);
            this.cbDspPor.Name = "cbDspPor";
            this.cbDspPor.Size = new System.Drawing.Size(49, 17);
            this.cbDspPor.TabIndex = 1;
            this.cbDspPor.Text = "POR";
            this.cbDspPor.UseVisualStyleBackColor = true;
            // 
            // cbDspResetStatus
            // 
            this.cbDspResetStatus.AutoSize = true;
            this.cbDspResetStatus.Enabled = false;
            this.cbDspResetStatus.Location = new System.Drawing.Point(141, 51);
            this.cbDspResetStatus.Name = "cbDspResetStatus";
            this.cbDspResetStatus.Size = new System.Drawing.Size(87, 17);
            this.cbDspResetStatus.TabIndex = 2;
            this.cbDspResetStatus.Text = "Reset Status";
            this.cbDspResetStatus.UseVisualStyleBackColor = true;
            // 
            // cbDspClkIn1
            // 
            this.cbDspClkIn1.AutoSize = true;
            this.cbDspClkIn1.Location = new System.Drawing.Point(57, 97);
            this.cbDspClkIn1.Name = "cbDspClkIn1";
            this.cbDspClkIn1.Size = new System.Drawing.Size(118, 17);
            this.cbDspClkIn1.TabIndex = 3;
            this.cbDspClkIn1.Text = "CLKIN1 (51.2 MHz)";
            this.cbDspClkIn1.UseVisualStyleBackColor = true;
            // 
            // cbDspClkIn2
            // 
            this.cbDspClkIn2.AutoSize = true;
            this.cbDspClkIn2.Location = new System.Drawing.Point(57, 120);
            this.cbDspClkIn2.Name = "cbDspClkIn2";
            this.cbDspClkIn2.Size = new System.Drawing.Size(118, 17);
            this.cbDspClkIn2.TabIndex = 4;
            this.cbDspClkIn2.Text = "CLKIN2 (25.6 MHz)";
            this.cbDspClkIn2.UseVisualStyleBackColor = true;
            // 
            // cbDspAeClk
            // 
            this.cbDspAeClk.AutoSize = true;
            this.cbDspAeClk.Location = new System.Drawing.Point(57, 143);
            this.cbDspAeClk.Name = "cbDspAeClk";
            this.cbDspAeClk.Size = new System.Drawing.Size(115, 17);
            this.cbDspAeClk.TabIndex = 5;
            this.cbDspAeClk.Text = "AECLK (38.4 MHz)";
            this.cbDspAeClk.UseVisualStyleBackColor = true;
            // 
            // cbDspI2Ca
            // 
            this.cbDspI2Ca.AutoSize = true;
            this.cbDspI2Ca.Location = new System.Drawing.Point(57, 166);
            this.cbDspI2Ca.Name = "cbDspI2Ca";
            this.cbDspI2Ca.Size = new System.Drawing.Size(48, 17);
            this.cbDspI2Ca.TabIndex = 6;
            this.cbDspI2Ca.Text = "I2Ca";
            this.cbDspI2Ca.UseVisualStyleBackColor = true;
            // 
            // cbDspI2Cb
            // 
            this.cbDspI2Cb.AutoSize = true;
            this.cbDspI2Cb.Location = new System.Drawing.Point(57, 189);
            this.cbDspI2Cb.Name = "cbDspI2Cb";
            this.cbDspI2Cb.Size = new System.Drawing.Size(48, 17);
            this.cbDspI2Cb.TabIndex = 7;
            this.cbDspI2Cb.Text = "I2Cb";
            this.cbDspI2Cb.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Bootmode:";
            // 
            // cbDspBootMode
            // 
            this.cbDspBootMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDspBootMode.FormattingEnabled = true;
            this.cbDspBootMode.Location = new System.Drawing.Point(118, 13);
            this.cbDspBootMode.Name = "cbDspBootMode";
            this.cbDspBootMode.Size = new System.Drawing.Size(121, 21);
            this.cbDspBootMode.TabIndex = 9;
            // 
            // cbDspPower
            // 
            this.cbDspPower.AutoSize = true;
            this.cbDspPower.Location = new System.Drawing.Point(278, 51);
            this.cbDspPower.Name = "cbDspPower";
            this.cbDspPower.Size = new System.Drawing.Size(81, 17);
            this.cbDspPower.TabIndex = 10;
            this.cbDspPower.Text = "DSP Power";
            this.cbDspPower.UseVisualStyleBackColor = true;
            // 
            // GbMailbox
            // 
            this.GbMailbox.Controls.Add(this.bReadMailbox);
            this.GbMailbox.Controls.Add(this.tBMailboxContent);
            this.GbMailbox.Controls.Add(this.label3);
            this.GbMailbox.Controls.Add(this.MailboxStartReadAddress);
            this.GbMailbox.Controls.Add(this.label2);
            this.GbMailbox.Controls.Add(this.LastUsedAddress);
            this.GbMailbox.Location = new System.Drawing.Point(367, 11);
            this.GbMailbox.Name = "GbMailbox";
            this.GbMailbox.Size = new System.Drawing.Size(290, 220);
            this.GbMailbox.TabIndex = 11;
            this.GbMailbox.TabStop = false;
            this.GbMailbox.Text = "Mailbox";
            // 
            // bReadMailbox
            // 
            this.bReadMailbox.Location = new System.Drawing.Point(209, 43);
            this.bReadMailbox.Name = "bReadMailbox";
            this.bReadMailbox.Size = new System.Drawing.Size(66, 23);
            this.bReadMailbox.TabIndex = 5;
            this.bReadMailbox.Text = "Read";
            this.bReadMailbox.UseVisualStyleBackColor = true;
            this.bReadMailbox.Click += new System.EventHandler(this.bReadMailbox_Click);
            // 
            // tBMailboxContent
            // 
            this.tBMailboxContent.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBMailboxContent.Location = new System.Drawing.Point(11, 86);
            this.tBMailboxContent.Multiline = true;
            this.tBMailboxContent.Name = "tBMailboxContent";
            this.tBMailboxContent.Size = new System.Drawing.Size(264, 124);
            this.tBMailboxContent.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Start address for read";
            // 
            // MailboxStartReadAddress
            // 
            this.MailboxStartReadAddress.Location = new System.Drawing.Point(141, 45);
            this.MailboxStartReadAddress.Name = "MailboxStartReadAddress";
            this.MailboxStartReadAddress.Size = new System.Drawing.Size(60, 20);
            this.MailboxStartReadAddress.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Last written register";
            // 
            // LastUsedAddress
            // 
            this.LastUsedAddress.Location = new System.Drawing.Point(141, 21);
            this.LastUsedAddress.Name = "LastUsedAddress";
            this.LastUsedAddress.Size = new System.Drawing.Size(60, 20);
            this.LastUsedAddress.TabIndex = 0;
            // 
            // gBSelectedSegments
            // 
            this.gBSelectedSegments.Controls.Add(this.bRefresh);
            this.gBSelectedSegments.Controls.Add(this.label6);
            this.gBSelectedSegments.Controls.Add(this.tBChannelcount);
            this.gBSelectedSegments.Controls.Add(this.label5);
            this.gBSelectedSegments.Controls.Add(this.label4);
            this.gBSelectedSegments.Location = new System.Drawing.Point(686, 15);
            this.gBSelectedSegments.Name = "gBSelectedSegments";
            this.gBSelectedSegments.Size = new System.Drawing.Size(362, 365);
            this.gBSelectedSegments.TabIndex = 12;
            this.gBSelectedSegments.TabStop = false;
            this.gBSelectedSegments.Text = "Selected Segments";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 155);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Group";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(172, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Segment";
            // 
            // tBChannelcount
            // 
            this.tBChannelcount.Location = new System.Drawing.Point(100, 335);
            this.tBChannelcount.Name = "tBChannelcount";
            this.tBChannelcount.Size = new System.Drawing.Size(25, 20);
            this.tBChannelcount.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 338);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Channelcount";
            // 
            // bRefresh
            // 
            this.bRefresh.Location = new System.Drawing.Point(142, 333);
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(79, 23);
            this.bRefresh.TabIndex = 6;
            this.bRefresh.Text = "Refresh";
            this.bRefresh.UseVisualStyleBackColor = true;
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // DSP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gBSelectedSegments);
            this.Controls.Add(this.GbMailbox);
            this.Controls.Add(this.cbDspPower);
            this.Controls.Add(this.cbDspBootMode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbDspI2Cb);
            this.Controls.Add(this.cbDspI2Ca);
            this.Controls.Add(this.cbDspAeClk);
            this.Controls.Add(this.cbDspClkIn2);
            this.Controls.Add(this.cbDspClkIn1);
            this.Controls.Add(this.cbDspResetStatus);
            this.Controls.Add(this.cbDspPor);
            this.Controls.Add(this.cbDspReset);
            this.Name = "DSP";
            this.Size = new System.Drawing.Size(1051, 380);
            this.GbMailbox.ResumeLayout(false);
            this.GbMailbox.PerformLayout();
            this.gBSelectedSegments.ResumeLayout(false);
            this.gBSelectedSegments.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbDspReset;
        private System.Windows.Forms.CheckBox cbDspPor;
        private System.Windows.Forms.CheckBox cbDspResetStatus;
        private System.Windows.Forms.CheckBox cbDspClkIn1;
        private System.Windows.Forms.CheckBox cbDspClkIn2;
        private System.Windows.Forms.CheckBox cbDspAeClk;
        private System.Windows.Forms.CheckBox cbDspI2Ca;
        private System.Windows.Forms.CheckBox cbDspI2Cb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDspBootMode;
        private System.Windows.Forms.CheckBox cbDspPower;
        private System.Windows.Forms.GroupBox GbMailbox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox MailboxStartReadAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox LastUsedAddress;
        private System.Windows.Forms.TextBox tBMailboxContent;
        private System.Windows.Forms.Button bReadMailbox;
        private System.Windows.Forms.GroupBox gBSelectedSegments;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tBChannelcount;
        private System.Windows.Forms.Button bRefresh;
    }
}
