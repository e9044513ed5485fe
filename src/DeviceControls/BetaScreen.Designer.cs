using System;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DataStructures;

namespace TalvoTro.DeviceControls
{
    partial class BetaScreen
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
            this.tbPwr = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbP = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbI = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbU = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbTcxMaxP = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbEnableInternalRegulator = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.btnTcxSet = new System.Windows.Forms.Button();
            this.tbTcxI = new System.Windows.Forms.TextBox();
            this.btnTcxRead = new System.Windows.Forms.Button();
            this.tbTcxP = new System.Windows.Forms.TextBox();
            this.tbTcxTempHires = new System.Windows.Forms.TextBox();
            this.tbTcxSetpoint = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbTcxTemp = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbFrequency = new System.Windows.Forms.ComboBox();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.cbStg5S = new System.Windows.Forms.CheckBox();
            this.cbStg4S = new System.Windows.Forms.CheckBox();
            this.cbStg3S = new System.Windows.Forms.CheckBox();
            this.cbStg2S = new System.Windows.Forms.CheckBox();
            this.cbStg1S = new System.Windows.Forms.CheckBox();
            this.cbStg5M = new System.Windows.Forms.CheckBox();
            this.cbStg4M = new System.Windows.Forms.CheckBox();
            this.cbStg3M = new System.Windows.Forms.CheckBox();
            this.cbStg2M = new System.Windows.Forms.CheckBox();
            this.cbStg1M = new System.Windows.Forms.CheckBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.cbVoltageCurrent = new System.Windows.Forms.ComboBox();
            this.cbStgRun = new System.Windows.Forms.CheckBox();
            this.btnStgDownload = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.tbStgOffset = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tbStgAmplitude = new System.Windows.Forms.TextBox();
            this.ADC = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbChannel7 = new System.Windows.Forms.TextBox();
            this.tbChannel6 = new System.Windows.Forms.TextBox();
            this.tbChannel5 = new System.Windows.Forms.TextBox();
            this.tbChannel4 = new System.Windows.Forms.TextBox();
            this.tbChannel3 = new System.Windows.Forms.TextBox();
            this.tbChannel2 = new System.Windows.Forms.TextBox();
            this.tbChannel1 = new System.Windows.Forms.TextBox();
            this.tbChannel0 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnDacStepSizePermanent = new System.Windows.Forms.Button();
            this.btnDacStepSize = new System.Windows.Forms.Button();
            this.tbDacStepSize = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbWriteAtOnce = new System.Windows.Forms.Button();
            this.tbDacPowerNew = new System.Windows.Forms.TextBox();
            this.tbAdc = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSetTemp = new System.Windows.Forms.Button();
            this.tbTargetAdc = new System.Windows.Forms.TextBox();
            this.tbTargetVoltage = new System.Windows.Forms.TextBox();
            this.tbTargetResistiance = new System.Windows.Forms.TextBox();
            this.tbTargetTemp = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbDacVoltage = new System.Windows.Forms.TextBox();
            this.tbTemperature = new System.Windows.Forms.TextBox();
            this.tbResistance = new System.Windows.Forms.TextBox();
            this.tbAdcVoltage = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbWrite = new System.Windows.Forms.Button();
            this.tbDacPower = new System.Windows.Forms.TextBox();
            this.cbAutoUpdate = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbId = new System.Windows.Forms.TextBox();
            this.cbSCU = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbHeadstage = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.ADC.SuspendLayout();
            this.groupBox3.SuspendLayout();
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbPwr);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.tbP);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.tbI);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.tbU);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.tbTcxMaxP);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.cbEnableInternalRegulator);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.btnTcxSet);
            this.groupBox1.Controls.Add(this.tbTcxI);
            this.groupBox1.Controls.Add(this.btnTcxRead);
            this.groupBox1.Controls.Add(this.tbTcxP);
            this.groupBox1.Controls.Add(this.tbTcxTempHires);
            this.groupBox1.Controls.Add(this.tbTcxSetpoint);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.tbTcxTemp);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(636, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(620, 183);
            this.groupBox1.TabIndex = 74;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "TCX Functions";
            // 
            // tbPwr
            // 
            this.tbPwr.Location = new System.Drawing.Point(516, 123);
            this.tbPwr.Name = "tbPwr";
            this.tbPwr.Size = new System.Drawing.Size(70, 20);
            this.tbPwr.TabIndex = 91;
            this.tbPwr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(372, 126);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(40, 13);
            this.label23.TabIndex = 90;
            this.label23.Text = "Power:";
            // 
            // tbP
            // 
            this.tbP.Location = new System.Drawing.Point(418, 123);
            this.tbP.Name = "tbP";
            this.tbP.Size = new System.Drawing.Size(70, 20);
            this.tbP.TabIndex = 89;
            this.tbP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(232, 126);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(44, 13);
            this.label22.TabIndex = 88;
            this.label22.Text = "Current:";
            // 
            // tbI
            // 
            this.tbI.Location = new System.Drawing.Point(285, 123);
            this.tbI.Name = "tbI";
            this.tbI.Size = new System.Drawing.Size(70, 20);
            this.tbI.TabIndex = 87;
            this.tbI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(55, 126);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(43, 13);
            this.label21.TabIndex = 86;
            this.label21.Text = "Voltage";
            // 
            // tbU
            // 
            this.tbU.Location = new System.Drawing.Point(108, 123);
            this.tbU.Name = "tbU";
            this.tbU.Size = new System.Drawing.Size(70, 20);
            this.tbU.TabIndex = 85;
            this.tbU.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(54, 153);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(40, 13);
            this.label20.TabIndex = 84;
            this.label20.Text = "Max P:";
            // 
            // tbTcxMaxP
            // 
            this.tbTcxMaxP.Location = new System.Drawing.Point(107, 149);
            this.tbTcxMaxP.Name = "tbTcxMaxP";
            this.tbTcxMaxP.Size = new System.Drawing.Size(70, 20);
            this.tbTcxMaxP.TabIndex = 83;
            this.tbTcxMaxP.Text = "1";
            this.tbTcxMaxP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(55, 100);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(13, 13);
            this.label18.TabIndex = 82;
            this.label18.Text = "I:";
            // 
            // cbEnableInternalRegulator
            // 
            this.cbEnableInternalRegulator.AutoSize = true;
            this.cbEnableInternalRegulator.Location = new System.Drawing.Point(406, 21);
            this.cbEnableInternalRegulator.Name = "cbEnableInternalRegulator";
            this.cbEnableInternalRegulator.Size = new System.Drawing.Size(132, 17);
            this.cbEnableInternalRegulator.TabIndex = 79;
            this.cbEnableInternalRegulator.Text = "Enable TCX Regulator";
            this.cbEnableInternalRegulator.UseVisualStyleBackColor = true;
            this.cbEnableInternalRegulator.CheckedChanged += new System.EventHandler(this.cbEnableInternalRegulator_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(55, 75);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(17, 13);
            this.label19.TabIndex = 81;
            this.label19.Text = "P:";
            // 
            // btnTcxSet
            // 
            this.btnTcxSet.Location = new System.Drawing.Point(310, 43);
            this.btnTcxSet.Name = "btnTcxSet";
            this.btnTcxSet.Size = new System.Drawing.Size(75, 23);
            this.btnTcxSet.TabIndex = 75;
            this.btnTcxSet.Text = "Set";
            this.btnTcxSet.UseVisualStyleBackColor = true;
            this.btnTcxSet.Click += new System.EventHandler(this.btnTcxSet_Click);
            // 
            // tbTcxI
            // 
            this.tbTcxI.Location = new System.Drawing.Point(108, 97);
            this.tbTcxI.Name = "tbTcxI";
            this.tbTcxI.Size = new System.Drawing.Size(70, 20);
            this.tbTcxI.TabIndex = 80;
            this.tbTcxI.Text = "0.1";
            this.tbTcxI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnTcxRead
            // 
            this.btnTcxRead.Location = new System.Drawing.Point(310, 17);
            this.btnTcxRead.Name = "btnTcxRead";
            this.btnTcxRead.Size = new System.Drawing.Size(75, 23);
            this.btnTcxRead.TabIndex = 74;
            this.btnTcxRead.Text = "Read";
            this.btnTcxRead.UseVisualStyleBackColor = true;
            this.btnTcxRead.Click += new System.EventHandler(this.btnTcxRead_Click);
            // 
            // tbTcxP
            // 
            this.tbTcxP.Location = new System.Drawing.Point(108, 71);
            this.tbTcxP.Name = "tbTcxP";
            this.tbTcxP.Size = new System.Drawing.Size(70, 20);
            this.tbTcxP.TabIndex = 79;
            this.tbTcxP.Text = "1";
            this.tbTcxP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbTcxTempHires
            // 
            this.tbTcxTempHires.Location = new System.Drawing.Point(186, 19);
            this.tbTcxTempHires.Name = "tbTcxTempHires";
            this.tbTcxTempHires.ReadOnly = true;
            this.tbTcxTempHires.Size = new System.Drawing.Size(70, 20);
            this.tbTcxTempHires.TabIndex = 12;
            // 
            // tbTcxSetpoint
            // 
            this.tbTcxSetpoint.Location = new System.Drawing.Point(108, 45);
            this.tbTcxSetpoint.Name = "tbTcxSetpoint";
            this.tbTcxSetpoint.Size = new System.Drawing.Size(70, 20);
            this.tbTcxSetpoint.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(23, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Setpoint:";
            // 
            // tbTcxTemp
            // 
            this.tbTcxTemp.Location = new System.Drawing.Point(110, 19);
            this.tbTcxTemp.Name = "tbTcxTemp";
            this.tbTcxTemp.ReadOnly = true;
            this.tbTcxTemp.Size = new System.Drawing.Size(70, 20);
            this.tbTcxTemp.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Temperature:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbFrequency);
            this.groupBox2.Controls.Add(this.cbUnit);
            this.groupBox2.Controls.Add(this.cbStg5S);
            this.groupBox2.Controls.Add(this.cbStg4S);
            this.groupBox2.Controls.Add(this.cbStg3S);
            this.groupBox2.Controls.Add(this.cbStg2S);
            this.groupBox2.Controls.Add(this.cbStg1S);
            this.groupBox2.Controls.Add(this.cbStg5M);
            this.groupBox2.Controls.Add(this.cbStg4M);
            this.groupBox2.Controls.Add(this.cbStg3M);
            this.groupBox2.Controls.Add(this.cbStg2M);
            this.groupBox2.Controls.Add(this.cbStg1M);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.cbVoltageCurrent);
            this.groupBox2.Controls.Add(this.cbStgRun);
            this.groupBox2.Controls.Add(this.btnStgDownload);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.tbStgOffset);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.tbStgAmplitude);
            this.groupBox2.Location = new System.Drawing.Point(3, 209);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(620, 106);
            this.groupBox2.TabIndex = 82;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Stimulation";
            // 
            // cbFrequency
            // 
            this.cbFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrequency.FormattingEnabled = true;
            this.cbFrequency.Location = new System.Drawing.Point(452, 19);
            this.cbFrequency.Name = "cbFrequency";
            this.cbFrequency.Size = new System.Drawing.Size(74, 21);
            this.cbFrequency.TabIndex = 116;
            // 
            // cbUnit
            // 
            this.cbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnit.FormattingEnabled = true;
            this.cbUnit.Location = new System.Drawing.Point(295, 19);
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Size = new System.Drawing.Size(54, 21);
            this.cbUnit.TabIndex = 115;
            // 
            // cbStg5S
            // 
            this.cbStg5S.AutoSize = true;
            this.cbStg5S.Location = new System.Drawing.Point(325, 88);
            this.cbStg5S.Name = "cbStg5S";
            this.cbStg5S.Size = new System.Drawing.Size(15, 14);
            this.cbStg5S.TabIndex = 114;
            this.cbStg5S.Tag = "4";
            this.cbStg5S.UseVisualStyleBackColor = true;
            this.cbStg5S.CheckedChanged += new System.EventHandler(this.cbStg_CheckedChanged);
            // 
            // cbStg4S
            // 
            this.cbStg4S.AutoSize = true;
            this.cbStg4S.Location = new System.Drawing.Point(270, 88);
            this.cbStg4S.Name = "cbStg4S";
            this.cbStg4S.Size = new System.Drawing.Size(15, 14);
            this.cbStg4S.TabIndex = 113;
            this.cbStg4S.Tag = "3";
            this.cbStg4S.UseVisualStyleBackColor = true;
            this.cbStg4S.CheckedChanged += new System.EventHandler(this.cbStg_CheckedChanged);
            // 
            // cbStg3S
            // 
            this.cbStg3S.AutoSize = true;
            this.cbStg3S.Location = new System.Drawing.Point(215, 88);
            this.cbStg3S.Name = "cbStg3S";
            this.cbStg3S.Size = new System.Drawing.Size(15, 14);
            this.cbStg3S.TabIndex = 112;
            this.cbStg3S.Tag = "2";
            this.cbStg3S.UseVisualStyleBackColor = true;
            this.cbStg3S.CheckedChanged += new System.EventHandler(this.cbStg_CheckedChanged);
            // 
            // cbStg2S
            // 
            this.cbStg2S.AutoSize = true;
            this.cbStg2S.Location = new System.Drawing.Point(159, 88);
            this.cbStg2S.Name = "cbStg2S";
            this.cbStg2S.Size = new System.Drawing.Size(15, 14);
            this.cbStg2S.TabIndex = 111;
            this.cbStg2S.Tag = "1";
            this.cbStg2S.UseVisualStyleBackColor = true;
            this.cbStg2S.CheckedChanged += new System.EventHandler(this.cbStg_CheckedChanged);
            // 
            // cbStg1S
            // 
            this.cbStg1S.AutoSize = true;
            this.cbStg1S.Location = new System.Drawing.Point(102, 88);
            this.cbStg1S.Name = "cbStg1S";
            this.cbStg1S.Size = new System.Drawing.Size(15, 14);
            this.cbStg1S.TabIndex = 110;
            this.cbStg1S.Tag = "0";
            this.cbStg1S.UseVisualStyleBackColor = true;
            this.cbStg1S.CheckedChanged += new System.EventHandler(this.cbStg_CheckedChanged);
            // 
            // cbStg5M
            // 
            this.cbStg5M.AutoSize = true;
            this.cbStg5M.Location = new System.Drawing.Point(325, 68);
            this.cbStg5M.Name = "cbStg5M";
            this.cbStg5M.Size = new System.Drawing.Size(15, 14);
            this.cbStg5M.TabIndex = 109;
            this.cbStg5M.Tag = "4";
            this.cbStg5M.UseVisualStyleBackColor = true;
            this.cbStg5M.CheckedChanged += new System.EventHandler(this.cbStg_CheckedChanged);
            // 
            // cbStg4M
            // 
            this.cbStg4M.AutoSize = true;
            this.cbStg4M.Location = new System.Drawing.Point(270, 68);
            this.cbStg4M.Name = "cbStg4M";
            this.cbStg4M.Size = new System.Drawing.Size(15, 14);
            this.cbStg4M.TabIndex = 108;
            this.cbStg4M.Tag = "3";
            this.cbStg4M.UseVisualStyleBackColor = true;
            this.cbStg4M.CheckedChanged += new System.EventHandler(this.cbStg_CheckedChanged);
            // 
            // cbStg3M
            // 
            this.cbStg3M.AutoSize = true;
            this.cbStg3M.Location = new System.Drawing.Point(215, 68);
            this.cbStg3M.Name = "cbStg3M";
            this.cbStg3M.Size = new System.Drawing.Size(15, 14);
            this.cbStg3M.TabIndex = 107;
            this.cbStg3M.Tag = "2";
            this.cbStg3M.UseVisualStyleBackColor = true;
            this.cbStg3M.CheckedChanged += new System.EventHandler(this.cbStg_CheckedChanged);
            // 
            // cbStg2M
            // 
            this.cbStg2M.AutoSize = true;
            this.cbStg2M.Location = new System.Drawing.Point(159, 68);
            this.cbStg2M.Name = "cbStg2M";
            this.cbStg2M.Size = new System.Drawing.Size(15, 14);
            this.cbStg2M.TabIndex = 106;
            this.cbStg2M.Tag = "1";
            this.cbStg2M.UseVisualStyleBackColor = true;
            this.cbStg2M.CheckedChanged += new System.EventHandler(this.cbStg_CheckedChanged);
            // 
            // cbStg1M
            // 
            this.cbStg1M.AutoSize = true;
            this.cbStg1M.Location = new System.Drawing.Point(102, 68);
            this.cbStg1M.Name = "cbStg1M";
            this.cbStg1M.Size = new System.Drawing.Size(15, 14);
            this.cbStg1M.TabIndex = 105;
            this.cbStg1M.Tag = "0";
            this.cbStg1M.UseVisualStyleBackColor = true;
            this.cbStg1M.CheckedChanged += new System.EventHandler(this.cbStg_CheckedChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(327, 52);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(13, 13);
            this.label33.TabIndex = 104;
            this.label33.Text = "5";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(272, 52);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(13, 13);
            this.label32.TabIndex = 103;
            this.label32.Text = "4";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(217, 52);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(13, 13);
            this.label31.TabIndex = 102;
            this.label31.Text = "3";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(161, 52);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(13, 13);
            this.label30.TabIndex = 101;
            this.label30.Text = "2";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(104, 52);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(13, 13);
            this.label29.TabIndex = 100;
            this.label29.Text = "1";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(23, 89);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 13);
            this.label28.TabIndex = 99;
            this.label28.Text = "Stimulate:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(23, 69);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(51, 13);
            this.label27.TabIndex = 98;
            this.label27.Text = "Measure:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(23, 52);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(49, 13);
            this.label26.TabIndex = 97;
            this.label26.Text = "Channel:";
            // 
            // cbVoltageCurrent
            // 
            this.cbVoltageCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVoltageCurrent.FormattingEnabled = true;
            this.cbVoltageCurrent.Location = new System.Drawing.Point(362, 19);
            this.cbVoltageCurrent.Name = "cbVoltageCurrent";
            this.cbVoltageCurrent.Size = new System.Drawing.Size(81, 21);
            this.cbVoltageCurrent.TabIndex = 96;
            this.cbVoltageCurrent.SelectedIndexChanged += new System.EventHandler(this.cbVoltageCurrent_SelectedIndexChanged);
            // 
            // cbStgRun
            // 
            this.cbStgRun.AutoSize = true;
            this.cbStgRun.Location = new System.Drawing.Point(550, 51);
            this.cbStgRun.Name = "cbStgRun";
            this.cbStgRun.Size = new System.Drawing.Size(46, 17);
            this.cbStgRun.TabIndex = 82;
            this.cbStgRun.Text = "Run";
            this.cbStgRun.UseVisualStyleBackColor = true;
            this.cbStgRun.CheckedChanged += new System.EventHandler(this.cbStgRun_CheckedChanged);
            // 
            // btnStgDownload
            // 
            this.btnStgDownload.Location = new System.Drawing.Point(539, 17);
            this.btnStgDownload.Name = "btnStgDownload";
            this.btnStgDownload.Size = new System.Drawing.Size(75, 23);
            this.btnStgDownload.TabIndex = 92;
            this.btnStgDownload.Text = "Download";
            this.btnStgDownload.UseVisualStyleBackColor = true;
            this.btnStgDownload.Click += new System.EventHandler(this.btnStgDownload_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(168, 22);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(38, 13);
            this.label25.TabIndex = 95;
            this.label25.Text = "Offset:";
            // 
            // tbStgOffset
            // 
            this.tbStgOffset.Location = new System.Drawing.Point(210, 19);
            this.tbStgOffset.Name = "tbStgOffset";
            this.tbStgOffset.Size = new System.Drawing.Size(70, 20);
            this.tbStgOffset.TabIndex = 94;
            this.tbStgOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(23, 22);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(56, 13);
            this.label24.TabIndex = 93;
            this.label24.Text = "Amplitude:";
            // 
            // tbStgAmplitude
            // 
            this.tbStgAmplitude.Location = new System.Drawing.Point(87, 19);
            this.tbStgAmplitude.Name = "tbStgAmplitude";
            this.tbStgAmplitude.Size = new System.Drawing.Size(70, 20);
            this.tbStgAmplitude.TabIndex = 92;
            this.tbStgAmplitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ADC
            // 
            this.ADC.Controls.Add(this.label14);
            this.ADC.Controls.Add(this.label13);
            this.ADC.Controls.Add(this.tbChannel7);
            this.ADC.Controls.Add(this.tbChannel6);
            this.ADC.Controls.Add(this.tbChannel5);
            this.ADC.Controls.Add(this.tbChannel4);
            this.ADC.Controls.Add(this.tbChannel3);
            this.ADC.Controls.Add(this.tbChannel2);
            this.ADC.Controls.Add(this.tbChannel1);
            this.ADC.Controls.Add(this.tbChannel0);
            this.ADC.Location = new System.Drawing.Point(636, 239);
            this.ADC.Name = "ADC";
            this.ADC.Size = new System.Drawing.Size(620, 76);
            this.ADC.TabIndex = 83;
            this.ADC.TabStop = false;
            this.ADC.Text = "ADC";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(25, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(45, 13);
            this.label14.TabIndex = 62;
            this.label14.Text = "ADC_B:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(25, 26);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 61;
            this.label13.Text = "ADC_A:";
            // 
            // tbChannel7
            // 
            this.tbChannel7.Location = new System.Drawing.Point(338, 45);
            this.tbChannel7.Name = "tbChannel7";
            this.tbChannel7.ReadOnly = true;
            this.tbChannel7.Size = new System.Drawing.Size(70, 20);
            this.tbChannel7.TabIndex = 60;
            // 
            // tbChannel6
            // 
            this.tbChannel6.Location = new System.Drawing.Point(262, 45);
            this.tbChannel6.Name = "tbChannel6";
            this.tbChannel6.ReadOnly = true;
            this.tbChannel6.Size = new System.Drawing.Size(70, 20);
            this.tbChannel6.TabIndex = 59;
            // 
            // tbChannel5
            // 
            this.tbChannel5.Location = new System.Drawing.Point(186, 45);
            this.tbChannel5.Name = "tbChannel5";
            this.tbChannel5.ReadOnly = true;
            this.tbChannel5.Size = new System.Drawing.Size(70, 20);
            this.tbChannel5.TabIndex = 58;
            // 
            // tbChannel4
            // 
            this.tbChannel4.Location = new System.Drawing.Point(110, 45);
            this.tbChannel4.Name = "tbChannel4";
            this.tbChannel4.ReadOnly = true;
            this.tbChannel4.Size = new System.Drawing.Size(70, 20);
            this.tbChannel4.TabIndex = 57;
            // 
            // tbChannel3
            // 
            this.tbChannel3.Location = new System.Drawing.Point(338, 19);
            this.tbChannel3.Name = "tbChannel3";
            this.tbChannel3.ReadOnly = true;
            this.tbChannel3.Size = new System.Drawing.Size(70, 20);
            this.tbChannel3.TabIndex = 56;
            // 
            // tbChannel2
            // 
            this.tbChannel2.Location = new System.Drawing.Point(262, 19);
            this.tbChannel2.Name = "tbChannel2";
            this.tbChannel2.ReadOnly = true;
            this.tbChannel2.Size = new System.Drawing.Size(70, 20);
            this.tbChannel2.TabIndex = 55;
            // 
            // tbChannel1
            // 
            this.tbChannel1.Location = new System.Drawing.Point(186, 19);
            this.tbChannel1.Name = "tbChannel1";
            this.tbChannel1.ReadOnly = true;
            this.tbChannel1.Size = new System.Drawing.Size(70, 20);
            this.tbChannel1.TabIndex = 54;
            // 
            // tbChannel0
            // 
            this.tbChannel0.Location = new System.Drawing.Point(110, 19);
            this.tbChannel0.Name = "tbChannel0";
            this.tbChannel0.ReadOnly = true;
            this.tbChannel0.Size = new System.Drawing.Size(70, 20);
            this.tbChannel0.TabIndex = 53;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnDacStepSizePermanent);
            this.groupBox3.Controls.Add(this.btnDacStepSize);
            this.groupBox3.Controls.Add(this.tbDacStepSize);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.tbWriteAtOnce);
            this.groupBox3.Controls.Add(this.tbDacPowerNew);
            this.groupBox3.Controls.Add(this.tbAdc);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.btnSetTemp);
            this.groupBox3.Controls.Add(this.tbTargetAdc);
            this.groupBox3.Controls.Add(this.tbTargetVoltage);
            this.groupBox3.Controls.Add(this.tbTargetResistiance);
            this.groupBox3.Controls.Add(this.tbTargetTemp);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.tbDacVoltage);
            this.groupBox3.Controls.Add(this.tbTemperature);
            this.groupBox3.Controls.Add(this.tbResistance);
            this.groupBox3.Controls.Add(this.tbAdcVoltage);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.tbWrite);
            this.groupBox3.Controls.Add(this.tbDacPower);
            this.groupBox3.Location = new System.Drawing.Point(10, 50);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(613, 153);
            this.groupBox3.TabIndex = 84;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Temperature";
            // 
            // btnDacStepSizePermanent
            // 
            this.btnDacStepSizePermanent.Location = new System.Drawing.Point(241, 121);
            this.btnDacStepSizePermanent.Name = "btnDacStepSizePermanent";
            this.btnDacStepSizePermanent.Size = new System.Drawing.Size(101, 23);
            this.btnDacStepSizePermanent.TabIndex = 104;
            this.btnDacStepSizePermanent.Text = "Make Permanent";
            this.btnDacStepSizePermanent.UseVisualStyleBackColor = true;
            this.btnDacStepSizePermanent.Click += new System.EventHandler(this.btnDacStepSizePermanent_Click);
            // 
            // btnDacStepSize
            // 
            this.btnDacStepSize.Location = new System.Drawing.Point(187, 121);
            this.btnDacStepSize.Name = "btnDacStepSize";
            this.btnDacStepSize.Size = new System.Drawing.Size(47, 23);
            this.btnDacStepSize.TabIndex = 103;
            this.btnDacStepSize.Text = "Set";
            this.btnDacStepSize.UseVisualStyleBackColor = true;
            // 
            // tbDacStepSize
            // 
            this.tbDacStepSize.Location = new System.Drawing.Point(111, 123);
            this.tbDacStepSize.Name = "tbDacStepSize";
            this.tbDacStepSize.Size = new System.Drawing.Size(70, 20);
            this.tbDacStepSize.TabIndex = 102;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 101;
            this.label3.Text = "DAC Step Size:";
            // 
            // tbWriteAtOnce
            // 
            this.tbWriteAtOnce.Location = new System.Drawing.Point(338, 92);
            this.tbWriteAtOnce.Name = "tbWriteAtOnce";
            this.tbWriteAtOnce.Size = new System.Drawing.Size(70, 23);
            this.tbWriteAtOnce.TabIndex = 100;
            this.tbWriteAtOnce.Text = "Set at once";
            this.tbWriteAtOnce.UseVisualStyleBackColor = true;
            this.tbWriteAtOnce.Click += new System.EventHandler(this.tbWriteAtOnce_Click);
            // 
            // tbDacPowerNew
            // 
            this.tbDacPowerNew.Location = new System.Drawing.Point(414, 94);
            this.tbDacPowerNew.Name = "tbDacPowerNew";
            this.tbDacPowerNew.Size = new System.Drawing.Size(70, 20);
            this.tbDacPowerNew.TabIndex = 99;
            // 
            // tbAdc
            // 
            this.tbAdc.Location = new System.Drawing.Point(110, 35);
            this.tbAdc.Name = "tbAdc";
            this.tbAdc.ReadOnly = true;
            this.tbAdc.Size = new System.Drawing.Size(70, 20);
            this.tbAdc.TabIndex = 97;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(25, 38);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 13);
            this.label12.TabIndex = 98;
            this.label12.Text = "ADC:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 96;
            this.label5.Text = "Target:";
            // 
            // btnSetTemp
            // 
            this.btnSetTemp.Location = new System.Drawing.Point(490, 59);
            this.btnSetTemp.Name = "btnSetTemp";
            this.btnSetTemp.Size = new System.Drawing.Size(47, 23);
            this.btnSetTemp.TabIndex = 95;
            this.btnSetTemp.Text = "Set";
            this.btnSetTemp.UseVisualStyleBackColor = true;
            this.btnSetTemp.Click += new System.EventHandler(this.btnSetTemp_Click);
            // 
            // tbTargetAdc
            // 
            this.tbTargetAdc.Location = new System.Drawing.Point(110, 61);
            this.tbTargetAdc.Name = "tbTargetAdc";
            this.tbTargetAdc.ReadOnly = true;
            this.tbTargetAdc.Size = new System.Drawing.Size(70, 20);
            this.tbTargetAdc.TabIndex = 94;
            // 
            // tbTargetVoltage
            // 
            this.tbTargetVoltage.Location = new System.Drawing.Point(262, 61);
            this.tbTargetVoltage.Name = "tbTargetVoltage";
            this.tbTargetVoltage.ReadOnly = true;
            this.tbTargetVoltage.Size = new System.Drawing.Size(70, 20);
            this.tbTargetVoltage.TabIndex = 93;
            // 
            // tbTargetResistiance
            // 
            this.tbTargetResistiance.Location = new System.Drawing.Point(338, 61);
            this.tbTargetResistiance.Name = "tbTargetResistiance";
            this.tbTargetResistiance.ReadOnly = true;
            this.tbTargetResistiance.Size = new System.Drawing.Size(70, 20);
            this.tbTargetResistiance.TabIndex = 92;
            // 
            // tbTargetTemp
            // 
            this.tbTargetTemp.Location = new System.Drawing.Point(414, 61);
            this.tbTargetTemp.Name = "tbTargetTemp";
            this.tbTargetTemp.Size = new System.Drawing.Size(70, 20);
            this.tbTargetTemp.TabIndex = 91;
            this.tbTargetTemp.Text = "29";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(417, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(67, 13);
            this.label10.TabIndex = 90;
            this.label10.Text = "Temperature";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(348, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 89;
            this.label9.Text = "Resitance";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(274, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 88;
            this.label6.Text = "Voltage";
            // 
            // tbDacVoltage
            // 
            this.tbDacVoltage.Location = new System.Drawing.Point(262, 94);
            this.tbDacVoltage.Name = "tbDacVoltage";
            this.tbDacVoltage.ReadOnly = true;
            this.tbDacVoltage.Size = new System.Drawing.Size(70, 20);
            this.tbDacVoltage.TabIndex = 87;
            // 
            // tbTemperature
            // 
            this.tbTemperature.Location = new System.Drawing.Point(414, 35);
            this.tbTemperature.Name = "tbTemperature";
            this.tbTemperature.ReadOnly = true;
            this.tbTemperature.Size = new System.Drawing.Size(70, 20);
            this.tbTemperature.TabIndex = 86;
            // 
            // tbResistance
            // 
            this.tbResistance.Location = new System.Drawing.Point(338, 35);
            this.tbResistance.Name = "tbResistance";
            this.tbResistance.ReadOnly = true;
            this.tbResistance.Size = new System.Drawing.Size(70, 20);
            this.tbResistance.TabIndex = 85;
            // 
            // tbAdcVoltage
            // 
            this.tbAdcVoltage.Location = new System.Drawing.Point(262, 35);
            this.tbAdcVoltage.Name = "tbAdcVoltage";
            this.tbAdcVoltage.ReadOnly = true;
            this.tbAdcVoltage.Size = new System.Drawing.Size(70, 20);
            this.tbAdcVoltage.TabIndex = 84;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 83;
            this.label2.Text = "DAC Power:";
            // 
            // tbWrite
            // 
            this.tbWrite.Location = new System.Drawing.Point(490, 92);
            this.tbWrite.Name = "tbWrite";
            this.tbWrite.Size = new System.Drawing.Size(47, 23);
            this.tbWrite.TabIndex = 82;
            this.tbWrite.Text = "Set";
            this.tbWrite.UseVisualStyleBackColor = true;
            this.tbWrite.Click += new System.EventHandler(this.tbWrite_Click);
            // 
            // tbDacPower
            // 
            this.tbDacPower.Location = new System.Drawing.Point(110, 94);
            this.tbDacPower.Name = "tbDacPower";
            this.tbDacPower.ReadOnly = true;
            this.tbDacPower.Size = new System.Drawing.Size(70, 20);
            this.tbDacPower.TabIndex = 81;
            // 
            // cbAutoUpdate
            // 
            this.cbAutoUpdate.AutoSize = true;
            this.cbAutoUpdate.Checked = true;
            this.cbAutoUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoUpdate.Location = new System.Drawing.Point(744, 14);
            this.cbAutoUpdate.Name = "cbAutoUpdate";
            this.cbAutoUpdate.Size = new System.Drawing.Size(86, 17);
            this.cbAutoUpdate.TabIndex = 85;
            this.cbAutoUpdate.Text = "Auto Update";
            this.cbAutoUpdate.UseVisualStyleBackColor = true;
            this.cbAutoUpdate.CheckedChanged += new System.EventHandler(this.cbAutoUpdate_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(499, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 13);
            this.label4.TabIndex = 87;
            this.label4.Text = "Id:";
            // 
            // tbId
            // 
            this.tbId.Location = new System.Drawing.Point(529, 12);
            this.tbId.Name = "tbId";
            this.tbId.ReadOnly = true;
            this.tbId.Size = new System.Drawing.Size(70, 20);
            this.tbId.TabIndex = 86;
            // 
            // cbSCU
            // 
            this.cbSCU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSCU.FormattingEnabled = true;
            this.cbSCU.Location = new System.Drawing.Point(128, 11);
            this.cbSCU.Margin = new System.Windows.Forms.Padding(2);
            this.cbSCU.Name = "cbSCU";
            this.cbSCU.Size = new System.Drawing.Size(53, 21);
            this.cbSCU.TabIndex = 91;
            this.cbSCU.SelectedIndexChanged += new System.EventHandler(this.cbSCU_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(92, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 90;
            this.label7.Text = "SCU:";
            // 
            // cbHeadstage
            // 
            this.cbHeadstage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeadstage.FormattingEnabled = true;
            this.cbHeadstage.Location = new System.Drawing.Point(263, 11);
            this.cbHeadstage.Margin = new System.Windows.Forms.Padding(2);
            this.cbHeadstage.Name = "cbHeadstage";
            this.cbHeadstage.Size = new System.Drawing.Size(60, 21);
            this.cbHeadstage.TabIndex = 89;
            this.cbHeadstage.SelectedIndexChanged += new System.EventHandler(this.cbHeadstage_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(197, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 88;
            this.label8.Text = "Headstage:";
            // 
            // BetaScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbSCU);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbHeadstage);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbId);
            this.Controls.Add(this.cbAutoUpdate);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.ADC);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btRefresh);
            this.Name = "BetaScreen";
            this.Size = new System.Drawing.Size(1267, 339);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ADC.ResumeLayout(false);
            this.ADC.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Button btRefresh;
        private GroupBox groupBox1;
        private Button btnTcxRead;
        private TextBox tbTcxTempHires;
        private TextBox tbTcxSetpoint;
        private Label label11;
        private TextBox tbTcxTemp;
        private Label label1;
        private Button btnTcxSet;
        private CheckBox cbEnableInternalRegulator;
        private GroupBox groupBox2;
        private CheckBox cbStgRun;
        private Button btnStgDownload;
        private Label label25;
        private TextBox tbStgOffset;
        private Label label24;
        private TextBox tbStgAmplitude;
        private Label label14;
        private Label label13;
        private TextBox tbChannel7;
        private TextBox tbChannel6;
        private TextBox tbChannel5;
        private TextBox tbChannel4;
        private TextBox tbChannel3;
        private TextBox tbChannel2;
        private TextBox tbChannel1;
        private TextBox tbChannel0;
        private GroupBox ADC;
        private GroupBox groupBox3;
        private Button tbWriteAtOnce;
        private TextBox tbDacPowerNew;
        private TextBox tbAdc;
        private Label label12;
        private Label label5;
        private Button btnSetTemp;
        private TextBox tbTargetAdc;
        private TextBox tbTargetVoltage;
        private TextBox tbTargetResistiance;
        private TextBox tbTargetTemp;
        private Label label10;
        private Label label9;
        private Label label6;
        private TextBox tbDacVoltage;
        private TextBox tbTemperature;
        private TextBox tbResistance;
        private TextBox tbAdcVoltage;
        private Label label2;
        private Button tbWrite;
        private TextBox tbDacPower;
        private CheckBox cbAutoUpdate;
        private Label label4;
        private TextBox tbId;
        private TextBox tbTcxMaxP;
        private Label label18;
        private TextBox tbTcxI;
        private Label label19;
        private TextBox tbTcxP;
        private Label label20;
        private TextBox tbPwr;
        private Label label23;
        private TextBox tbP;
        private Label label22;
        private TextBox tbI;
        private Label label21;
        private TextBox tbU;
        private Label label28;
        private Label label27;
        private Label label26;
        private ComboBox cbVoltageCurrent;
        private ComboBox cbUnit;
        private CheckBox cbStg5S;
        private CheckBox cbStg4S;
        private CheckBox cbStg3S;
        private CheckBox cbStg2S;
        private CheckBox cbStg1S;
        private CheckBox cbStg5M;
        private CheckBox cbStg4M;
        private CheckBox cbStg3M;
        private CheckBox cbStg2M;
        private CheckBox cbStg1M;
        private Label label33;
        private Label label32;
        private Label label31;
        private Label label30;
        private Label label29;
        private ComboBox cbFrequency;
        private ComboBox cbSCU;
        private Label label7;
        private ComboBox cbHeadstage;
        private Label label8;
        private Button btnDacStepSize;
        private TextBox tbDacStepSize;
        private Label label3;
        private Button btnDacStepSizePermanent;
    }
}
