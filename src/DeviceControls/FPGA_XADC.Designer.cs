namespace TalvoTro.DeviceControls
{
    partial class FPGA_XADC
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
            this.cbXadcVccauxAlarm = new System.Windows.Forms.CheckBox();
            this.cbXadcVccintAlarm = new System.Windows.Forms.CheckBox();
            this.cbXadcUserTempAlarm = new System.Windows.Forms.CheckBox();
            this.tbAdcAddress = new System.Windows.Forms.TextBox();
            this.tbAdcData = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAdcSetAddress = new System.Windows.Forms.Button();
            this.btnAdcSetData = new System.Windows.Forms.Button();
            this.btnXadcRefresh = new System.Windows.Forms.Button();
            this.tbXadcTempCurrent = new System.Windows.Forms.TextBox();
            this.tbXadcTempMin = new System.Windows.Forms.TextBox();
            this.tbXadcTempMax = new System.Windows.Forms.TextBox();
            this.tbXadcVccIntMax = new System.Windows.Forms.TextBox();
            this.tbXadcVccIntMin = new System.Windows.Forms.TextBox();
            this.tbXadcVccIntCurrent = new System.Windows.Forms.TextBox();
            this.tbXadcVccAuxMax = new System.Windows.Forms.TextBox();
            this.tbXadcVccAuxMin = new System.Windows.Forms.TextBox();
            this.tbXadcVccAuxCurrent = new System.Windows.Forms.TextBox();
            this.tbXadcVccBramMax = new System.Windows.Forms.TextBox();
            this.tbXadcVccBramMin = new System.Windows.Forms.TextBox();
            this.tbXadcVccBramCurrent = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnXadcReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbXadcVccauxAlarm
            // 
            this.cbXadcVccauxAlarm.AutoSize = true;
            this.cbXadcVccauxAlarm.Location = new System.Drawing.Point(18, 115);
            this.cbXadcVccauxAlarm.Name = "cbXadcVccauxAlarm";
            this.cbXadcVccauxAlarm.Size = new System.Drawing.Size(102, 17);
            this.cbXadcVccauxAlarm.TabIndex = 0;
            this.cbXadcVccauxAlarm.Text = "Vcc_AUX Alarm";
            this.cbXadcVccauxAlarm.UseVisualStyleBackColor = true;
            // 
            // cbXadcVccintAlarm
            // 
            this.cbXadcVccintAlarm.AutoSize = true;
            this.cbXadcVccintAlarm.Location = new System.Drawing.Point(18, 138);
            this.cbXadcVccintAlarm.Name = "cbXadcVccintAlarm";
            this.cbXadcVccintAlarm.Size = new System.Drawing.Size(98, 17);
            this.cbXadcVccintAlarm.TabIndex = 1;
            this.cbXadcVccintAlarm.Text = "Vcc_INT Alarm";
            this.cbXadcVccintAlarm.UseVisualStyleBackColor = true;
            // 
            // cbXadcUserTempAlarm
            // 
            this.cbXadcUserTempAlarm.AutoSize = true;
            this.cbXadcUserTempAlarm.Location = new System.Drawing.Point(18, 161);
            this.cbXadcUserTempAlarm.Name = "cbXadcUserTempAlarm";
            this.cbXadcUserTempAlarm.Size = new System.Drawing.Size(115, 17);
            this.cbXadcUserTempAlarm.TabIndex = 2;
            this.cbXadcUserTempAlarm.Text = "Temperature Alarm";
            this.cbXadcUserTempAlarm.UseVisualStyleBackColor = true;
            // 
            // tbAdcAddress
            // 
            this.tbAdcAddress.Location = new System.Drawing.Point(72, 20);
            this.tbAdcAddress.Name = "tbAdcAddress";
            this.tbAdcAddress.Size = new System.Drawing.Size(61, 20);
            this.tbAdcAddress.TabIndex = 3;
            // 
            // tbAdcData
            // 
            this.tbAdcData.Location = new System.Drawing.Point(72, 46);
            this.tbAdcData.Name = "tbAdcData";
            this.tbAdcData.Size = new System.Drawing.Size(61, 20);
            this.tbAdcData.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Address:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Data:";
            // 
            // btnAdcSetAddress
            // 
            this.btnAdcSetAddress.Location = new System.Drawing.Point(150, 16);
            this.btnAdcSetAddress.Name = "btnAdcSetAddress";
            this.btnAdcSetAddress.Size = new System.Drawing.Size(50, 23);
            this.btnAdcSetAddress.TabIndex = 7;
            this.btnAdcSetAddress.Text = "Set";
            this.btnAdcSetAddress.UseVisualStyleBackColor = true;
            // 
            // btnAdcSetData
            // 
            this.btnAdcSetData.Location = new System.Drawing.Point(150, 46);
            this.btnAdcSetData.Name = "btnAdcSetData";
            this.btnAdcSetData.Size = new System.Drawing.Size(50, 23);
            this.btnAdcSetData.TabIndex = 8;
            this.btnAdcSetData.Text = "Set";
            this.btnAdcSetData.UseVisualStyleBackColor = true;
            // 
            // btnXadcRefresh
            // 
            this.btnXadcRefresh.Location = new System.Drawing.Point(229, 264);
            this.btnXadcRefresh.Name = "btnXadcRefresh";
            this.btnXadcRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnXadcRefresh.TabIndex = 9;
            this.btnXadcRefresh.Text = "Refresh";
            this.btnXadcRefresh.UseVisualStyleBackColor = true;
            this.btnXadcRefresh.Click += new System.EventHandler(this.BtnXadcRefresh_Click);
            // 
            // tbXadcTempCurrent
            // 
            this.tbXadcTempCurrent.Location = new System.Drawing.Point(324, 105);
            this.tbXadcTempCurrent.Name = "tbXadcTempCurrent";
            this.tbXadcTempCurrent.ReadOnly = true;
            this.tbXadcTempCurrent.Size = new System.Drawing.Size(70, 20);
            this.tbXadcTempCurrent.TabIndex = 10;
            // 
            // tbXadcTempMin
            // 
            this.tbXadcTempMin.Location = new System.Drawing.Point(400, 105);
            this.tbXadcTempMin.Name = "tbXadcTempMin";
            this.tbXadcTempMin.ReadOnly = true;
            this.tbXadcTempMin.Size = new System.Drawing.Size(70, 20);
            this.tbXadcTempMin.TabIndex = 11;
            // 
            // tbXadcTempMax
            // 
            this.tbXadcTempMax.Location = new System.Drawing.Point(476, 105);
            this.tbXadcTempMax.Name = "tbXadcTempMax";
            this.tbXadcTempMax.ReadOnly = true;
            this.tbXadcTempMax.Size = new System.Drawing.Size(70, 20);
            this.tbXadcTempMax.TabIndex = 12;
            // 
            // tbXadcVccIntMax
            // 
            this.tbXadcVccIntMax.Location = new System.Drawing.Point(476, 131);
            this.tbXadcVccIntMax.Name = "tbXadcVccIntMax";
            this.tbXadcVccIntMax.ReadOnly = true;
            this.tbXadcVccIntMax.Size = new System.Drawing.Size(70, 20);
            this.tbXadcVccIntMax.TabIndex = 15;
            // 
            // tbXadcVccIntMin
            // 
            this.tbXadcVccIntMin.Location = new System.Drawing.Point(400, 131);
            this.tbXadcVccIntMin.Name = "tbXadcVccIntMin";
            this.tbXadcVccIntMin.ReadOnly = true;
            this.tbXadcVccIntMin.Size = new System.Drawing.Size(70, 20);
            this.tbXadcVccIntMin.TabIndex = 14;
            // 
            // tbXadcVccIntCurrent
            // 
            this.tbXadcVccIntCurrent.Location = new System.Drawing.Point(324, 131);
            this.tbXadcVccIntCurrent.Name = "tbXadcVccIntCurrent";
            this.tbXadcVccIntCurrent.ReadOnly = true;
            this.tbXadcVccIntCurrent.Size = new System.Drawing.Size(70, 20);
            this.tbXadcVccIntCurrent.TabIndex = 13;
            // 
            // tbXadcVccAuxMax
            // 
            this.tbXadcVccAuxMax.Location = new System.Drawing.Point(476, 157);
            this.tbXadcVccAuxMax.Name = "tbXadcVccAuxMax";
            this.tbXadcVccAuxMax.ReadOnly = true;
            this.tbXadcVccAuxMax.Size = new System.Drawing.Size(70, 20);
            this.tbXadcVccAuxMax.TabIndex = 18;
            // 
            // tbXadcVccAuxMin
            // 
            this.tbXadcVccAuxMin.Location = new System.Drawing.Point(400, 157);
            this.tbXadcVccAuxMin.Name = "tbXadcVccAuxMin";
            this.tbXadcVccAuxMin.ReadOnly = true;
            this.tbXadcVccAuxMin.Size = new System.Drawing.Size(70, 20);
            this.tbXadcVccAuxMin.TabIndex = 17;
            // 
            // tbXadcVccAuxCurrent
            // 
            this.tbXadcVccAuxCurrent.Location = new System.Drawing.Point(324, 157);
            this.tbXadcVccAuxCurrent.Name = "tbXadcVccAuxCurrent";
            this.tbXadcVccAuxCurrent.ReadOnly = true;
            this.tbXadcVccAuxCurrent.Size = new System.Drawing.Size(70, 20);
            this.tbXadcVccAuxCurrent.TabIndex = 16;
            // 
            // tbXadcVccBramMax
            // 
            this.tbXadcVccBramMax.Location = new System.Drawing.Point(476, 183);
            this.tbXadcVccBramMax.Name = "tbXadcVccBramMax";
            this.tbXadcVccBramMax.ReadOnly = true;
            this.tbXadcVccBramMax.Size = new System.Drawing.Size(70, 20);
            this.tbXadcVccBramMax.TabIndex = 21;
            // 
            // tbXadcVccBramMin
            // 
            this.tbXadcVccBramMin.Location = new System.Drawing.Point(400, 183);
            this.tbXadcVccBramMin.Name = "tbXadcVccBramMin";
            this.tbXadcVccBramMin.ReadOnly = true;
            this.tbXadcVccBramMin.Size = new System.Drawing.Size(70, 20);
            this.tbXadcVccBramMin.TabIndex = 20;
            // 
            // tbXadcVccBramCurrent
            // 
            this.tbXadcVccBramCurrent.Location = new System.Drawing.Point(324, 183);
            this.tbXadcVccBramCurrent.Name = "tbXadcVccBramCurrent";
            this.tbXadcVccBramCurrent.ReadOnly = true;
            this.tbXadcVccBramCurrent.Size = new System.Drawing.Size(70, 20);
            this.tbXadcVccBramCurrent.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(238, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Temperature:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(238, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Vcc_Int:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(238, 160);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Vcc_Aux:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(238, 186);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "Vcc_BRAM:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(339, 79);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 26;
            this.label7.Text = "Current";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(424, 79);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 13);
            this.label8.TabIndex = 27;
            this.label8.Text = "Min";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(499, 79);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 13);
            this.label9.TabIndex = 28;
            this.label9.Text = "Max";
            // 
            // btnXadcReset
            // 
            this.btnXadcReset.Location = new System.Drawing.Point(400, 26);
            this.btnXadcReset.Name = "btnXadcReset";
            this.btnXadcReset.Size = new System.Drawing.Size(75, 23);
            this.btnXadcReset.TabIndex = 29;
            this.btnXadcReset.Text = "Reset XADC";
            this.btnXadcReset.UseVisualStyleBackColor = true;
            // 
            // FPGA_XADC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnXadcReset);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbXadcVccBramMax);
            this.Controls.Add(this.tbXadcVccBramMin);
            this.Controls.Add(this.tbXadcVccBramCurrent);
            this.Controls.Add(this.tbXadcVccAuxMax);
            this.Controls.Add(this.tbXadcVccAuxMin);
            this.Controls.Add(this.tbXadcVccAuxCurrent);
            this.Controls.Add(this.tbXadcVccIntMax);
            this.Controls.Add(this.tbXadcVccIntMin);
            this.Controls.Add(this.tbXadcVccIntCurrent);
            this.Controls.Add(this.tbXadcTempMax);
            this.Controls.Add(this.tbXadcTempMin);
            this.Controls.Add(this.tbXadcTempCurrent);
            this.Controls.Add(this.btnXadcRefresh);
            this.Controls.Add(this.btnAdcSetData);
            this.Controls.Add(this.btnAdcSetAddress);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbAdcData);
            this.Controls.Add(this.tbAdcAddress);
            this.Controls.Add(this.cbXadcUserTempAlarm);
            this.Controls.Add(this.cbXadcVccintAlarm);
            this.Controls.Add(this.cbXadcVccauxAlarm);
            this.Name = "FPGA_XADC";
            this.Size = new System.Drawing.Size(573, 321);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbXadcVccauxAlarm;
        private System.Windows.Forms.CheckBox cbXadcVccintAlarm;
        private System.Windows.Forms.CheckBox cbXadcUserTempAlarm;
        private System.Windows.Forms.TextBox tbAdcAddress;
        private System.Windows.Forms.TextBox tbAdcData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAdcSetAddress;
        private System.Windows.Forms.Button btnAdcSetData;
        private System.Windows.Forms.Button btnXadcRefresh;
        private System.Windows.Forms.TextBox tbXadcTempCurrent;
        private System.Windows.Forms.TextBox tbXadcTempMin;
        private System.Windows.Forms.TextBox tbXadcTempMax;
        private System.Windows.Forms.TextBox tbXadcVccIntMax;
        private System.Windows.Forms.TextBox tbXadcVccIntMin;
        private System.Windows.Forms.TextBox tbXadcVccIntCurrent;
        private System.Windows.Forms.TextBox tbXadcVccAuxMax;
        private System.Windows.Forms.TextBox tbXadcVccAuxMin;
        private System.Windows.Forms.TextBox tbXadcVccAuxCurrent;
        private System.Windows.Forms.TextBox tbXadcVccBramMax;
        private System.Windows.Forms.TextBox tbXadcVccBramMin;
        private System.Windows.Forms.TextBox tbXadcVccBramCurrent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnXadcReset;
    }
}
