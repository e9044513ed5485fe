using System.ComponentModel;
using System.Windows.Forms;

namespace TalvoTro.DeviceControls {
    public partial class IFB2_Monitor_ADC : UserControl, IDeviceControlBase {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.tbMonitorCh3Max = new System.Windows.Forms.TextBox();
			this.tbMonitorCh3Min = new System.Windows.Forms.TextBox();
			this.tbMonitorCh3 = new System.Windows.Forms.TextBox();
			this.tbMonitorCh2Max = new System.Windows.Forms.TextBox();
			this.tbMonitorCh2Min = new System.Windows.Forms.TextBox();
			this.tbMonitorCh2 = new System.Windows.Forms.TextBox();
			this.tbMonitorCh1Max = new System.Windows.Forms.TextBox();
			this.tbMonitorCh1Min = new System.Windows.Forms.TextBox();
			this.tbMonitorCh1 = new System.Windows.Forms.TextBox();
			this.tbMonitorCh0Max = new System.Windows.Forms.TextBox();
			this.tbMonitorCh0Min = new System.Windows.Forms.TextBox();
			this.tbMonitorCh0 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.tbMonitorCh7Max = new System.Windows.Forms.TextBox();
			this.tbMonitorCh7Min = new System.Windows.Forms.TextBox();
			this.tbMonitorCh7 = new System.Windows.Forms.TextBox();
			this.tbMonitorCh6Max = new System.Windows.Forms.TextBox();
			this.tbMonitorCh6Min = new System.Windows.Forms.TextBox();
			this.tbMonitorCh6 = new System.Windows.Forms.TextBox();
			this.tbMonitorCh5Max = new System.Windows.Forms.TextBox();
			this.tbMonitorCh5Min = new System.Windows.Forms.TextBox();
			this.tbMonitorCh5 = new System.Windows.Forms.TextBox();
			this.tbMonitorCh4Max = new System.Windows.Forms.TextBox();
			this.tbMonitorCh4Min = new System.Windows.Forms.TextBox();
			this.tbMonitorCh4 = new System.Windows.Forms.TextBox();
			this.btnMonitorUpdate = new System.Windows.Forms.Button();
			this.btnMonitorReset = new System.Windows.Forms.Button();
			this.tbGainCh7 = new System.Windows.Forms.TextBox();
			this.tbGainCh6 = new System.Windows.Forms.TextBox();
			this.tbGainCh5 = new System.Windows.Forms.TextBox();
			this.tbGainCh4 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.tbGainCh3 = new System.Windows.Forms.TextBox();
			this.tbGainCh2 = new System.Windows.Forms.TextBox();
			this.tbGainCh1 = new System.Windows.Forms.TextBox();
			this.tbGainCh0 = new System.Windows.Forms.TextBox();
			this.btnMonitorSetLimitOffsetGain = new System.Windows.Forms.Button();
			this.tbOffsetCh7 = new System.Windows.Forms.TextBox();
			this.tbOffsetCh6 = new System.Windows.Forms.TextBox();
			this.tbOffsetCh5 = new System.Windows.Forms.TextBox();
			this.tbOffsetCh4 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.tbOffsetCh3 = new System.Windows.Forms.TextBox();
			this.tbOffsetCh2 = new System.Windows.Forms.TextBox();
			this.tbOffsetCh1 = new System.Windows.Forms.TextBox();
			this.tbOffsetCh0 = new System.Windows.Forms.TextBox();
			this.cbShowRaw = new System.Windows.Forms.CheckBox();
			this.tbMonitorCh7Average = new System.Windows.Forms.TextBox();
			this.tbMonitorCh6Average = new System.Windows.Forms.TextBox();
			this.tbMonitorCh5Average = new System.Windows.Forms.TextBox();
			this.tbMonitorCh4Average = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.tbMonitorCh3Average = new System.Windows.Forms.TextBox();
			this.tbMonitorCh2Average = new System.Windows.Forms.TextBox();
			this.tbMonitorCh1Average = new System.Windows.Forms.TextBox();
			this.tbMonitorCh0Average = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.tbMonitorCh1UpperLimit = new System.Windows.Forms.TextBox();
			this.tbMonitorCh0UpperLimit = new System.Windows.Forms.TextBox();
			this.cbMonitorCh0UpperLimit = new System.Windows.Forms.CheckBox();
			this.cbMonitorCh1UpperLimit = new System.Windows.Forms.CheckBox();
			this.tbMonitorCh2UpperLimit = new System.Windows.Forms.TextBox();
			this.tbMonitorCh3UpperLimit = new System.Windows.Forms.TextBox();
			this.tbMonitorCh4UpperLimit = new System.Windows.Forms.TextBox();
			this.tbMonitorCh7UpperLimit = new System.Windows.Forms.TextBox();
			this.tbMonitorCh6UpperLimit = new System.Windows.Forms.TextBox();
			this.tbMonitorCh5UpperLimit = new System.Windows.Forms.TextBox();
			this.cbMonitorCh2UpperLimit = new System.Windows.Forms.CheckBox();
			this.cbMonitorCh3UpperLimit = new System.Windows.Forms.CheckBox();
			this.cbMonitorCh4UpperLimit = new System.Windows.Forms.CheckBox();
			this.cbMonitorCh5UpperLimit = new System.Windows.Forms.CheckBox();
			this.cbMonitorCh6UpperLimit = new System.Windows.Forms.CheckBox();
			this.cbMonitorCh7UpperLimit = new System.Windows.Forms.CheckBox();
			this.tbMonitorCh5LowerLimit = new System.Windows.Forms.TextBox();
			this.tbMonitorCh6LowerLimit = new System.Windows.Forms.TextBox();
			this.tbMonitorCh7LowerLimit = new System.Windows.Forms.TextBox();
			this.tbMonitorCh4LowerLimit = new System.Windows.Forms.TextBox();
			this.tbMonitorCh3LowerLimit = new System.Windows.Forms.TextBox();
			this.tbMonitorCh2LowerLimit = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.tbMonitorCh1LowerLimit = new System.Windows.Forms.TextBox();
			this.tbMonitorCh0LowerLimit = new System.Windows.Forms.TextBox();
			this.cbMonitorCh7LowerLimit = new System.Windows.Forms.CheckBox();
			this.cbMonitorCh6LowerLimit = new System.Windows.Forms.CheckBox();
			this.cbMonitorCh5LowerLimit = new System.Windows.Forms.CheckBox();
			this.cbMonitorCh4LowerLimit = new System.Windows.Forms.CheckBox();
			this.cbMonitorCh3LowerLimit = new System.Windows.Forms.CheckBox();
			this.cbMonitorCh2LowerLimit = new System.Windows.Forms.CheckBox();
			this.cbMonitorCh1LowerLimit = new System.Windows.Forms.CheckBox();
			this.cbMonitorCh0LowerLimit = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(361, 17);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(27, 13);
			this.label9.TabIndex = 47;
			this.label9.Text = "Max";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(286, 17);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(24, 13);
			this.label8.TabIndex = 46;
			this.label8.Text = "Min";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(128, 17);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(41, 13);
			this.label7.TabIndex = 45;
			this.label7.Text = "Current";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(27, 124);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(71, 13);
			this.label6.TabIndex = 44;
			this.label6.Text = "Input Current:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(27, 98);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(73, 13);
			this.label5.TabIndex = 43;
			this.label5.Text = "Input Voltage:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(27, 47);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(75, 13);
			this.label4.TabIndex = 42;
			this.label4.Text = "SCU1 Current:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(27, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(75, 13);
			this.label3.TabIndex = 41;
			this.label3.Text = "SCU2 Current:";
			// 
			// tbMonitorCh3Max
			// 
			this.tbMonitorCh3Max.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh3Max.Location = new System.Drawing.Point(338, 121);
			this.tbMonitorCh3Max.Name = "tbMonitorCh3Max";
			this.tbMonitorCh3Max.ReadOnly = true;
			this.tbMonitorCh3Max.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh3Max.TabIndex = 40;
			this.tbMonitorCh3Max.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh3Min
			// 
			this.tbMonitorCh3Min.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh3Min.Location = new System.Drawing.Point(262, 121);
			this.tbMonitorCh3Min.Name = "tbMonitorCh3Min";
			this.tbMonitorCh3Min.ReadOnly = true;
			this.tbMonitorCh3Min.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh3Min.TabIndex = 39;
			this.tbMonitorCh3Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh3
			// 
			this.tbMonitorCh3.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh3.Location = new System.Drawing.Point(113, 121);
			this.tbMonitorCh3.Name = "tbMonitorCh3";
			this.tbMonitorCh3.ReadOnly = true;
			this.tbMonitorCh3.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh3.TabIndex = 38;
			this.tbMonitorCh3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh2Max
			// 
			this.tbMonitorCh2Max.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh2Max.Location = new System.Drawing.Point(338, 95);
			this.tbMonitorCh2Max.Name = "tbMonitorCh2Max";
			this.tbMonitorCh2Max.ReadOnly = true;
			this.tbMonitorCh2Max.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh2Max.TabIndex = 37;
			this.tbMonitorCh2Max.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh2Min
			// 
			this.tbMonitorCh2Min.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh2Min.Location = new System.Drawing.Point(262, 95);
			this.tbMonitorCh2Min.Name = "tbMonitorCh2Min";
			this.tbMonitorCh2Min.ReadOnly = true;
			this.tbMonitorCh2Min.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh2Min.TabIndex = 36;
			this.tbMonitorCh2Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh2
			// 
			this.tbMonitorCh2.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh2.Location = new System.Drawing.Point(113, 95);
			this.tbMonitorCh2.Name = "tbMonitorCh2";
			this.tbMonitorCh2.ReadOnly = true;
			this.tbMonitorCh2.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh2.TabIndex = 35;
			this.tbMonitorCh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh1Max
			// 
			this.tbMonitorCh1Max.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh1Max.Location = new System.Drawing.Point(338, 69);
			this.tbMonitorCh1Max.Name = "tbMonitorCh1Max";
			this.tbMonitorCh1Max.ReadOnly = true;
			this.tbMonitorCh1Max.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh1Max.TabIndex = 34;
			this.tbMonitorCh1Max.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh1Min
			// 
			this.tbMonitorCh1Min.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh1Min.Location = new System.Drawing.Point(262, 69);
			this.tbMonitorCh1Min.Name = "tbMonitorCh1Min";
			this.tbMonitorCh1Min.ReadOnly = true;
			this.tbMonitorCh1Min.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh1Min.TabIndex = 33;
			this.tbMonitorCh1Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh1
			// 
			this.tbMonitorCh1.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh1.Location = new System.Drawing.Point(113, 69);
			this.tbMonitorCh1.Name = "tbMonitorCh1";
			this.tbMonitorCh1.ReadOnly = true;
			this.tbMonitorCh1.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh1.TabIndex = 32;
			this.tbMonitorCh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh0Max
			// 
			this.tbMonitorCh0Max.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh0Max.Location = new System.Drawing.Point(338, 43);
			this.tbMonitorCh0Max.Name = "tbMonitorCh0Max";
			this.tbMonitorCh0Max.ReadOnly = true;
			this.tbMonitorCh0Max.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh0Max.TabIndex = 31;
			this.tbMonitorCh0Max.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh0Min
			// 
			this.tbMonitorCh0Min.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh0Min.Location = new System.Drawing.Point(262, 43);
			this.tbMonitorCh0Min.Name = "tbMonitorCh0Min";
			this.tbMonitorCh0Min.ReadOnly = true;
			this.tbMonitorCh0Min.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh0Min.TabIndex = 30;
			this.tbMonitorCh0Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh0
			// 
			this.tbMonitorCh0.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh0.Location = new System.Drawing.Point(113, 43);
			this.tbMonitorCh0.Name = "tbMonitorCh0";
			this.tbMonitorCh0.ReadOnly = true;
			this.tbMonitorCh0.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh0.TabIndex = 29;
			this.tbMonitorCh0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(27, 228);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 13);
			this.label1.TabIndex = 63;
			this.label1.Text = "3V3:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(27, 177);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 13);
			this.label2.TabIndex = 62;
			this.label2.Text = "SCU1 Voltage:";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(27, 203);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(77, 13);
			this.label10.TabIndex = 61;
			this.label10.Text = "SCU2 Voltage:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(27, 150);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(29, 13);
			this.label11.TabIndex = 60;
			this.label11.Text = "5V0:";
			// 
			// tbMonitorCh7Max
			// 
			this.tbMonitorCh7Max.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh7Max.Location = new System.Drawing.Point(338, 225);
			this.tbMonitorCh7Max.Name = "tbMonitorCh7Max";
			this.tbMonitorCh7Max.ReadOnly = true;
			this.tbMonitorCh7Max.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh7Max.TabIndex = 59;
			this.tbMonitorCh7Max.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh7Min
			// 
			this.tbMonitorCh7Min.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh7Min.Location = new System.Drawing.Point(262, 225);
			this.tbMonitorCh7Min.Name = "tbMonitorCh7Min";
			this.tbMonitorCh7Min.ReadOnly = true;
			this.tbMonitorCh7Min.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh7Min.TabIndex = 58;
			this.tbMonitorCh7Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh7
			// 
			this.tbMonitorCh7.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh7.Location = new System.Drawing.Point(113, 225);
			this.tbMonitorCh7.Name = "tbMonitorCh7";
			this.tbMonitorCh7.ReadOnly = true;
			this.tbMonitorCh7.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh7.TabIndex = 57;
			this.tbMonitorCh7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh6Max
			// 
			this.tbMonitorCh6Max.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh6Max.Location = new System.Drawing.Point(338, 199);
			this.tbMonitorCh6Max.Name = "tbMonitorCh6Max";
			this.tbMonitorCh6Max.ReadOnly = true;
			this.tbMonitorCh6Max.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh6Max.TabIndex = 56;
			this.tbMonitorCh6Max.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh6Min
			// 
			this.tbMonitorCh6Min.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh6Min.Location = new System.Drawing.Point(262, 199);
			this.tbMonitorCh6Min.Name = "tbMonitorCh6Min";
			this.tbMonitorCh6Min.ReadOnly = true;
			this.tbMonitorCh6Min.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh6Min.TabIndex = 55;
			this.tbMonitorCh6Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh6
			// 
			this.tbMonitorCh6.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh6.Location = new System.Drawing.Point(113, 199);
			this.tbMonitorCh6.Name = "tbMonitorCh6";
			this.tbMonitorCh6.ReadOnly = true;
			this.tbMonitorCh6.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh6.TabIndex = 54;
			this.tbMonitorCh6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh5Max
			// 
			this.tbMonitorCh5Max.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh5Max.Location = new System.Drawing.Point(338, 173);
			this.tbMonitorCh5Max.Name = "tbMonitorCh5Max";
			this.tbMonitorCh5Max.ReadOnly = true;
			this.tbMonitorCh5Max.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh5Max.TabIndex = 53;
			this.tbMonitorCh5Max.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh5Min
			// 
			this.tbMonitorCh5Min.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh5Min.Location = new System.Drawing.Point(262, 173);
			this.tbMonitorCh5Min.Name = "tbMonitorCh5Min";
			this.tbMonitorCh5Min.ReadOnly = true;
			this.tbMonitorCh5Min.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh5Min.TabIndex = 52;
			this.tbMonitorCh5Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh5
			// 
			this.tbMonitorCh5.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh5.Location = new System.Drawing.Point(113, 173);
			this.tbMonitorCh5.Name = "tbMonitorCh5";
			this.tbMonitorCh5.ReadOnly = true;
			this.tbMonitorCh5.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh5.TabIndex = 51;
			this.tbMonitorCh5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh4Max
			// 
			this.tbMonitorCh4Max.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh4Max.Location = new System.Drawing.Point(338, 147);
			this.tbMonitorCh4Max.Name = "tbMonitorCh4Max";
			this.tbMonitorCh4Max.ReadOnly = true;
			this.tbMonitorCh4Max.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh4Max.TabIndex = 50;
			this.tbMonitorCh4Max.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh4Min
			// 
			this.tbMonitorCh4Min.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh4Min.Location = new System.Drawing.Point(262, 147);
			this.tbMonitorCh4Min.Name = "tbMonitorCh4Min";
			this.tbMonitorCh4Min.ReadOnly = true;
			this.tbMonitorCh4Min.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh4Min.TabIndex = 49;
			this.tbMonitorCh4Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh4
			// 
			this.tbMonitorCh4.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh4.Location = new System.Drawing.Point(113, 147);
			this.tbMonitorCh4.Name = "tbMonitorCh4";
			this.tbMonitorCh4.ReadOnly = true;
			this.tbMonitorCh4.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh4.TabIndex = 48;
			this.tbMonitorCh4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnMonitorUpdate
			// 
			this.btnMonitorUpdate.Location = new System.Drawing.Point(113, 290);
			this.btnMonitorUpdate.Name = "btnMonitorUpdate";
			this.btnMonitorUpdate.Size = new System.Drawing.Size(75, 23);
			this.btnMonitorUpdate.TabIndex = 64;
			this.btnMonitorUpdate.Text = "Refresh";
			this.btnMonitorUpdate.UseVisualStyleBackColor = true;
			this.btnMonitorUpdate.Click += new System.EventHandler(this.BtnMonitorUpdate_Click);
			// 
			// btnMonitorReset
			// 
			this.btnMonitorReset.Location = new System.Drawing.Point(216, 290);
			this.btnMonitorReset.Name = "btnMonitorReset";
			this.btnMonitorReset.Size = new System.Drawing.Size(75, 23);
			this.btnMonitorReset.TabIndex = 65;
			this.btnMonitorReset.Text = "Reset ADC";
			this.btnMonitorReset.UseVisualStyleBackColor = true;
			// 
			// tbGainCh7
			// 
			this.tbGainCh7.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbGainCh7.Location = new System.Drawing.Point(725, 225);
			this.tbGainCh7.Name = "tbGainCh7";
			this.tbGainCh7.Size = new System.Drawing.Size(70, 21);
			this.tbGainCh7.TabIndex = 74;
			this.tbGainCh7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbGainCh6
			// 
			this.tbGainCh6.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbGainCh6.Location = new System.Drawing.Point(725, 199);
			this.tbGainCh6.Name = "tbGainCh6";
			this.tbGainCh6.Size = new System.Drawing.Size(70, 21);
			this.tbGainCh6.TabIndex = 73;
			this.tbGainCh6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbGainCh5
			// 
			this.tbGainCh5.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbGainCh5.Location = new System.Drawing.Point(725, 173);
			this.tbGainCh5.Name = "tbGainCh5";
			this.tbGainCh5.Size = new System.Drawing.Size(70, 21);
			this.tbGainCh5.TabIndex = 72;
			this.tbGainCh5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbGainCh4
			// 
			this.tbGainCh4.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbGainCh4.Location = new System.Drawing.Point(725, 147);
			this.tbGainCh4.Name = "tbGainCh4";
			this.tbGainCh4.Size = new System.Drawing.Size(70, 21);
			this.tbGainCh4.TabIndex = 71;
			this.tbGainCh4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(748, 17);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(29, 13);
			this.label12.TabIndex = 70;
			this.label12.Text = "Gain";
			// 
			// tbGainCh3
			// 
			this.tbGainCh3.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbGainCh3.Location = new System.Drawing.Point(725, 121);
			this.tbGainCh3.Name = "tbGainCh3";
			this.tbGainCh3.Size = new System.Drawing.Size(70, 21);
			this.tbGainCh3.TabIndex = 69;
			this.tbGainCh3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbGainCh2
			// 
			this.tbGainCh2.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbGainCh2.Location = new System.Drawing.Point(725, 95);
			this.tbGainCh2.Name = "tbGainCh2";
			this.tbGainCh2.Size = new System.Drawing.Size(70, 21);
			this.tbGainCh2.TabIndex = 68;
			this.tbGainCh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbGainCh1
			// 
			this.tbGainCh1.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbGainCh1.Location = new System.Drawing.Point(725, 69);
			this.tbGainCh1.Name = "tbGainCh1";
			this.tbGainCh1.Size = new System.Drawing.Size(70, 21);
			this.tbGainCh1.TabIndex = 67;
			this.tbGainCh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbGainCh0
			// 
			this.tbGainCh0.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbGainCh0.Location = new System.Drawing.Point(725, 43);
			this.tbGainCh0.Name = "tbGainCh0";
			this.tbGainCh0.Size = new System.Drawing.Size(70, 21);
			this.tbGainCh0.TabIndex = 66;
			this.tbGainCh0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnMonitorSetLimitOffsetGain
			// 
			this.btnMonitorSetLimitOffsetGain.Location = new System.Drawing.Point(373, 290);
			this.btnMonitorSetLimitOffsetGain.Name = "btnMonitorSetLimitOffsetGain";
			this.btnMonitorSetLimitOffsetGain.Size = new System.Drawing.Size(151, 23);
			this.btnMonitorSetLimitOffsetGain.TabIndex = 76;
			this.btnMonitorSetLimitOffsetGain.Text = "Set Limit, Offset and Gain";
			this.btnMonitorSetLimitOffsetGain.UseVisualStyleBackColor = true;
			// 
			// tbOffsetCh7
			// 
			this.tbOffsetCh7.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbOffsetCh7.Location = new System.Drawing.Point(644, 225);
			this.tbOffsetCh7.Name = "tbOffsetCh7";
			this.tbOffsetCh7.Size = new System.Drawing.Size(70, 21);
			this.tbOffsetCh7.TabIndex = 85;
			this.tbOffsetCh7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbOffsetCh6
			// 
			this.tbOffsetCh6.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbOffsetCh6.Location = new System.Drawing.Point(644, 199);
			this.tbOffsetCh6.Name = "tbOffsetCh6";
			this.tbOffsetCh6.Size = new System.Drawing.Size(70, 21);
			this.tbOffsetCh6.TabIndex = 84;
			this.tbOffsetCh6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbOffsetCh5
			// 
			this.tbOffsetCh5.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbOffsetCh5.Location = new System.Drawing.Point(644, 173);
			this.tbOffsetCh5.Name = "tbOffsetCh5";
			this.tbOffsetCh5.Size = new System.Drawing.Size(70, 21);
			this.tbOffsetCh5.TabIndex = 83;
			this.tbOffsetCh5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbOffsetCh4
			// 
			this.tbOffsetCh4.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbOffsetCh4.Location = new System.Drawing.Point(644, 147);
			this.tbOffsetCh4.Name = "tbOffsetCh4";
			this.tbOffsetCh4.Size = new System.Drawing.Size(70, 21);
			this.tbOffsetCh4.TabIndex = 82;
			this.tbOffsetCh4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(667, 17);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(35, 13);
			this.label13.TabIndex = 81;
			this.label13.Text = "Offset";
			// 
			// tbOffsetCh3
			// 
			this.tbOffsetCh3.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbOffsetCh3.Location = new System.Drawing.Point(644, 121);
			this.tbOffsetCh3.Name = "tbOffsetCh3";
			this.tbOffsetCh3.Size = new System.Drawing.Size(70, 21);
			this.tbOffsetCh3.TabIndex = 80;
			this.tbOffsetCh3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbOffsetCh2
			// 
			this.tbOffsetCh2.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbOffsetCh2.Location = new System.Drawing.Point(644, 95);
			this.tbOffsetCh2.Name = "tbOffsetCh2";
			this.tbOffsetCh2.Size = new System.Drawing.Size(70, 21);
			this.tbOffsetCh2.TabIndex = 79;
			this.tbOffsetCh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbOffsetCh1
			// 
			this.tbOffsetCh1.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbOffsetCh1.Location = new System.Drawing.Point(644, 69);
			this.tbOffsetCh1.Name = "tbOffsetCh1";
			this.tbOffsetCh1.Size = new System.Drawing.Size(70, 21);
			this.tbOffsetCh1.TabIndex = 78;
			this.tbOffsetCh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbOffsetCh0
			// 
			this.tbOffsetCh0.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbOffsetCh0.Location = new System.Drawing.Point(644, 43);
			this.tbOffsetCh0.Name = "tbOffsetCh0";
			this.tbOffsetCh0.Size = new System.Drawing.Size(70, 21);
			this.tbOffsetCh0.TabIndex = 77;
			this.tbOffsetCh0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cbShowRaw
			// 
			this.cbShowRaw.AutoSize = true;
			this.cbShowRaw.Location = new System.Drawing.Point(20, 295);
			this.cbShowRaw.Margin = new System.Windows.Forms.Padding(2);
			this.cbShowRaw.Name = "cbShowRaw";
			this.cbShowRaw.Size = new System.Drawing.Size(48, 17);
			this.cbShowRaw.TabIndex = 86;
			this.cbShowRaw.Text = "Raw";
			this.cbShowRaw.UseVisualStyleBackColor = true;
			this.cbShowRaw.CheckedChanged += new System.EventHandler(this.cbShowRaw_CheckedChanged);
			// 
			// tbMonitorCh7Average
			// 
			this.tbMonitorCh7Average.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh7Average.Location = new System.Drawing.Point(188, 225);
			this.tbMonitorCh7Average.Name = "tbMonitorCh7Average";
			this.tbMonitorCh7Average.ReadOnly = true;
			this.tbMonitorCh7Average.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh7Average.TabIndex = 95;
			this.tbMonitorCh7Average.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh6Average
			// 
			this.tbMonitorCh6Average.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh6Average.Location = new System.Drawing.Point(188, 199);
			this.tbMonitorCh6Average.Name = "tbMonitorCh6Average";
			this.tbMonitorCh6Average.ReadOnly = true;
			this.tbMonitorCh6Average.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh6Average.TabIndex = 94;
			this.tbMonitorCh6Average.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh5Average
			// 
			this.tbMonitorCh5Average.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh5Average.Location = new System.Drawing.Point(188, 173);
			this.tbMonitorCh5Average.Name = "tbMonitorCh5Average";
			this.tbMonitorCh5Average.ReadOnly = true;
			this.tbMonitorCh5Average.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh5Average.TabIndex = 93;
			this.tbMonitorCh5Average.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh4Average
			// 
			this.tbMonitorCh4Average.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh4Average.Location = new System.Drawing.Point(188, 147);
			this.tbMonitorCh4Average.Name = "tbMonitorCh4Average";
			this.tbMonitorCh4Average.ReadOnly = true;
			this.tbMonitorCh4Average.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh4Average.TabIndex = 92;
			this.tbMonitorCh4Average.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(203, 17);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(47, 13);
			this.label14.TabIndex = 91;
			this.label14.Text = "Average";
			// 
			// tbMonitorCh3Average
			// 
			this.tbMonitorCh3Average.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh3Average.Location = new System.Drawing.Point(188, 121);
			this.tbMonitorCh3Average.Name = "tbMonitorCh3Average";
			this.tbMonitorCh3Average.ReadOnly = true;
			this.tbMonitorCh3Average.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh3Average.TabIndex = 90;
			this.tbMonitorCh3Average.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh2Average
			// 
			this.tbMonitorCh2Average.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh2Average.Location = new System.Drawing.Point(188, 95);
			this.tbMonitorCh2Average.Name = "tbMonitorCh2Average";
			this.tbMonitorCh2Average.ReadOnly = true;
			this.tbMonitorCh2Average.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh2Average.TabIndex = 89;
			this.tbMonitorCh2Average.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh1Average
			// 
			this.tbMonitorCh1Average.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh1Average.Location = new System.Drawing.Point(188, 69);
			this.tbMonitorCh1Average.Name = "tbMonitorCh1Average";
			this.tbMonitorCh1Average.ReadOnly = true;
			this.tbMonitorCh1Average.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh1Average.TabIndex = 88;
			this.tbMonitorCh1Average.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh0Average
			// 
			this.tbMonitorCh0Average.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh0Average.Location = new System.Drawing.Point(188, 43);
			this.tbMonitorCh0Average.Name = "tbMonitorCh0Average";
			this.tbMonitorCh0Average.ReadOnly = true;
			this.tbMonitorCh0Average.Size = new System.Drawing.Size(70, 21);
			this.tbMonitorCh0Average.TabIndex = 87;
			this.tbMonitorCh0Average.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(549, 17);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(60, 13);
			this.label15.TabIndex = 100;
			this.label15.Text = "Upper Limit";
			// 
			// tbMonitorCh1UpperLimit
			// 
			this.tbMonitorCh1UpperLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh1UpperLimit.Location = new System.Drawing.Point(536, 69);
			this.tbMonitorCh1UpperLimit.Name = "tbMonitorCh1UpperLimit";
			this.tbMonitorCh1UpperLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh1UpperLimit.TabIndex = 97;
			this.tbMonitorCh1UpperLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh0UpperLimit
			// 
			this.tbMonitorCh0UpperLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh0UpperLimit.Location = new System.Drawing.Point(536, 43);
			this.tbMonitorCh0UpperLimit.Name = "tbMonitorCh0UpperLimit";
			this.tbMonitorCh0UpperLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh0UpperLimit.TabIndex = 96;
			this.tbMonitorCh0UpperLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cbMonitorCh0UpperLimit
			// 
			this.cbMonitorCh0UpperLimit.AutoSize = true;
			this.cbMonitorCh0UpperLimit.Location = new System.Drawing.Point(620, 47);
			this.cbMonitorCh0UpperLimit.Name = "cbMonitorCh0UpperLimit";
			this.cbMonitorCh0UpperLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh0UpperLimit.TabIndex = 101;
			this.cbMonitorCh0UpperLimit.UseVisualStyleBackColor = true;
			// 
			// cbMonitorCh1UpperLimit
			// 
			this.cbMonitorCh1UpperLimit.AutoSize = true;
			this.cbMonitorCh1UpperLimit.Location = new System.Drawing.Point(620, 73);
			this.cbMonitorCh1UpperLimit.Name = "cbMonitorCh1UpperLimit";
			this.cbMonitorCh1UpperLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh1UpperLimit.TabIndex = 102;
			this.cbMonitorCh1UpperLimit.UseVisualStyleBackColor = true;
			// 
			// tbMonitorCh2UpperLimit
			// 
			this.tbMonitorCh2UpperLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh2UpperLimit.Location = new System.Drawing.Point(536, 95);
			this.tbMonitorCh2UpperLimit.Name = "tbMonitorCh2UpperLimit";
			this.tbMonitorCh2UpperLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh2UpperLimit.TabIndex = 103;
			this.tbMonitorCh2UpperLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh3UpperLimit
			// 
			this.tbMonitorCh3UpperLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh3UpperLimit.Location = new System.Drawing.Point(536, 121);
			this.tbMonitorCh3UpperLimit.Name = "tbMonitorCh3UpperLimit";
			this.tbMonitorCh3UpperLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh3UpperLimit.TabIndex = 104;
			this.tbMonitorCh3UpperLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh4UpperLimit
			// 
			this.tbMonitorCh4UpperLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh4UpperLimit.Location = new System.Drawing.Point(536, 147);
			this.tbMonitorCh4UpperLimit.Name = "tbMonitorCh4UpperLimit";
			this.tbMonitorCh4UpperLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh4UpperLimit.TabIndex = 105;
			this.tbMonitorCh4UpperLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh7UpperLimit
			// 
			this.tbMonitorCh7UpperLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh7UpperLimit.Location = new System.Drawing.Point(536, 225);
			this.tbMonitorCh7UpperLimit.Name = "tbMonitorCh7UpperLimit";
			this.tbMonitorCh7UpperLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh7UpperLimit.TabIndex = 106;
			this.tbMonitorCh7UpperLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh6UpperLimit
			// 
			this.tbMonitorCh6UpperLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh6UpperLimit.Location = new System.Drawing.Point(536, 199);
			this.tbMonitorCh6UpperLimit.Name = "tbMonitorCh6UpperLimit";
			this.tbMonitorCh6UpperLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh6UpperLimit.TabIndex = 107;
			this.tbMonitorCh6UpperLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh5UpperLimit
			// 
			this.tbMonitorCh5UpperLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh5UpperLimit.Location = new System.Drawing.Point(536, 173);
			this.tbMonitorCh5UpperLimit.Name = "tbMonitorCh5UpperLimit";
			this.tbMonitorCh5UpperLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh5UpperLimit.TabIndex = 108;
			this.tbMonitorCh5UpperLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cbMonitorCh2UpperLimit
			// 
			this.cbMonitorCh2UpperLimit.AutoSize = true;
			this.cbMonitorCh2UpperLimit.Location = new System.Drawing.Point(620, 99);
			this.cbMonitorCh2UpperLimit.Name = "cbMonitorCh2UpperLimit";
			this.cbMonitorCh2UpperLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh2UpperLimit.TabIndex = 109;
			this.cbMonitorCh2UpperLimit.UseVisualStyleBackColor = true;
			// 
			// cbMonitorCh3UpperLimit
			// 
			this.cbMonitorCh3UpperLimit.AutoSize = true;
			this.cbMonitorCh3UpperLimit.Location = new System.Drawing.Point(620, 125);
			this.cbMonitorCh3UpperLimit.Name = "cbMonitorCh3UpperLimit";
			this.cbMonitorCh3UpperLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh3UpperLimit.TabIndex = 110;
			this.cbMonitorCh3UpperLimit.UseVisualStyleBackColor = true;
			// 
			// cbMonitorCh4UpperLimit
			// 
			this.cbMonitorCh4UpperLimit.AutoSize = true;
			this.cbMonitorCh4UpperLimit.Location = new System.Drawing.Point(620, 151);
			this.cbMonitorCh4UpperLimit.Name = "cbMonitorCh4UpperLimit";
			this.cbMonitorCh4UpperLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh4UpperLimit.TabIndex = 111;
			this.cbMonitorCh4UpperLimit.UseVisualStyleBackColor = true;
			// 
			// cbMonitorCh5UpperLimit
			// 
			this.cbMonitorCh5UpperLimit.AutoSize = true;
			this.cbMonitorCh5UpperLimit.Location = new System.Drawing.Point(620, 177);
			this.cbMonitorCh5UpperLimit.Name = "cbMonitorCh5UpperLimit";
			this.cbMonitorCh5UpperLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh5UpperLimit.TabIndex = 112;
			this.cbMonitorCh5UpperLimit.UseVisualStyleBackColor = true;
			// 
			// cbMonitorCh6UpperLimit
			// 
			this.cbMonitorCh6UpperLimit.AutoSize = true;
			this.cbMonitorCh6UpperLimit.Location = new System.Drawing.Point(620, 203);
			this.cbMonitorCh6UpperLimit.Name = "cbMonitorCh6UpperLimit";
			this.cbMonitorCh6UpperLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh6UpperLimit.TabIndex = 113;
			this.cbMonitorCh6UpperLimit.UseVisualStyleBackColor = true;
			// 
			// cbMonitorCh7UpperLimit
			// 
			this.cbMonitorCh7UpperLimit.AutoSize = true;
			this.cbMonitorCh7UpperLimit.Location = new System.Drawing.Point(620, 229);
			this.cbMonitorCh7UpperLimit.Name = "cbMonitorCh7UpperLimit";
			this.cbMonitorCh7UpperLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh7UpperLimit.TabIndex = 114;
			this.cbMonitorCh7UpperLimit.UseVisualStyleBackColor = true;
			// 
			// tbMonitorCh5LowerLimit
			// 
			this.tbMonitorCh5LowerLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh5LowerLimit.Location = new System.Drawing.Point(428, 173);
			this.tbMonitorCh5LowerLimit.Name = "tbMonitorCh5LowerLimit";
			this.tbMonitorCh5LowerLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh5LowerLimit.TabIndex = 123;
			this.tbMonitorCh5LowerLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh6LowerLimit
			// 
			this.tbMonitorCh6LowerLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh6LowerLimit.Location = new System.Drawing.Point(428, 199);
			this.tbMonitorCh6LowerLimit.Name = "tbMonitorCh6LowerLimit";
			this.tbMonitorCh6LowerLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh6LowerLimit.TabIndex = 122;
			this.tbMonitorCh6LowerLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh7LowerLimit
			// 
			this.tbMonitorCh7LowerLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh7LowerLimit.Location = new System.Drawing.Point(428, 225);
			this.tbMonitorCh7LowerLimit.Name = "tbMonitorCh7LowerLimit";
			this.tbMonitorCh7LowerLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh7LowerLimit.TabIndex = 121;
			this.tbMonitorCh7LowerLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh4LowerLimit
			// 
			this.tbMonitorCh4LowerLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh4LowerLimit.Location = new System.Drawing.Point(428, 147);
			this.tbMonitorCh4LowerLimit.Name = "tbMonitorCh4LowerLimit";
			this.tbMonitorCh4LowerLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh4LowerLimit.TabIndex = 120;
			this.tbMonitorCh4LowerLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh3LowerLimit
			// 
			this.tbMonitorCh3LowerLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh3LowerLimit.Location = new System.Drawing.Point(428, 121);
			this.tbMonitorCh3LowerLimit.Name = "tbMonitorCh3LowerLimit";
			this.tbMonitorCh3LowerLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh3LowerLimit.TabIndex = 119;
			this.tbMonitorCh3LowerLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh2LowerLimit
			// 
			this.tbMonitorCh2LowerLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh2LowerLimit.Location = new System.Drawing.Point(428, 95);
			this.tbMonitorCh2LowerLimit.Name = "tbMonitorCh2LowerLimit";
			this.tbMonitorCh2LowerLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh2LowerLimit.TabIndex = 118;
			this.tbMonitorCh2LowerLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(440, 17);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(60, 13);
			this.label16.TabIndex = 117;
			this.label16.Text = "Lower Limit";
			// 
			// tbMonitorCh1LowerLimit
			// 
			this.tbMonitorCh1LowerLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh1LowerLimit.Location = new System.Drawing.Point(428, 69);
			this.tbMonitorCh1LowerLimit.Name = "tbMonitorCh1LowerLimit";
			this.tbMonitorCh1LowerLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh1LowerLimit.TabIndex = 116;
			this.tbMonitorCh1LowerLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// tbMonitorCh0LowerLimit
			// 
			this.tbMonitorCh0LowerLimit.Font = new System.Drawing.Font("Courier New", 9F);
			this.tbMonitorCh0LowerLimit.Location = new System.Drawing.Point(428, 43);
			this.tbMonitorCh0LowerLimit.Name = "tbMonitorCh0LowerLimit";
			this.tbMonitorCh0LowerLimit.Size = new System.Drawing.Size(78, 21);
			this.tbMonitorCh0LowerLimit.TabIndex = 115;
			this.tbMonitorCh0LowerLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cbMonitorCh7LowerLimit
			// 
			this.cbMonitorCh7LowerLimit.AutoSize = true;
			this.cbMonitorCh7LowerLimit.Location = new System.Drawing.Point(512, 229);
			this.cbMonitorCh7LowerLimit.Name = "cbMonitorCh7LowerLimit";
			this.cbMonitorCh7LowerLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh7LowerLimit.TabIndex = 131;
			this.cbMonitorCh7LowerLimit.UseVisualStyleBackColor = true;
			// 
			// cbMonitorCh6LowerLimit
			// 
			this.cbMonitorCh6LowerLimit.AutoSize = true;
			this.cbMonitorCh6LowerLimit.Location = new System.Drawing.Point(512, 203);
			this.cbMonitorCh6LowerLimit.Name = "cbMonitorCh6LowerLimit";
			this.cbMonitorCh6LowerLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh6LowerLimit.TabIndex = 130;
			this.cbMonitorCh6LowerLimit.UseVisualStyleBackColor = true;
			// 
			// cbMonitorCh5LowerLimit
			// 
			this.cbMonitorCh5LowerLimit.AutoSize = true;
			this.cbMonitorCh5LowerLimit.Location = new System.Drawing.Point(512, 177);
			this.cbMonitorCh5LowerLimit.Name = "cbMonitorCh5LowerLimit";
			this.cbMonitorCh5LowerLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh5LowerLimit.TabIndex = 129;
			this.cbMonitorCh5LowerLimit.UseVisualStyleBackColor = true;
			// 
			// cbMonitorCh4LowerLimit
			// 
			this.cbMonitorCh4LowerLimit.AutoSize = true;
			this.cbMonitorCh4LowerLimit.Location = new System.Drawing.Point(512, 151);
			this.cbMonitorCh4LowerLimit.Name = "cbMonitorCh4LowerLimit";
			this.cbMonitorCh4LowerLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh4LowerLimit.TabIndex = 128;
			this.cbMonitorCh4LowerLimit.UseVisualStyleBackColor = true;
			// 
			// cbMonitorCh3LowerLimit
			// 
			this.cbMonitorCh3LowerLimit.AutoSize = true;
			this.cbMonitorCh3LowerLimit.Location = new System.Drawing.Point(512, 125);
			this.cbMonitorCh3LowerLimit.Name = "cbMonitorCh3LowerLimit";
			this.cbMonitorCh3LowerLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh3LowerLimit.TabIndex = 127;
			this.cbMonitorCh3LowerLimit.UseVisualStyleBackColor = true;
			// 
			// cbMonitorCh2LowerLimit
			// 
			this.cbMonitorCh2LowerLimit.AutoSize = true;
			this.cbMonitorCh2LowerLimit.Location = new System.Drawing.Point(512, 99);
			this.cbMonitorCh2LowerLimit.Name = "cbMonitorCh2LowerLimit";
			this.cbMonitorCh2LowerLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh2LowerLimit.TabIndex = 126;
			this.cbMonitorCh2LowerLimit.UseVisualStyleBackColor = true;
			// 
			// cbMonitorCh1LowerLimit
			// 
			this.cbMonitorCh1LowerLimit.AutoSize = true;
			this.cbMonitorCh1LowerLimit.Location = new System.Drawing.Point(512, 73);
			this.cbMonitorCh1LowerLimit.Name = "cbMonitorCh1LowerLimit";
			this.cbMonitorCh1LowerLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh1LowerLimit.TabIndex = 125;
			this.cbMonitorCh1LowerLimit.UseVisualStyleBackColor = true;
			// 
			// cbMonitorCh0LowerLimit
			// 
			this.cbMonitorCh0LowerLimit.AutoSize = true;
			this.cbMonitorCh0LowerLimit.Location = new System.Drawing.Point(512, 47);
			this.cbMonitorCh0LowerLimit.Name = "cbMonitorCh0LowerLimit";
			this.cbMonitorCh0LowerLimit.Size = new System.Drawing.Size(15, 14);
			this.cbMonitorCh0LowerLimit.TabIndex = 124;
			this.cbMonitorCh0LowerLimit.UseVisualStyleBackColor = true;
			// 
			// IFB2_Monitor_ADC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cbMonitorCh7LowerLimit);
			this.Controls.Add(this.cbMonitorCh6LowerLimit);
			this.Controls.Add(this.cbMonitorCh5LowerLimit);
			this.Controls.Add(this.cbMonitorCh4LowerLimit);
			this.Controls.Add(this.cbMonitorCh3LowerLimit);
			this.Controls.Add(this.cbMonitorCh2LowerLimit);
			this.Controls.Add(this.cbMonitorCh1LowerLimit);
			this.Controls.Add(this.cbMonitorCh0LowerLimit);
			this.Controls.Add(this.tbMonitorCh5LowerLimit);
			this.Controls.Add(this.tbMonitorCh6LowerLimit);
			this.Controls.Add(this.tbMonitorCh7LowerLimit);
			this.Controls.Add(this.tbMonitorCh4LowerLimit);
			this.Controls.Add(this.tbMonitorCh3LowerLimit);
			this.Controls.Add(this.tbMonitorCh2LowerLimit);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.tbMonitorCh1LowerLimit);
			this.Controls.Add(this.tbMonitorCh0LowerLimit);
			this.Controls.Add(this.cbMonitorCh7UpperLimit);
			this.Controls.Add(this.cbMonitorCh6UpperLimit);
			this.Controls.Add(this.cbMonitorCh5UpperLimit);
			this.Controls.Add(this.cbMonitorCh4UpperLimit);
			this.Controls.Add(this.cbMonitorCh3UpperLimit);
			this.Controls.Add(this.cbMonitorCh2UpperLimit);
			this.Controls.Add(this.tbMonitorCh5UpperLimit);
			this.Controls.Add(this.tbMonitorCh6UpperLimit);
			this.Controls.Add(this.tbMonitorCh7UpperLimit);
			this.Controls.Add(this.tbMonitorCh4UpperLimit);
			this.Controls.Add(this.tbMonitorCh3UpperLimit);
			this.Controls.Add(this.tbMonitorCh2UpperLimit);
			this.Controls.Add(this.cbMonitorCh1UpperLimit);
			this.Controls.Add(this.cbMonitorCh0UpperLimit);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.tbMonitorCh1UpperLimit);
			this.Controls.Add(this.tbMonitorCh0UpperLimit);
			this.Controls.Add(this.tbMonitorCh7Average);
			this.Controls.Add(this.tbMonitorCh6Average);
			this.Controls.Add(this.tbMonitorCh5Average);
			this.Controls.Add(this.tbMonitorCh4Average);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.tbMonitorCh3Average);
			this.Controls.Add(this.tbMonitorCh2Average);
			this.Controls.Add(this.tbMonitorCh1Average);
			this.Controls.Add(this.tbMonitorCh0Average);
			this.Controls.Add(this.cbShowRaw);
			this.Controls.Add(this.tbOffsetCh7);
			this.Controls.Add(this.tbOffsetCh6);
			this.Controls.Add(this.tbOffsetCh5);
			this.Controls.Add(this.tbOffsetCh4);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.tbOffsetCh3);
			this.Controls.Add(this.tbOffsetCh2);
			this.Controls.Add(this.tbOffsetCh1);
			this.Controls.Add(this.tbOffsetCh0);
			this.Controls.Add(this.btnMonitorSetLimitOffsetGain);
			this.Controls.Add(this.tbGainCh7);
			this.Controls.Add(this.tbGainCh6);
			this.Controls.Add(this.tbGainCh5);
			this.Controls.Add(this.tbGainCh4);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.tbGainCh3);
			this.Controls.Add(this.tbGainCh2);
			this.Controls.Add(this.tbGainCh1);
			this.Controls.Add(this.tbGainCh0);
			this.Controls.Add(this.btnMonitorReset);
			this.Controls.Add(this.btnMonitorUpdate);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.tbMonitorCh7Max);
			this.Controls.Add(this.tbMonitorCh7Min);
			this.Controls.Add(this.tbMonitorCh7);
			this.Controls.Add(this.tbMonitorCh6Max);
			this.Controls.Add(this.tbMonitorCh6Min);
			this.Controls.Add(this.tbMonitorCh6);
			this.Controls.Add(this.tbMonitorCh5Max);
			this.Controls.Add(this.tbMonitorCh5Min);
			this.Controls.Add(this.tbMonitorCh5);
			this.Controls.Add(this.tbMonitorCh4Max);
			this.Controls.Add(this.tbMonitorCh4Min);
			this.Controls.Add(this.tbMonitorCh4);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tbMonitorCh3Max);
			this.Controls.Add(this.tbMonitorCh3Min);
			this.Controls.Add(this.tbMonitorCh3);
			this.Controls.Add(this.tbMonitorCh2Max);
			this.Controls.Add(this.tbMonitorCh2Min);
			this.Controls.Add(this.tbMonitorCh2);
			this.Controls.Add(this.tbMonitorCh1Max);
			this.Controls.Add(this.tbMonitorCh1Min);
			this.Controls.Add(this.tbMonitorCh1);
			this.Controls.Add(this.tbMonitorCh0Max);
			this.Controls.Add(this.tbMonitorCh0Min);
			this.Controls.Add(this.tbMonitorCh0);
			this.Name = "IFB2_Monitor_ADC";
			this.Size = new System.Drawing.Size(844, 357);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbMonitorCh3Max;
        private System.Windows.Forms.TextBox tbMonitorCh3Min;
        private System.Windows.Forms.TextBox tbMonitorCh3;
        private System.Windows.Forms.TextBox tbMonitorCh2Max;
        private System.Windows.Forms.TextBox tbMonitorCh2Min;
        private System.Windows.Forms.TextBox tbMonitorCh2;
        private System.Windows.Forms.TextBox tbMonitorCh1Max;
        private System.Windows.Forms.TextBox tbMonitorCh1Min;
        private System.Windows.Forms.TextBox tbMonitorCh1;
        private System.Windows.Forms.TextBox tbMonitorCh0Max;
        private System.Windows.Forms.TextBox tbMonitorCh0Min;
        private System.Windows.Forms.TextBox tbMonitorCh0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbMonitorCh7Max;
        private System.Windows.Forms.TextBox tbMonitorCh7Min;
        private System.Windows.Forms.TextBox tbMonitorCh7;
        private System.Windows.Forms.TextBox tbMonitorCh6Max;
        private System.Windows.Forms.TextBox tbMonitorCh6Min;
        private System.Windows.Forms.TextBox tbMonitorCh6;
        private System.Windows.Forms.TextBox tbMonitorCh5Max;
        private System.Windows.Forms.TextBox tbMonitorCh5Min;
        private System.Windows.Forms.TextBox tbMonitorCh5;
        private System.Windows.Forms.TextBox tbMonitorCh4Max;
        private System.Windows.Forms.TextBox tbMonitorCh4Min;
        private System.Windows.Forms.TextBox tbMonitorCh4;
        private System.Windows.Forms.Button btnMonitorUpdate;
        private System.Windows.Forms.Button btnMonitorReset;
        private System.Windows.Forms.TextBox tbGainCh7;
        private System.Windows.Forms.TextBox tbGainCh6;
        private System.Windows.Forms.TextBox tbGainCh5;
        private System.Windows.Forms.TextBox tbGainCh4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbGainCh3;
        private System.Windows.Forms.TextBox tbGainCh2;
        private System.Windows.Forms.TextBox tbGainCh1;
        private System.Windows.Forms.TextBox tbGainCh0;
        private System.Windows.Forms.Button btnMonitorSetLimitOffsetGain;
        private System.Windows.Forms.TextBox tbOffsetCh7;
        private System.Windows.Forms.TextBox tbOffsetCh6;
        private System.Windows.Forms.TextBox tbOffsetCh5;
        private System.Windows.Forms.TextBox tbOffsetCh4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbOffsetCh3;
        private System.Windows.Forms.TextBox tbOffsetCh2;
        private System.Windows.Forms.TextBox tbOffsetCh1;
        private System.Windows.Forms.TextBox tbOffsetCh0;
        private System.Windows.Forms.CheckBox cbShowRaw;
        private System.Windows.Forms.TextBox tbMonitorCh7Average;
        private System.Windows.Forms.TextBox tbMonitorCh6Average;
        private System.Windows.Forms.TextBox tbMonitorCh5Average;
        private System.Windows.Forms.TextBox tbMonitorCh4Average;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbMonitorCh3Average;
        private System.Windows.Forms.TextBox tbMonitorCh2Average;
        private System.Windows.Forms.TextBox tbMonitorCh1Average;
        private System.Windows.Forms.TextBox tbMonitorCh0Average;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbMonitorCh1UpperLimit;
        private System.Windows.Forms.TextBox tbMonitorCh0UpperLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh0UpperLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh1UpperLimit;
        private System.Windows.Forms.TextBox tbMonitorCh2UpperLimit;
        private System.Windows.Forms.TextBox tbMonitorCh3UpperLimit;
        private System.Windows.Forms.TextBox tbMonitorCh4UpperLimit;
        private System.Windows.Forms.TextBox tbMonitorCh7UpperLimit;
        private System.Windows.Forms.TextBox tbMonitorCh6UpperLimit;
        private System.Windows.Forms.TextBox tbMonitorCh5UpperLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh2UpperLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh3UpperLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh4UpperLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh5UpperLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh6UpperLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh7UpperLimit;
        private System.Windows.Forms.TextBox tbMonitorCh5LowerLimit;
        private System.Windows.Forms.TextBox tbMonitorCh6LowerLimit;
        private System.Windows.Forms.TextBox tbMonitorCh7LowerLimit;
        private System.Windows.Forms.TextBox tbMonitorCh4LowerLimit;
        private System.Windows.Forms.TextBox tbMonitorCh3LowerLimit;
        private System.Windows.Forms.TextBox tbMonitorCh2LowerLimit;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbMonitorCh1LowerLimit;
        private System.Windows.Forms.TextBox tbMonitorCh0LowerLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh7LowerLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh6LowerLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh5LowerLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh4LowerLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh3LowerLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh2LowerLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh1LowerLimit;
        private System.Windows.Forms.CheckBox cbMonitorCh0LowerLimit;
    }
}
