namespace TalvoTro.DeviceControls
{
    partial class SCU_HeadstageConfiguration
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
            this.tbAdcRange = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSetSamplerate = new System.Windows.Forms.Button();
            this.tbAdcEletrodes = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbAdcResolution = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAdcBits = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbAdcGain = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbAdcMaxSamplefreq = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbSamplerate = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbDacURange = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbDacUResolution = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbDacIRange = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbDacIResolution = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbDacBits = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbDacEletrodes = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbPlateType = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbPlateMux = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cbHeadstage = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cbSCU = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tbPowerStateAtStartUp = new System.Windows.Forms.TextBox();
            this.btSetPowerstatePermanent = new System.Windows.Forms.Button();
            this.gBLinkConfiguration = new System.Windows.Forms.GroupBox();
            this.btSetHSSCULinkConfigurationPermanent = new System.Windows.Forms.Button();
            this.cBFrameRateRequest = new System.Windows.Forms.ComboBox();
            this.cBLinkSpeedRequest = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.btSetCyclesInFrameCompare = new System.Windows.Forms.Button();
            this.tBCyclesInFrameCompare = new System.Windows.Forms.TextBox();
            this.tBFrameRateRequest = new System.Windows.Forms.TextBox();
            this.tBLinkSpeedRequest = new System.Windows.Forms.TextBox();
            this.btSetElektrodeChannelsPermanent = new System.Windows.Forms.Button();
            this.cBSCUHeadstageGrapheneClockMode = new System.Windows.Forms.CheckBox();
            this.btSetSCUHeadstageGrapheneClockModePermanent = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.gBLinkConfiguration.SuspendLayout();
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
            // tbAdcRange
            // 
            this.tbAdcRange.Location = new System.Drawing.Point(94, 69);
            this.tbAdcRange.Name = "tbAdcRange";
            this.tbAdcRange.ReadOnly = true;
            this.tbAdcRange.Size = new System.Drawing.Size(47, 20);
            this.tbAdcRange.TabIndex = 8;
            this.tbAdcRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "ADC Range:";
            // 
            // btnSetSamplerate
            // 
            this.btnSetSamplerate.Location = new System.Drawing.Point(179, 184);
            this.btnSetSamplerate.Name = "btnSetSamplerate";
            this.btnSetSamplerate.Size = new System.Drawing.Size(50, 23);
            this.btnSetSamplerate.TabIndex = 6;
            this.btnSetSamplerate.Text = "Write";
            this.btnSetSamplerate.UseVisualStyleBackColor = true;
            // 
            // tbAdcEletrodes
            // 
            this.tbAdcEletrodes.Location = new System.Drawing.Point(94, 46);
            this.tbAdcEletrodes.Name = "tbAdcEletrodes";
            this.tbAdcEletrodes.Size = new System.Drawing.Size(47, 20);
            this.tbAdcEletrodes.TabIndex = 10;
            this.tbAdcEletrodes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "ADC Electrodes:";
            // 
            // tbAdcResolution
            // 
            this.tbAdcResolution.Location = new System.Drawing.Point(94, 93);
            this.tbAdcResolution.Name = "tbAdcResolution";
            this.tbAdcResolution.ReadOnly = true;
            this.tbAdcResolution.Size = new System.Drawing.Size(47, 20);
            this.tbAdcResolution.TabIndex = 12;
            this.tbAdcResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "ADC Resolution:";
            // 
            // tbAdcBits
            // 
            this.tbAdcBits.Location = new System.Drawing.Point(94, 116);
            this.tbAdcBits.Name = "tbAdcBits";
            this.tbAdcBits.ReadOnly = true;
            this.tbAdcBits.Size = new System.Drawing.Size(47, 20);
            this.tbAdcBits.TabIndex = 14;
            this.tbAdcBits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "ADC Bits:";
            // 
            // tbAdcGain
            // 
            this.tbAdcGain.Location = new System.Drawing.Point(94, 140);
            this.tbAdcGain.Name = "tbAdcGain";
            this.tbAdcGain.ReadOnly = true;
            this.tbAdcGain.Size = new System.Drawing.Size(47, 20);
            this.tbAdcGain.TabIndex = 16;
            this.tbAdcGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 142);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Gain:";
            // 
            // tbAdcMaxSamplefreq
            // 
            this.tbAdcMaxSamplefreq.Location = new System.Drawing.Point(94, 163);
            this.tbAdcMaxSamplefreq.Name = "tbAdcMaxSamplefreq";
            this.tbAdcMaxSamplefreq.ReadOnly = true;
            this.tbAdcMaxSamplefreq.Size = new System.Drawing.Size(47, 20);
            this.tbAdcMaxSamplefreq.TabIndex = 18;
            this.tbAdcMaxSamplefreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 166);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Max Samplefreq:";
            // 
            // tbSamplerate
            // 
            this.tbSamplerate.Location = new System.Drawing.Point(94, 187);
            this.tbSamplerate.Name = "tbSamplerate";
            this.tbSamplerate.Size = new System.Drawing.Size(47, 20);
            this.tbSamplerate.TabIndex = 20;
            this.tbSamplerate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 189);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "Samplerate:";
            // 
            // tbDacURange
            // 
            this.tbDacURange.Location = new System.Drawing.Point(409, 69);
            this.tbDacURange.Name = "tbDacURange";
            this.tbDacURange.ReadOnly = true;
            this.tbDacURange.Size = new System.Drawing.Size(47, 20);
            this.tbDacURange.TabIndex = 22;
            this.tbDacURange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(304, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "DAC Range [U]:";
            // 
            // tbDacUResolution
            // 
            this.tbDacUResolution.Location = new System.Drawing.Point(409, 93);
            this.tbDacUResolution.Name = "tbDacUResolution";
            this.tbDacUResolution.ReadOnly = true;
            this.tbDacUResolution.Size = new System.Drawing.Size(47, 20);
            this.tbDacUResolution.TabIndex = 24;
            this.tbDacUResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(303, 95);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(102, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "DAC Resolution [U]:";
            // 
            // tbDacIRange
            // 
            this.tbDacIRange.Location = new System.Drawing.Point(409, 116);
            this.tbDacIRange.Name = "tbDacIRange";
            this.tbDacIRange.ReadOnly = true;
            this.tbDacIRange.Size = new System.Drawing.Size(47, 20);
            this.tbDacIRange.TabIndex = 26;
            this.tbDacIRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(304, 119);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 13);
            this.label10.TabIndex = 25;
            this.label10.Text = "DAC Range [I]:";
            // 
            // tbDacIResolution
            // 
            this.tbDacIResolution.Location = new System.Drawing.Point(409, 140);
            this.tbDacIResolution.Name = "tbDacIResolution";
            this.tbDacIResolution.ReadOnly = true;
            this.tbDacIResolution.Size = new System.Drawing.Size(47, 20);
            this.tbDacIResolution.TabIndex = 28;
            this.tbDacIResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(304, 142);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(97, 13);
            this.label11.TabIndex = 27;
            this.label11.Text = "DAC Resolution [I]:";
            // 
            // tbDacBits
            // 
            this.tbDacBits.Location = new System.Drawing.Point(409, 163);
            this.tbDacBits.Name = "tbDacBits";
            this.tbDacBits.ReadOnly = true;
            this.tbDacBits.Size = new System.Drawing.Size(47, 20);
            this.tbDacBits.TabIndex = 30;
            this.tbDacBits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(304, 166);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(52, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "DAC Bits:";
            // 
            // tbDacEletrodes
            // 
            this.tbDacEletrodes.Location = new System.Drawing.Point(409, 46);
            this.tbDacEletrodes.Name = "tbDacEletrodes";
            this.tbDacEletrodes.ReadOnly = true;
            this.tbDacEletrodes.Size = new System.Drawing.Size(47, 20);
            this.tbDacEletrodes.TabIndex = 32;
            this.tbDacEletrodes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(304, 48);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 13);
            this.label13.TabIndex = 31;
            this.label13.Text = "DAC Electrodes:";
            // 
            // tbPlateType
            // 
            this.tbPlateType.Location = new System.Drawing.Point(409, 196);
            this.tbPlateType.Name = "tbPlateType";
            this.tbPlateType.ReadOnly = true;
            this.tbPlateType.Size = new System.Drawing.Size(47, 20);
            this.tbPlateType.TabIndex = 36;
            this.tbPlateType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(304, 198);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 13);
            this.label14.TabIndex = 35;
            this.label14.Text = "Plate Type:";
            // 
            // tbPlateMux
            // 
            this.tbPlateMux.Location = new System.Drawing.Point(409, 219);
            this.tbPlateMux.Name = "tbPlateMux";
            this.tbPlateMux.ReadOnly = true;
            this.tbPlateMux.Size = new System.Drawing.Size(47, 20);
            this.tbPlateMux.TabIndex = 34;
            this.tbPlateMux.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(304, 222);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 13);
            this.label15.TabIndex = 33;
            this.label15.Text = "Plate Mux:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(146, 72);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(22, 13);
            this.label16.TabIndex = 37;
            this.label16.Text = "mV";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(460, 72);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(22, 13);
            this.label17.TabIndex = 38;
            this.label17.Text = "mV";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(146, 95);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(36, 13);
            this.label18.TabIndex = 39;
            this.label18.Text = "nV/bit";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(460, 95);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(36, 13);
            this.label19.TabIndex = 40;
            this.label19.Text = "µV/bit";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(460, 119);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(20, 13);
            this.label20.TabIndex = 41;
            this.label20.Text = "µA";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(460, 142);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(36, 13);
            this.label21.TabIndex = 42;
            this.label21.Text = "nA/bit";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(146, 166);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(20, 13);
            this.label22.TabIndex = 43;
            this.label22.Text = "Hz";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(146, 189);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(20, 13);
            this.label23.TabIndex = 44;
            this.label23.Text = "ms";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(197, 15);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(62, 13);
            this.label24.TabIndex = 45;
            this.label24.Text = "Headstage:";
            // 
            // cbHeadstage
            // 
            this.cbHeadstage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeadstage.FormattingEnabled = true;
            this.cbHeadstage.Location = new System.Drawing.Point(263, 11);
            this.cbHeadstage.Margin = new System.Windows.Forms.Padding(2);
            this.cbHeadstage.Name = "cbHeadstage";
            this.cbHeadstage.Size = new System.Drawing.Size(60, 21);
            this.cbHeadstage.TabIndex = 46;
            this.cbHeadstage.SelectedIndexChanged += new System.EventHandler(this.cbHeadstage_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(92, 15);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(32, 13);
            this.label25.TabIndex = 47;
            this.label25.Text = "SCU:";
            // 
            // cbSCU
            // 
            this.cbSCU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSCU.FormattingEnabled = true;
            this.cbSCU.Location = new System.Drawing.Point(128, 11);
            this.cbSCU.Margin = new System.Windows.Forms.Padding(2);
            this.cbSCU.Name = "cbSCU";
            this.cbSCU.Size = new System.Drawing.Size(53, 21);
            this.cbSCU.TabIndex = 48;
            this.cbSCU.SelectedIndexChanged += new System.EventHandler(this.cbSCU_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(146, 119);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(23, 13);
            this.label26.TabIndex = 49;
            this.label26.Text = "bits";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(460, 166);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(23, 13);
            this.label27.TabIndex = 50;
            this.label27.Text = "bits";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 219);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(114, 13);
            this.label28.TabIndex = 51;
            this.label28.Text = "Power State at Startup";
            // 
            // tbPowerStateAtStartUp
            // 
            this.tbPowerStateAtStartUp.Location = new System.Drawing.Point(128, 216);
            this.tbPowerStateAtStartUp.Name = "tbPowerStateAtStartUp";
            this.tbPowerStateAtStartUp.Size = new System.Drawing.Size(47, 20);
            this.tbPowerStateAtStartUp.TabIndex = 52;
            this.tbPowerStateAtStartUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btSetPowerstatePermanent
            // 
            this.btSetPowerstatePermanent.Location = new System.Drawing.Point(179, 214);
            this.btSetPowerstatePermanent.Name = "btSetPowerstatePermanent";
            this.btSetPowerstatePermanent.Size = new System.Drawing.Size(68, 23);
            this.btSetPowerstatePermanent.TabIndex = 53;
            this.btSetPowerstatePermanent.Text = "Set Perm.";
            this.btSetPowerstatePermanent.UseVisualStyleBackColor = true;
            this.btSetPowerstatePermanent.Click += new System.EventHandler(this.btSetPowerstatePermanent_Click);
            // 
            // gBLinkConfiguration
            // 
            this.gBLinkConfiguration.Controls.Add(this.btSetHSSCULinkConfigurationPermanent);
            this.gBLinkConfiguration.Controls.Add(this.cBFrameRateRequest);
            this.gBLinkConfiguration.Controls.Add(this.cBLinkSpeedRequest);
            this.gBLinkConfiguration.Controls.Add(this.label31);
            this.gBLinkConfiguration.Controls.Add(this.label30);
            this.gBLinkConfiguration.Controls.Add(this.label29);
            this.gBLinkConfiguration.Controls.Add(this.btSetCyclesInFrameCompare);
            this.gBLinkConfiguration.Controls.Add(this.tBCyclesInFrameCompare);
            this.gBLinkConfiguration.Controls.Add(this.tBFrameRateRequest);
            this.gBLinkConfiguration.Controls.Add(this.tBLinkSpeedRequest);
            this.gBLinkConfiguration.Location = new System.Drawing.Point(529, 28);
            this.gBLinkConfiguration.Name = "gBLinkConfiguration";
            this.gBLinkConfiguration.Size = new System.Drawing.Size(353, 222);
            this.gBLinkConfiguration.TabIndex = 54;
            this.gBLinkConfiguration.TabStop = false;
            this.gBLinkConfiguration.Text = "HS Link configuration";
            // 
            // btSetHSSCULinkConfigurationPermanent
            // 
            this.btSetHSSCULinkConfigurationPermanent.Location = new System.Drawing.Point(254, 85);
            this.btSetHSSCULinkConfigurationPermanent.Name = "btSetHSSCULinkConfigurationPermanent";
            this.btSetHSSCULinkConfigurationPermanent.Size = new System.Drawing.Size(68, 23);
            this.btSetHSSCULinkConfigurationPermanent.TabIndex = 93;
            this.btSetHSSCULinkConfigurationPermanent.Text = "Set Perm.";
            this.btSetHSSCULinkConfigurationPermanent.UseVisualStyleBackColor = true;
            this.btSetHSSCULinkConfigurationPermanent.Click += new System.EventHandler(this.btSetHSSCULinkConfigurationPermanent_Click);
            // 
            // cBFrameRateRequest
            // 
            this.cBFrameRateRequest.FormattingEnabled = true;
            this.cBFrameRateRequest.Location = new System.Drawing.Point(175, 15);
            this.cBFrameRateRequest.Name = "cBFrameRateRequest";
            this.cBFrameRateRequest.Size = new System.Drawing.Size(80, 21);
            this.cBFrameRateRequest.TabIndex = 92;
            this.cBFrameRateRequest.SelectedIndexChanged += new System.EventHandler(this.cBLinkConfigurationRequest_SelectedIndexChanged);
            // 
            // cBLinkSpeedRequest
            // 
            this.cBLinkSpeedRequest.FormattingEnabled = true;
            this.cBLinkSpeedRequest.Location = new System.Drawing.Point(175, 41);
            this.cBLinkSpeedRequest.Name = "cBLinkSpeedRequest";
            this.cBLinkSpeedRequest.Size = new System.Drawing.Size(80, 21);
            this.cBLinkSpeedRequest.TabIndex = 91;
            this.cBLinkSpeedRequest.SelectedIndexChanged += new System.EventHandler(this.cBLinkConfigurationRequest_SelectedIndexChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 73);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(125, 13);
            this.label31.TabIndex = 90;
            this.label31.Text = "Cycles in Frame compare";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 19);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(95, 13);
            this.label30.TabIndex = 89;
            this.label30.Text = "Frame rate request";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 46);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(97, 13);
            this.label29.TabIndex = 88;
            this.label29.Text = "Link speed request";
            // 
            // btSetCyclesInFrameCompare
            // 
            this.btSetCyclesInFrameCompare.Location = new System.Drawing.Point(175, 68);
            this.btSetCyclesInFrameCompare.Name = "btSetCyclesInFrameCompare";
            this.btSetCyclesInFrameCompare.Size = new System.Drawing.Size(20, 23);
            this.btSetCyclesInFrameCompare.TabIndex = 87;
            this.btSetCyclesInFrameCompare.Text = "S";
            this.btSetCyclesInFrameCompare.UseVisualStyleBackColor = true;
            // 
            // tBCyclesInFrameCompare
            // 
            this.tBCyclesInFrameCompare.Location = new System.Drawing.Point(135, 70);
            this.tBCyclesInFrameCompare.Name = "tBCyclesInFrameCompare";
            this.tBCyclesInFrameCompare.Size = new System.Drawing.Size(35, 20);
            this.tBCyclesInFrameCompare.TabIndex = 2;
            // 
            // tBFrameRateRequest
            // 
            this.tBFrameRateRequest.Location = new System.Drawing.Point(135, 16);
            this.tBFrameRateRequest.Name = "tBFrameRateRequest";
            this.tBFrameRateRequest.ReadOnly = true;
            this.tBFrameRateRequest.Size = new System.Drawing.Size(30, 20);
            this.tBFrameRateRequest.TabIndex = 1;
            // 
            // tBLinkSpeedRequest
            // 
            this.tBLinkSpeedRequest.Location = new System.Drawing.Point(135, 42);
            this.tBLinkSpeedRequest.Name = "tBLinkSpeedRequest";
            this.tBLinkSpeedRequest.ReadOnly = true;
            this.tBLinkSpeedRequest.Size = new System.Drawing.Size(30, 20);
            this.tBLinkSpeedRequest.TabIndex = 0;
            // 
            // btSetElektrodeChannelsPermanent
            // 
            this.btSetElektrodeChannelsPermanent.Location = new System.Drawing.Point(149, 43);
            this.btSetElektrodeChannelsPermanent.Name = "btSetElektrodeChannelsPermanent";
            this.btSetElektrodeChannelsPermanent.Size = new System.Drawing.Size(68, 23);
            this.btSetElektrodeChannelsPermanent.TabIndex = 55;
            this.btSetElektrodeChannelsPermanent.Text = "Set Perm.";
            this.btSetElektrodeChannelsPermanent.UseVisualStyleBackColor = true;
            this.btSetElektrodeChannelsPermanent.Click += new System.EventHandler(this.btSetElektrodeChannelsPermanent_Click);
            // 
            // cBSCUHeadstageGrapheneClockMode
            // 
            this.cBSCUHeadstageGrapheneClockMode.AutoSize = true;
            this.cBSCUHeadstageGrapheneClockMode.Location = new System.Drawing.Point(8, 266);
            this.cBSCUHeadstageGrapheneClockMode.Name = "cBSCUHeadstageGrapheneClockMode";
            this.cBSCUHeadstageGrapheneClockMode.Size = new System.Drawing.Size(158, 17);
            this.cBSCUHeadstageGrapheneClockMode.TabIndex = 56;
            this.cBSCUHeadstageGrapheneClockMode.Text = "Graphene ADC Clock Mode";
            this.cBSCUHeadstageGrapheneClockMode.UseVisualStyleBackColor = true;
            // 
            // btSetSCUHeadstageGrapheneClockModePermanent
            // 
            this.btSetSCUHeadstageGrapheneClockModePermanent.Location = new System.Drawing.Point(179, 262);
            this.btSetSCUHeadstageGrapheneClockModePermanent.Name = "btSetSCUHeadstageGrapheneClockModePermanent";
            this.btSetSCUHeadstageGrapheneClockModePermanent.Size = new System.Drawing.Size(68, 23);
            this.btSetSCUHeadstageGrapheneClockModePermanent.TabIndex = 57;
            this.btSetSCUHeadstageGrapheneClockModePermanent.Text = "Set Perm.";
            this.btSetSCUHeadstageGrapheneClockModePermanent.UseVisualStyleBackColor = true;
            this.btSetSCUHeadstageGrapheneClockModePermanent.Click += new System.EventHandler(this.btSetSCUHeadstageGrapheneClockModePermanent_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 290);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(298, 13);
            this.label32.TabIndex = 58;
            this.label32.Text = "Checked: 100% of Link clock, Unchecked: 50% of Link clock";
            // 
            // SCU_HeadstageConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label32);
            this.Controls.Add(this.btSetSCUHeadstageGrapheneClockModePermanent);
            this.Controls.Add(this.cBSCUHeadstageGrapheneClockMode);
            this.Controls.Add(this.btSetElektrodeChannelsPermanent);
            this.Controls.Add(this.gBLinkConfiguration);
            this.Controls.Add(this.btSetPowerstatePermanent);
            this.Controls.Add(this.tbPowerStateAtStartUp);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.cbSCU);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.cbHeadstage);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tbPlateType);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbPlateMux);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbDacEletrodes);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbDacBits);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbDacIResolution);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbDacIRange);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbDacUResolution);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbDacURange);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbSamplerate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbAdcMaxSamplefreq);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbAdcGain);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbAdcBits);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbAdcResolution);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbAdcEletrodes);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbAdcRange);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSetSamplerate);
            this.Controls.Add(this.btRefresh);
            this.Name = "SCU_HeadstageConfiguration";
            this.Size = new System.Drawing.Size(958, 323);
            this.gBLinkConfiguration.ResumeLayout(false);
            this.gBLinkConfiguration.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.TextBox tbAdcRange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSetSamplerate;
        private System.Windows.Forms.TextBox tbAdcEletrodes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbAdcResolution;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbAdcBits;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbAdcGain;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbAdcMaxSamplefreq;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbSamplerate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbDacURange;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbDacUResolution;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbDacIRange;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbDacIResolution;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbDacBits;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbDacEletrodes;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbPlateType;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbPlateMux;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cbHeadstage;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cbSCU;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tbPowerStateAtStartUp;
        private System.Windows.Forms.Button btSetPowerstatePermanent;
        private System.Windows.Forms.GroupBox gBLinkConfiguration;
        private System.Windows.Forms.TextBox tBCyclesInFrameCompare;
        private System.Windows.Forms.TextBox tBFrameRateRequest;
        private System.Windows.Forms.TextBox tBLinkSpeedRequest;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btSetCyclesInFrameCompare;
        private System.Windows.Forms.ComboBox cBFrameRateRequest;
        private System.Windows.Forms.ComboBox cBLinkSpeedRequest;
        private System.Windows.Forms.Button btSetElektrodeChannelsPermanent;
        private System.Windows.Forms.Button btSetHSSCULinkConfigurationPermanent;
        private System.Windows.Forms.CheckBox cBSCUHeadstageGrapheneClockMode;
        private System.Windows.Forms.Button btSetSCUHeadstageGrapheneClockModePermanent;
        private System.Windows.Forms.Label label32;
    }
}
