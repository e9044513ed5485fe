namespace TalvoTro.DeviceControls
{
    partial class CypressEeprom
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
            this.btRefresh = new System.Windows.Forms.Button();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbEepromSize = new System.Windows.Forms.ComboBox();
            this.tbEepromAddress = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.bntFileSelect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new System.Drawing.Point(10, 10);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(75, 23);
            this.btRefresh.TabIndex = 0;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(102, 72);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(293, 20);
            this.tbFileName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Filename:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "EEprom Size:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "EEprom Addr:";
            // 
            // cbEepromSize
            // 
            this.cbEepromSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEepromSize.FormattingEnabled = true;
            this.cbEepromSize.Location = new System.Drawing.Point(102, 101);
            this.cbEepromSize.Name = "cbEepromSize";
            this.cbEepromSize.Size = new System.Drawing.Size(100, 21);
            this.cbEepromSize.TabIndex = 6;
            // 
            // tbEepromAddress
            // 
            this.tbEepromAddress.Location = new System.Drawing.Point(102, 128);
            this.tbEepromAddress.Name = "tbEepromAddress";
            this.tbEepromAddress.Size = new System.Drawing.Size(100, 20);
            this.tbEepromAddress.TabIndex = 7;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(29, 204);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 9;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // bntFileSelect
            // 
            this.bntFileSelect.Location = new System.Drawing.Point(401, 70);
            this.bntFileSelect.Name = "bntFileSelect";
            this.bntFileSelect.Size = new System.Drawing.Size(26, 23);
            this.bntFileSelect.TabIndex = 10;
            this.bntFileSelect.Text = "...";
            this.bntFileSelect.UseVisualStyleBackColor = true;
            this.bntFileSelect.Click += new System.EventHandler(this.bntFileSelect_Click);
            // 
            // CypressEeprom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bntFileSelect);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.tbEepromAddress);
            this.Controls.Add(this.cbEepromSize);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.btRefresh);
            this.Name = "CypressEeprom";
            this.Size = new System.Drawing.Size(441, 277);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbEepromSize;
        private System.Windows.Forms.TextBox tbEepromAddress;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button bntFileSelect;
    }
}
