namespace TalvoTro.UserControls
{
    partial class Stg5Channel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCalibrateDacOffset = new System.Windows.Forms.Button();
            this.btnStoreCurrentDacOutDInEeprom = new System.Windows.Forms.Button();
            this.cbLEDSync = new System.Windows.Forms.CheckBox();
            this.tbStreamAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCurrentStream = new System.Windows.Forms.CheckBox();
            this.cbVoltageStream = new System.Windows.Forms.CheckBox();
            this.cbCurrentDacPdD = new System.Windows.Forms.ComboBox();
            this.cbCurrentDacPdC = new System.Windows.Forms.ComboBox();
            this.cbCurrentDacPdB = new System.Windows.Forms.ComboBox();
            this.cbCurrentDacPdA = new System.Windows.Forms.ComboBox();
            this.btnSetCurrentDacOutD = new System.Windows.Forms.Button();
            this.btnSetCurrentDacOutC = new System.Windows.Forms.Button();
            this.btnSetCurrentDacOutB = new System.Windows.Forms.Button();
            this.btnSetCurrentDacOutA = new System.Windows.Forms.Button();
            this.btnSetVoltageDac = new System.Windows.Forms.Button();
            this.cbVoltageDacPd = new System.Windows.Forms.ComboBox();
            this.cbEnableOpa2 = new System.Windows.Forms.CheckBox();
            this.tbCurrentDacOutD = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbCurrentDacOutC = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbCurrentDacOutB = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbITestSwitch = new System.Windows.Forms.CheckBox();
            this.cbCurrentSwitch = new System.Windows.Forms.CheckBox();
            this.tbCurrentDacOutA = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbVoltageDac = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbVoltageSwitch = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbLEDBlue = new System.Windows.Forms.CheckBox();
            this.cbLEDGreen = new System.Windows.Forms.CheckBox();
            this.cbLEDRed = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbAdcRawVolt = new System.Windows.Forms.TextBox();
            this.tbAdcRaw = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbDacBits = new System.Windows.Forms.TextBox();
            this.tbCurrentResolution = new System.Windows.Forms.TextBox();
            this.tbCurrentRange = new System.Windows.Forms.TextBox();
            this.tbVoltageResolution = new System.Windows.Forms.TextBox();
            this.tbVoltageRange = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnCalibrateAdcOffset = new System.Windows.Forms.Button();
            this.tbAdcOffsetVolt = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbAdcOffset = new System.Windows.Forms.TextBox();
            this.tbAdcAverageVolt = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbAdcAverage = new System.Windows.Forms.TextBox();
            this.tbAdcRealVolt = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbAdcReal = new System.Windows.Forms.TextBox();
            this.btnStoreAdcOffset = new System.Windows.Forms.Button();
            this.btnSetAdcOffset = new System.Windows.Forms.Button();
            this.cbEnableCalib = new System.Windows.Forms.CheckBox();
            this.cbForceCalib = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCalibrateDacOffset);
            this.groupBox1.Controls.Add(this.btnStoreCurrentDacOutDInEeprom);
            this.groupBox1.Controls.Add(this.cbLEDSync);
            this.groupBox1.Controls.Add(this.tbStreamAddress);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbCurrentStream);
            this.groupBox1.Controls.Add(this.cbVoltageStream);
            this.groupBox1.Controls.Add(this.cbCurrentDacPdD);
            this.groupBox1.Controls.Add(this.cbCurrentDacPdC);
            this.groupBox1.Controls.Add(this.cbCurrentDacPdB);
            this.groupBox1.Controls.Add(this.cbCurrentDacPdA);
            this.groupBox1.Controls.Add(this.btnSetCurrentDacOutD);
            this.groupBox1.Controls.Add(this.btnSetCurrentDacOutC);
            this.groupBox1.Controls.Add(this.btnSetCurrentDacOutB);
            this.groupBox1.Controls.Add(this.btnSetCurrentDacOutA);
            this.groupBox1.Controls.Add(this.btnSetVoltageDac);
            this.groupBox1.Controls.Add(this.cbVoltageDacPd);
            this.groupBox1.Controls.Add(this.cbEnableOpa2);
            this.groupBox1.Controls.Add(this.tbCurrentDacOutD);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.tbCurrentDacOutC);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.tbCurrentDacOutB);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cbITestSwitch);
            this.groupBox1.Controls.Add(this.cbCurrentSwitch);
            this.groupBox1.Controls.Add(this.tbCurrentDacOutA);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tbVoltageDac);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbVoltageSwitch);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbLEDBlue);
            this.groupBox1.Controls.Add(this.cbLEDGreen);
            this.groupBox1.Controls.Add(this.cbLEDRed);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(454, 214);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Channel x";
            // 
            // btnCalibrateDacOffset
            // 
            this.btnCalibrateDacOffset.Location = new System.Drawing.Point(8, 158);
            this.btnCalibrateDacOffset.Name = "btnCalibrateDacOffset";
            this.btnCalibrateDacOffset.Size = new System.Drawing.Size(56, 23);
            this.btnCalibrateDacOffset.TabIndex = 62;
            this.btnCalibrateDacOffset.Text = "Calibrate";
            this.btnCalibrateDacOffset.UseVisualStyleBackColor = true;
            // 
            // btnStoreCurrentDacOutDInEeprom
            // 
            this.btnStoreCurrentDacOutDInEeprom.Location = new System.Drawing.Point(313, 158);
            this.btnStoreCurrentDacOutDInEeprom.Name = "btnStoreCurrentDacOutDInEeprom";
            this.btnStoreCurrentDacOutDInEeprom.Size = new System.Drawing.Size(98, 23);
            this.btnStoreCurrentDacOutDInEeprom.TabIndex = 47;
            this.btnStoreCurrentDacOutDInEeprom.Text = "Store Permanent";
            this.btnStoreCurrentDacOutDInEeprom.UseVisualStyleBackColor = true;
            // 
            // cbLEDSync
            // 
            this.cbLEDSync.AutoSize = true;
            this.cbLEDSync.Location = new System.Drawing.Point(231, 28);
            this.cbLEDSync.Name = "cbLEDSync";
            this.cbLEDSync.Size = new System.Drawing.Size(48, 17);
            this.cbLEDSync.TabIndex = 42;
            this.cbLEDSync.Text = "sync";
            this.cbLEDSync.UseVisualStyleBackColor = true;
            // 
            // tbStreamAddress
            // 
            this.tbStreamAddress.Location = new System.Drawing.Point(410, 108);
            this.tbStreamAddress.Name = "tbStreamAddress";
            this.tbStreamAddress.ReadOnly = true;
            this.tbStreamAddress.Size = new System.Drawing.Size(19, 20);
            this.tbStreamAddress.TabIndex = 41;
            this.tbStreamAddress.TabStop = false;
            this.tbStreamAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(323, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 40;
            this.label2.Text = "Stream Address:";
            // 
            // cbCurrentStream
            // 
            this.cbCurrentStream.AutoSize = true;
            this.cbCurrentStream.Location = new System.Drawing.Point(108, 185);
            this.cbCurrentStream.Name = "cbCurrentStream";
            this.cbCurrentStream.Size = new System.Drawing.Size(96, 17);
            this.cbCurrentStream.TabIndex = 39;
            this.cbCurrentStream.Text = "Current Stream";
            this.cbCurrentStream.UseVisualStyleBackColor = true;
            // 
            // cbVoltageStream
            // 
            this.cbVoltageStream.AutoSize = true;
            this.cbVoltageStream.Location = new System.Drawing.Point(9, 185);
            this.cbVoltageStream.Name = "cbVoltageStream";
            this.cbVoltageStream.Size = new System.Drawing.Size(98, 17);
            this.cbVoltageStream.TabIndex = 38;
            this.cbVoltageStream.Text = "Voltage Stream";
            this.cbVoltageStream.UseVisualStyleBackColor = true;
            // 
            // cbCurrentDacPdD
            // 
            this.cbCurrentDacPdD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrentDacPdD.FormattingEnabled = true;
            this.cbCurrentDacPdD.Location = new System.Drawing.Point(217, 160);
            this.cbCurrentDacPdD.Name = "cbCurrentDacPdD";
            this.cbCurrentDacPdD.Size = new System.Drawing.Size(90, 21);
            this.cbCurrentDacPdD.TabIndex = 37;
            // 
            // cbCurrentDacPdC
            // 
            this.cbCurrentDacPdC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrentDacPdC.FormattingEnabled = true;
            this.cbCurrentDacPdC.Location = new System.Drawing.Point(217, 134);
            this.cbCurrentDacPdC.Name = "cbCurrentDacPdC";
            this.cbCurrentDacPdC.Size = new System.Drawing.Size(90, 21);
            this.cbCurrentDacPdC.TabIndex = 36;
            // 
            // cbCurrentDacPdB
            // 
            this.cbCurrentDacPdB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrentDacPdB.FormattingEnabled = true;
            this.cbCurrentDacPdB.Location = new System.Drawing.Point(217, 108);
            this.cbCurrentDacPdB.Name = "cbCurrentDacPdB";
            this.cbCurrentDacPdB.Size = new System.Drawing.Size(90, 21);
            this.cbCurrentDacPdB.TabIndex = 35;
            // 
            // cbCurrentDacPdA
            // 
            this.cbCurrentDacPdA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrentDacPdA.FormattingEnabled = true;
            this.cbCurrentDacPdA.Location = new System.Drawing.Point(217, 82);
            this.cbCurrentDacPdA.Name = "cbCurrentDacPdA";
            this.cbCurrentDacPdA.Size = new System.Drawing.Size(90, 21);
            this.cbCurrentDacPdA.TabIndex = 34;
            // 
            // btnSetCurrentDacOutD
            // 
            this.btnSetCurrentDacOutD.Location = new System.Drawing.Point(166, 158);
            this.btnSetCurrentDacOutD.Name = "btnSetCurrentDacOutD";
            this.btnSetCurrentDacOutD.Size = new System.Drawing.Size(34, 23);
            this.btnSetCurrentDacOutD.TabIndex = 33;
            this.btnSetCurrentDacOutD.Text = "Set";
            this.btnSetCurrentDacOutD.UseVisualStyleBackColor = true;
            // 
            // btnSetCurrentDacOutC
            // 
            this.btnSetCurrentDacOutC.Location = new System.Drawing.Point(166, 132);
            this.btnSetCurrentDacOutC.Name = "btnSetCurrentDacOutC";
            this.btnSetCurrentDacOutC.Size = new System.Drawing.Size(34, 23);
            this.btnSetCurrentDacOutC.TabIndex = 32;
            this.btnSetCurrentDacOutC.Text = "Set";
            this.btnSetCurrentDacOutC.UseVisualStyleBackColor = true;
            // 
            // btnSetCurrentDacOutB
            // 
            this.btnSetCurrentDacOutB.Location = new System.Drawing.Point(166, 106);
            this.btnSetCurrentDacOutB.Name = "btnSetCurrentDacOutB";
            this.btnSetCurrentDacOutB.Size = new System.Drawing.Size(34, 23);
            this.btnSetCurrentDacOutB.TabIndex = 31;
            this.btnSetCurrentDacOutB.Text = "Set";
            this.btnSetCurrentDacOutB.UseVisualStyleBackColor = true;
            // 
            // btnSetCurrentDacOutA
            // 
            this.btnSetCurrentDacOutA.Location = new System.Drawing.Point(166, 80);
            this.btnSetCurrentDacOutA.Name = "btnSetCurrentDacOutA";
            this.btnSetCurrentDacOutA.Size = new System.Drawing.Size(34, 23);
            this.btnSetCurrentDacOutA.TabIndex = 30;
            this.btnSetCurrentDacOutA.Text = "Set";
            this.btnSetCurrentDacOutA.UseVisualStyleBackColor = true;
            // 
            // btnSetVoltageDac
            // 
            this.btnSetVoltageDac.Location = new System.Drawing.Point(166, 50);
            this.btnSetVoltageDac.Name = "btnSetVoltageDac";
            this.btnSetVoltageDac.Size = new System.Drawing.Size(34, 23);
            this.btnSetVoltageDac.TabIndex = 29;
            this.btnSetVoltageDac.Text = "Set";
            this.btnSetVoltageDac.UseVisualStyleBackColor = true;
            // 
            // cbVoltageDacPd
            // 
            this.cbVoltageDacPd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVoltageDacPd.FormattingEnabled = true;
            this.cbVoltageDacPd.Location = new System.Drawing.Point(217, 52);
            this.cbVoltageDacPd.Name = "cbVoltageDacPd";
            this.cbVoltageDacPd.Size = new System.Drawing.Size(90, 21);
            this.cbVoltageDacPd.TabIndex = 28;
            // 
            // cbEnableOpa2
            // 
            this.cbEnableOpa2.AutoSize = true;
            this.cbEnableOpa2.Location = new System.Drawing.Point(217, 185);
            this.cbEnableOpa2.Name = "cbEnableOpa2";
            this.cbEnableOpa2.Size = new System.Drawing.Size(90, 17);
            this.cbEnableOpa2.TabIndex = 27;
            this.cbEnableOpa2.Text = "Enable OPA2";
            this.cbEnableOpa2.UseVisualStyleBackColor = true;
            // 
            // tbCurrentDacOutD
            // 
            this.tbCurrentDacOutD.Location = new System.Drawing.Point(108, 160);
            this.tbCurrentDacOutD.Name = "tbCurrentDacOutD";
            this.tbCurrentDacOutD.Size = new System.Drawing.Size(52, 20);
            this.tbCurrentDacOutD.TabIndex = 23;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(70, 163);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "Offset";
            // 
            // tbCurrentDacOutC
            // 
            this.tbCurrentDacOutC.Location = new System.Drawing.Point(108, 134);
            this.tbCurrentDacOutC.Name = "tbCurrentDacOutC";
            this.tbCurrentDacOutC.Size = new System.Drawing.Size(52, 20);
            this.tbCurrentDacOutC.TabIndex = 21;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(70, 137);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "0.1k";
            // 
            // tbCurrentDacOutB
            // 
            this.tbCurrentDacOutB.Location = new System.Drawing.Point(108, 108);
            this.tbCurrentDacOutB.Name = "tbCurrentDacOutB";
            this.tbCurrentDacOutB.Size = new System.Drawing.Size(52, 20);
            this.tbCurrentDacOutB.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(70, 111);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "1k";
            // 
            // cbITestSwitch
            // 
            this.cbITestSwitch.AutoSize = true;
            this.cbITestSwitch.Location = new System.Drawing.Point(326, 185);
            this.cbITestSwitch.Name = "cbITestSwitch";
            this.cbITestSwitch.Size = new System.Drawing.Size(85, 17);
            this.cbITestSwitch.TabIndex = 17;
            this.cbITestSwitch.Text = "ITest Switch";
            this.cbITestSwitch.UseVisualStyleBackColor = true;
            // 
            // cbCurrentSwitch
            // 
            this.cbCurrentSwitch.AutoSize = true;
            this.cbCurrentSwitch.Location = new System.Drawing.Point(326, 84);
            this.cbCurrentSwitch.Name = "cbCurrentSwitch";
            this.cbCurrentSwitch.Size = new System.Drawing.Size(113, 17);
            this.cbCurrentSwitch.TabIndex = 16;
            this.cbCurrentSwitch.Text = "Connect to Output";
            this.cbCurrentSwitch.UseVisualStyleBackColor = true;
            // 
            // tbCurrentDacOutA
            // 
            this.tbCurrentDacOutA.Location = new System.Drawing.Point(108, 82);
            this.tbCurrentDacOutA.Name = "tbCurrentDacOutA";
            this.tbCurrentDacOutA.Size = new System.Drawing.Size(52, 20);
            this.tbCurrentDacOutA.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(70, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "10k";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Current:";
            // 
            // tbVoltageDac
            // 
            this.tbVoltageDac.Location = new System.Drawing.Point(108, 52);
            this.tbVoltageDac.Name = "tbVoltageDac";
            this.tbVoltageDac.Size = new System.Drawing.Size(52, 20);
            this.tbVoltageDac.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(70, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "DAC";
            // 
            // cbVoltageSwitch
            // 
            this.cbVoltageSwitch.AutoSize = true;
            this.cbVoltageSwitch.Location = new System.Drawing.Point(326, 54);
            this.cbVoltageSwitch.Name = "cbVoltageSwitch";
            this.cbVoltageSwitch.Size = new System.Drawing.Size(113, 17);
            this.cbVoltageSwitch.TabIndex = 10;
            this.cbVoltageSwitch.Text = "Connect to Output";
            this.cbVoltageSwitch.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Voltage:";
            // 
            // cbLEDBlue
            // 
            this.cbLEDBlue.AutoSize = true;
            this.cbLEDBlue.Location = new System.Drawing.Point(179, 28);
            this.cbLEDBlue.Name = "cbLEDBlue";
            this.cbLEDBlue.Size = new System.Drawing.Size(46, 17);
            this.cbLEDBlue.TabIndex = 8;
            this.cbLEDBlue.Text = "blue";
            this.cbLEDBlue.UseVisualStyleBackColor = true;
            // 
            // cbLEDGreen
            // 
            this.cbLEDGreen.AutoSize = true;
            this.cbLEDGreen.Location = new System.Drawing.Point(120, 28);
            this.cbLEDGreen.Name = "cbLEDGreen";
            this.cbLEDGreen.Size = new System.Drawing.Size(53, 17);
            this.cbLEDGreen.TabIndex = 7;
            this.cbLEDGreen.Text = "green";
            this.cbLEDGreen.UseVisualStyleBackColor = true;
            // 
            // cbLEDRed
            // 
            this.cbLEDRed.AutoSize = true;
            this.cbLEDRed.Location = new System.Drawing.Point(73, 28);
            this.cbLEDRed.Name = "cbLEDRed";
            this.cbLEDRed.Size = new System.Drawing.Size(41, 17);
            this.cbLEDRed.TabIndex = 6;
            this.cbLEDRed.Text = "red";
            this.cbLEDRed.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "LED:";
            // 
            // tbAdcRawVolt
            // 
            this.tbAdcRawVolt.Location = new System.Drawing.Point(99, 48);
            this.tbAdcRawVolt.Name = "tbAdcRawVolt";
            this.tbAdcRawVolt.ReadOnly = true;
            this.tbAdcRawVolt.Size = new System.Drawing.Size(56, 20);
            this.tbAdcRawVolt.TabIndex = 46;
            this.tbAdcRawVolt.TabStop = false;
            // 
            // tbAdcRaw
            // 
            this.tbAdcRaw.Location = new System.Drawing.Point(53, 48);
            this.tbAdcRaw.Name = "tbAdcRaw";
            this.tbAdcRaw.ReadOnly = true;
            this.tbAdcRaw.Size = new System.Drawing.Size(40, 20);
            this.tbAdcRaw.TabIndex = 44;
            this.tbAdcRaw.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 51);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(27, 13);
            this.label15.TabIndex = 43;
            this.label15.Text = "raw:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbDacBits);
            this.groupBox2.Controls.Add(this.tbCurrentResolution);
            this.groupBox2.Controls.Add(this.tbCurrentRange);
            this.groupBox2.Controls.Add(this.tbVoltageResolution);
            this.groupBox2.Controls.Add(this.tbVoltageRange);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(3, 342);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(454, 78);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Hardware Info";
            // 
            // tbDacBits
            // 
            this.tbDacBits.Location = new System.Drawing.Point(405, 24);
            this.tbDacBits.Name = "tbDacBits";
            this.tbDacBits.ReadOnly = true;
            this.tbDacBits.Size = new System.Drawing.Size(34, 20);
            this.tbDacBits.TabIndex = 46;
            this.tbDacBits.TabStop = false;
            // 
            // tbCurrentResolution
            // 
            this.tbCurrentResolution.Location = new System.Drawing.Point(280, 50);
            this.tbCurrentResolution.Name = "tbCurrentResolution";
            this.tbCurrentResolution.ReadOnly = true;
            this.tbCurrentResolution.Size = new System.Drawing.Size(52, 20);
            this.tbCurrentResolution.TabIndex = 45;
            this.tbCurrentResolution.TabStop = false;
            // 
            // tbCurrentRange
            // 
            this.tbCurrentRange.Location = new System.Drawing.Point(280, 24);
            this.tbCurrentRange.Name = "tbCurrentRange";
            this.tbCurrentRange.ReadOnly = true;
            this.tbCurrentRange.Size = new System.Drawing.Size(52, 20);
            this.tbCurrentRange.TabIndex = 44;
            this.tbCurrentRange.TabStop = false;
            // 
            // tbVoltageResolution
            // 
            this.tbVoltageResolution.Location = new System.Drawing.Point(113, 50);
            this.tbVoltageResolution.Name = "tbVoltageResolution";
            this.tbVoltageResolution.ReadOnly = true;
            this.tbVoltageResolution.Size = new System.Drawing.Size(52, 20);
            this.tbVoltageResolution.TabIndex = 43;
            this.tbVoltageResolution.TabStop = false;
            // 
            // tbVoltageRange
            // 
            this.tbVoltageRange.Location = new System.Drawing.Point(113, 24);
            this.tbVoltageRange.Name = "tbVoltageRange";
            this.tbVoltageRange.ReadOnly = true;
            this.tbVoltageRange.Size = new System.Drawing.Size(52, 20);
            this.tbVoltageRange.TabIndex = 42;
            this.tbVoltageRange.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(347, 27);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(52, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "DAC Bits:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(179, 53);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(97, 13);
            this.label13.TabIndex = 3;
            this.label13.Text = "Current Resolution:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(179, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Current Range:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 53);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(99, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Voltage Resolution:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(81, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Voltage Range:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbForceCalib);
            this.groupBox3.Controls.Add(this.cbEnableCalib);
            this.groupBox3.Controls.Add(this.btnCalibrateAdcOffset);
            this.groupBox3.Controls.Add(this.tbAdcOffsetVolt);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.tbAdcOffset);
            this.groupBox3.Controls.Add(this.tbAdcAverageVolt);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.tbAdcAverage);
            this.groupBox3.Controls.Add(this.tbAdcRealVolt);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.tbAdcReal);
            this.groupBox3.Controls.Add(this.btnStoreAdcOffset);
            this.groupBox3.Controls.Add(this.btnSetAdcOffset);
            this.groupBox3.Controls.Add(this.tbAdcRawVolt);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.tbAdcRaw);
            this.groupBox3.Location = new System.Drawing.Point(3, 223);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(454, 113);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "ADC";
            // 
            // btnCalibrateAdcOffset
            // 
            this.btnCalibrateAdcOffset.Location = new System.Drawing.Point(230, 74);
            this.btnCalibrateAdcOffset.Name = "btnCalibrateAdcOffset";
            this.btnCalibrateAdcOffset.Size = new System.Drawing.Size(199, 23);
            this.btnCalibrateAdcOffset.TabIndex = 61;
            this.btnCalibrateAdcOffset.Text = "Calibrate ADC Offset";
            this.btnCalibrateAdcOffset.UseVisualStyleBackColor = true;
            // 
            // tbAdcOffsetVolt
            // 
            this.tbAdcOffsetVolt.Location = new System.Drawing.Point(276, 48);
            this.tbAdcOffsetVolt.Name = "tbAdcOffsetVolt";
            this.tbAdcOffsetVolt.ReadOnly = true;
            this.tbAdcOffsetVolt.Size = new System.Drawing.Size(56, 20);
            this.tbAdcOffsetVolt.TabIndex = 60;
            this.tbAdcOffsetVolt.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(163, 51);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 13);
            this.label16.TabIndex = 58;
            this.label16.Text = "ADC Offset:";
            // 
            // tbAdcOffset
            // 
            this.tbAdcOffset.Location = new System.Drawing.Point(230, 48);
            this.tbAdcOffset.Name = "tbAdcOffset";
            this.tbAdcOffset.Size = new System.Drawing.Size(40, 20);
            this.tbAdcOffset.TabIndex = 59;
            // 
            // tbAdcAverageVolt
            // 
            this.tbAdcAverageVolt.Location = new System.Drawing.Point(276, 22);
            this.tbAdcAverageVolt.Name = "tbAdcAverageVolt";
            this.tbAdcAverageVolt.ReadOnly = true;
            this.tbAdcAverageVolt.Size = new System.Drawing.Size(56, 20);
            this.tbAdcAverageVolt.TabIndex = 57;
            this.tbAdcAverageVolt.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(176, 25);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 13);
            this.label18.TabIndex = 55;
            this.label18.Text = "Average:";
            // 
            // tbAdcAverage
            // 
            this.tbAdcAverage.Location = new System.Drawing.Point(230, 22);
            this.tbAdcAverage.Name = "tbAdcAverage";
            this.tbAdcAverage.ReadOnly = true;
            this.tbAdcAverage.Size = new System.Drawing.Size(40, 20);
            this.tbAdcAverage.TabIndex = 56;
            this.tbAdcAverage.TabStop = false;
            // 
            // tbAdcRealVolt
            // 
            this.tbAdcRealVolt.Location = new System.Drawing.Point(99, 22);
            this.tbAdcRealVolt.Name = "tbAdcRealVolt";
            this.tbAdcRealVolt.ReadOnly = true;
            this.tbAdcRealVolt.Size = new System.Drawing.Size(56, 20);
            this.tbAdcRealVolt.TabIndex = 54;
            this.tbAdcRealVolt.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 13);
            this.label17.TabIndex = 52;
            this.label17.Text = "Real:";
            // 
            // tbAdcReal
            // 
            this.tbAdcReal.Location = new System.Drawing.Point(53, 22);
            this.tbAdcReal.Name = "tbAdcReal";
            this.tbAdcReal.ReadOnly = true;
            this.tbAdcReal.Size = new System.Drawing.Size(40, 20);
            this.tbAdcReal.TabIndex = 53;
            this.tbAdcReal.TabStop = false;
            // 
            // btnStoreAdcOffset
            // 
            this.btnStoreAdcOffset.Location = new System.Drawing.Point(378, 46);
            this.btnStoreAdcOffset.Name = "btnStoreAdcOffset";
            this.btnStoreAdcOffset.Size = new System.Drawing.Size(51, 23);
            this.btnStoreAdcOffset.TabIndex = 51;
            this.btnStoreAdcOffset.Text = "Store";
            this.btnStoreAdcOffset.UseVisualStyleBackColor = true;
            // 
            // btnSetAdcOffset
            // 
            this.btnSetAdcOffset.Location = new System.Drawing.Point(338, 46);
            this.btnSetAdcOffset.Name = "btnSetAdcOffset";
            this.btnSetAdcOffset.Size = new System.Drawing.Size(34, 23);
            this.btnSetAdcOffset.TabIndex = 50;
            this.btnSetAdcOffset.Text = "Set";
            this.btnSetAdcOffset.UseVisualStyleBackColor = true;
            // 
            // cbEnableCalib
            // 
            this.cbEnableCalib.AutoSize = true;
            this.cbEnableCalib.Location = new System.Drawing.Point(20, 78);
            this.cbEnableCalib.Name = "cbEnableCalib";
            this.cbEnableCalib.Size = new System.Drawing.Size(85, 17);
            this.cbEnableCalib.TabIndex = 63;
            this.cbEnableCalib.Text = "Enable Calib";
            this.cbEnableCalib.UseVisualStyleBackColor = true;
            // 
            // cbForceCalib
            // 
            this.cbForceCalib.AutoSize = true;
            this.cbForceCalib.Location = new System.Drawing.Point(120, 78);
            this.cbForceCalib.Name = "cbForceCalib";
            this.cbForceCalib.Size = new System.Drawing.Size(79, 17);
            this.cbForceCalib.TabIndex = 64;
            this.cbForceCalib.Text = "Force Calib";
            this.cbForceCalib.UseVisualStyleBackColor = true;
            // 
            // Stg5Channel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "Stg5Channel";
            this.Size = new System.Drawing.Size(474, 428);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.CheckBox cbLEDBlue;
        internal System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.TextBox tbCurrentDacOutD;
        internal System.Windows.Forms.TextBox tbCurrentDacOutC;
        internal System.Windows.Forms.TextBox tbCurrentDacOutB;
        internal System.Windows.Forms.CheckBox cbITestSwitch;
        internal System.Windows.Forms.CheckBox cbCurrentSwitch;
        internal System.Windows.Forms.TextBox tbCurrentDacOutA;
        internal System.Windows.Forms.TextBox tbVoltageDac;
        internal System.Windows.Forms.CheckBox cbVoltageSwitch;
        internal System.Windows.Forms.CheckBox cbLEDGreen;
        internal System.Windows.Forms.CheckBox cbLEDRed;
        internal System.Windows.Forms.CheckBox cbEnableOpa2;
        internal System.Windows.Forms.ComboBox cbVoltageDacPd;
        internal System.Windows.Forms.ComboBox cbCurrentDacPdD;
        internal System.Windows.Forms.ComboBox cbCurrentDacPdC;
        internal System.Windows.Forms.ComboBox cbCurrentDacPdB;
        internal System.Windows.Forms.ComboBox cbCurrentDacPdA;
        internal System.Windows.Forms.Button btnSetCurrentDacOutD;
        internal System.Windows.Forms.Button btnSetCurrentDacOutC;
        internal System.Windows.Forms.Button btnSetCurrentDacOutB;
        internal System.Windows.Forms.Button btnSetCurrentDacOutA;
        internal System.Windows.Forms.Button btnSetVoltageDac;
        internal System.Windows.Forms.CheckBox cbCurrentStream;
        internal System.Windows.Forms.CheckBox cbVoltageStream;
        internal System.Windows.Forms.TextBox tbStreamAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.TextBox tbDacBits;
        internal System.Windows.Forms.TextBox tbCurrentResolution;
        internal System.Windows.Forms.TextBox tbCurrentRange;
        internal System.Windows.Forms.TextBox tbVoltageResolution;
        internal System.Windows.Forms.TextBox tbVoltageRange;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        internal System.Windows.Forms.CheckBox cbLEDSync;
        internal System.Windows.Forms.TextBox tbAdcRaw;
        private System.Windows.Forms.Label label15;
        internal System.Windows.Forms.TextBox tbAdcRawVolt;
        internal System.Windows.Forms.Button btnStoreCurrentDacOutDInEeprom;
        private System.Windows.Forms.GroupBox groupBox3;
        internal System.Windows.Forms.TextBox tbAdcOffsetVolt;
        private System.Windows.Forms.Label label16;
        internal System.Windows.Forms.TextBox tbAdcOffset;
        internal System.Windows.Forms.TextBox tbAdcAverageVolt;
        private System.Windows.Forms.Label label18;
        internal System.Windows.Forms.TextBox tbAdcAverage;
        internal System.Windows.Forms.TextBox tbAdcRealVolt;
        private System.Windows.Forms.Label label17;
        internal System.Windows.Forms.TextBox tbAdcReal;
        internal System.Windows.Forms.Button btnStoreAdcOffset;
        internal System.Windows.Forms.Button btnSetAdcOffset;
        internal System.Windows.Forms.Button btnCalibrateDacOffset;
        internal System.Windows.Forms.Button btnCalibrateAdcOffset;
        internal System.Windows.Forms.CheckBox cbForceCalib;
        internal System.Windows.Forms.CheckBox cbEnableCalib;
    }
}
