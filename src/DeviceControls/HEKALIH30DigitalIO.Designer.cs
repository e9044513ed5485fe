namespace TalvoTro.DeviceControls
{
    partial class HEKALIH30DigitalIO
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
            this.DigIOCTRLGroupBox = new System.Windows.Forms.GroupBox();
            this.DigIOAllZeroButton = new System.Windows.Forms.Button();
            this.DigIOAllOneButton = new System.Windows.Forms.Button();
            this.DigInLabel = new System.Windows.Forms.Label();
            this.DigOutLabel = new System.Windows.Forms.Label();
            this.DigIOCTRLGroupBox.SuspendLayout();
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
            // DigIOCTRLGroupBox
            // 
            this.DigIOCTRLGroupBox.Controls.Add(this.DigIOAllZeroButton);
            this.DigIOCTRLGroupBox.Controls.Add(this.DigIOAllOneButton);
            this.DigIOCTRLGroupBox.Controls.Add(this.DigInLabel);
            this.DigIOCTRLGroupBox.Controls.Add(this.DigOutLabel);
            this.DigIOCTRLGroupBox.Location = new System.Drawing.Point(10, 52);
            this.DigIOCTRLGroupBox.Name = "DigIOCTRLGroupBox";
            this.DigIOCTRLGroupBox.Size = new System.Drawing.Size(409, 156);
            this.DigIOCTRLGroupBox.TabIndex = 17;
            this.DigIOCTRLGroupBox.TabStop = false;
            this.DigIOCTRLGroupBox.Text = "User Dig IO Control Registers";
            // 
            // DigIOAllZeroButton
            // 
            this.DigIOAllZeroButton.Location = new System.Drawing.Point(227, 118);
            this.DigIOAllZeroButton.Name = "DigIOAllZeroButton";
            this.DigIOAllZeroButton.Size = new System.Drawing.Size(50, 23);
            this.DigIOAllZeroButton.TabIndex = 6;
            this.DigIOAllZeroButton.Text = "All \'0\'";
            this.DigIOAllZeroButton.UseVisualStyleBackColor = true;
            this.DigIOAllZeroButton.Click += new System.EventHandler(this.DigIOAllZeroButton_Click);
            // 
            // DigIOAllOneButton
            // 
            this.DigIOAllOneButton.Location = new System.Drawing.Point(167, 118);
            this.DigIOAllOneButton.Name = "DigIOAllOneButton";
            this.DigIOAllOneButton.Size = new System.Drawing.Size(50, 23);
            this.DigIOAllOneButton.TabIndex = 5;
            this.DigIOAllOneButton.Text = "All \'1\'";
            this.DigIOAllOneButton.UseVisualStyleBackColor = true;
            this.DigIOAllOneButton.Click += new System.EventHandler(this.DigIOAllOneButton_Click);
            // 
            // DigInLabel
            // 
            this.DigInLabel.AutoSize = true;
            this.DigInLabel.Location = new System.Drawing.Point(20, 80);
            this.DigInLabel.Name = "DigInLabel";
            this.DigInLabel.Size = new System.Drawing.Size(35, 13);
            this.DigInLabel.TabIndex = 1;
            this.DigInLabel.Text = "Dig In";
            // 
            // DigOutLabel
            // 
            this.DigOutLabel.AutoSize = true;
            this.DigOutLabel.Location = new System.Drawing.Point(20, 40);
            this.DigOutLabel.Name = "DigOutLabel";
            this.DigOutLabel.Size = new System.Drawing.Size(43, 13);
            this.DigOutLabel.TabIndex = 0;
            this.DigOutLabel.Text = "Dig Out";
            // 
            // HEKALIH30DigitalIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DigIOCTRLGroupBox);
            this.Controls.Add(this.btRefresh);
            this.Name = "HEKALIH30DigitalIO";
            this.Size = new System.Drawing.Size(459, 246);
            this.DigIOCTRLGroupBox.ResumeLayout(false);
            this.DigIOCTRLGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.GroupBox DigIOCTRLGroupBox;
        private System.Windows.Forms.Button DigIOAllZeroButton;
        private System.Windows.Forms.Button DigIOAllOneButton;
        private System.Windows.Forms.Label DigInLabel;
        private System.Windows.Forms.Label DigOutLabel;
    }
}
