#pragma warning disable 1591

namespace TalvoTro.DeviceControls
{
    partial class MultiwellOptoStim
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbLEDSelection = new System.Windows.Forms.ComboBox();
            this.lbBrightness = new System.Windows.Forms.Label();
            this.sbBrightness = new System.Windows.Forms.HScrollBar();
            this.lbLED3 = new System.Windows.Forms.Label();
            this.cbLED3 = new System.Windows.Forms.ComboBox();
            this.lbLED2 = new System.Windows.Forms.Label();
            this.cbLED2 = new System.Windows.Forms.ComboBox();
            this.lbLED1 = new System.Windows.Forms.Label();
            this.cbLED1 = new System.Windows.Forms.ComboBox();
            this.btTest = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btWrite = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new System.Drawing.Point(6, 270);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(75, 23);
            this.btRefresh.TabIndex = 0;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbLEDSelection);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 186);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(178, 19);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(26, 23);
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 161);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 13);
            this.label10.TabIndex = 16;
            this.label10.Text = "label10";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 142);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "label9";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 124);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "label8";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 105);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "label7";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "label6";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "label5";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "label4";
            // 
            // cbLEDSelection
            // 
            this.cbLEDSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLEDSelection.FormattingEnabled = true;
            this.cbLEDSelection.Location = new System.Drawing.Point(6, 19);
            this.cbLEDSelection.Name = "cbLEDSelection";
            this.cbLEDSelection.Size = new System.Drawing.Size(166, 21);
            this.cbLEDSelection.TabIndex = 2;
            this.cbLEDSelection.SelectedIndexChanged += new System.EventHandler(this.cbLEDSelection_SelectedIndexChanged);
            // 
            // lbBrightness
            // 
            this.lbBrightness.AutoSize = true;
            this.lbBrightness.Location = new System.Drawing.Point(12, 205);
            this.lbBrightness.Name = "lbBrightness";
            this.lbBrightness.Size = new System.Drawing.Size(41, 13);
            this.lbBrightness.TabIndex = 30;
            this.lbBrightness.Text = "label11";
            // 
            // sbBrightness
            // 
            this.sbBrightness.LargeChange = 1;
            this.sbBrightness.Location = new System.Drawing.Point(12, 221);
            this.sbBrightness.Name = "sbBrightness";
            this.sbBrightness.Size = new System.Drawing.Size(204, 13);
            this.sbBrightness.TabIndex = 29;
            this.sbBrightness.Value = 10;
            this.sbBrightness.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sbBrightness_Scroll);
            // 
            // lbLED3
            // 
            this.lbLED3.AutoSize = true;
            this.lbLED3.Location = new System.Drawing.Point(239, 145);
            this.lbLED3.Name = "lbLED3";
            this.lbLED3.Size = new System.Drawing.Size(95, 13);
            this.lbLED3.TabIndex = 28;
            this.lbLED3.Text = "LED 3 / channel 3";
            // 
            // cbLED3
            // 
            this.cbLED3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLED3.FormattingEnabled = true;
            this.cbLED3.Location = new System.Drawing.Point(242, 161);
            this.cbLED3.Name = "cbLED3";
            this.cbLED3.Size = new System.Drawing.Size(351, 21);
            this.cbLED3.TabIndex = 27;
            this.cbLED3.SelectedIndexChanged += new System.EventHandler(this.cbLEDs_SelectedIndexChanged);
            // 
            // lbLED2
            // 
            this.lbLED2.AutoSize = true;
            this.lbLED2.Location = new System.Drawing.Point(239, 73);
            this.lbLED2.Name = "lbLED2";
            this.lbLED2.Size = new System.Drawing.Size(95, 13);
            this.lbLED2.TabIndex = 26;
            this.lbLED2.Text = "LED 2 / channel 1";
            // 
            // cbLED2
            // 
            this.cbLED2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLED2.FormattingEnabled = true;
            this.cbLED2.Location = new System.Drawing.Point(242, 89);
            this.cbLED2.Name = "cbLED2";
            this.cbLED2.Size = new System.Drawing.Size(351, 21);
            this.cbLED2.TabIndex = 25;
            this.cbLED2.SelectedIndexChanged += new System.EventHandler(this.cbLEDs_SelectedIndexChanged);
            // 
            // lbLED1
            // 
            this.lbLED1.AutoSize = true;
            this.lbLED1.Location = new System.Drawing.Point(239, 6);
            this.lbLED1.Name = "lbLED1";
            this.lbLED1.Size = new System.Drawing.Size(95, 13);
            this.lbLED1.TabIndex = 24;
            this.lbLED1.Text = "LED 1 / channel 0";
            // 
            // cbLED1
            // 
            this.cbLED1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLED1.FormattingEnabled = true;
            this.cbLED1.Location = new System.Drawing.Point(242, 22);
            this.cbLED1.Name = "cbLED1";
            this.cbLED1.Size = new System.Drawing.Size(351, 21);
            this.cbLED1.TabIndex = 23;
            this.cbLED1.SelectedIndexChanged += new System.EventHandler(this.cbLEDs_SelectedIndexChanged);
            // 
            // btTest
            // 
            this.btTest.Location = new System.Drawing.Point(141, 237);
            this.btTest.Name = "btTest";
            this.btTest.Size = new System.Drawing.Size(75, 23);
            this.btTest.TabIndex = 33;
            this.btTest.Text = "Test";
            this.btTest.UseVisualStyleBackColor = true;
            this.btTest.Click += new System.EventHandler(this.btTest_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(612, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(216, 212);
            this.pictureBox1.TabIndex = 32;
            this.pictureBox1.TabStop = false;
            // 
            // btWrite
            // 
            this.btWrite.Enabled = false;
            this.btWrite.Location = new System.Drawing.Point(753, 237);
            this.btWrite.Name = "btWrite";
            this.btWrite.Size = new System.Drawing.Size(75, 23);
            this.btWrite.TabIndex = 31;
            this.btWrite.Text = "Write";
            this.btWrite.UseVisualStyleBackColor = true;
            this.btWrite.Click += new System.EventHandler(this.btWrite_Click);
            // 
            // MultiwellOptoStim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btTest);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btWrite);
            this.Controls.Add(this.lbBrightness);
            this.Controls.Add(this.sbBrightness);
            this.Controls.Add(this.lbLED3);
            this.Controls.Add(this.cbLED3);
            this.Controls.Add(this.lbLED2);
            this.Controls.Add(this.cbLED2);
            this.Controls.Add(this.lbLED1);
            this.Controls.Add(this.cbLED1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btRefresh);
            this.Name = "MultiwellOptoStim";
            this.Size = new System.Drawing.Size(839, 301);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbLEDSelection;
        private System.Windows.Forms.Label lbBrightness;
        private System.Windows.Forms.HScrollBar sbBrightness;
        private System.Windows.Forms.Label lbLED3;
        private System.Windows.Forms.ComboBox cbLED3;
        private System.Windows.Forms.Label lbLED2;
        private System.Windows.Forms.ComboBox cbLED2;
        private System.Windows.Forms.Label lbLED1;
        private System.Windows.Forms.ComboBox cbLED1;
        private System.Windows.Forms.Button btTest;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btWrite;
    }
}

#pragma warning restore 1591
