namespace TalvoTro.DeviceControls {
    partial class PWM_Config {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.btRefresh = new System.Windows.Forms.Button();
            this.lblPwm0 = new System.Windows.Forms.Label();
            this.tbPwm0DeadTime = new System.Windows.Forms.TextBox();
            this.btnSetDeadTime = new System.Windows.Forms.Button();
            this.tbPwm1DeadTime = new System.Windows.Forms.TextBox();
            this.lblPwm1 = new System.Windows.Forms.Label();
            this.tbPwm2DeadTime = new System.Windows.Forms.TextBox();
            this.lblPwm2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbTarget = new System.Windows.Forms.ComboBox();
            this.cbPwm0Enable = new System.Windows.Forms.CheckBox();
            this.cbPwm1Enable = new System.Windows.Forms.CheckBox();
            this.cbPwm2Enable = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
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
            // lblPwm0
            // 
            this.lblPwm0.AutoSize = true;
            this.lblPwm0.Location = new System.Drawing.Point(17, 87);
            this.lblPwm0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPwm0.Name = "lblPwm0";
            this.lblPwm0.Size = new System.Drawing.Size(46, 13);
            this.lblPwm0.TabIndex = 1;
            this.lblPwm0.Text = "PWM 0:";
            // 
            // tbPwm0DeadTime
            // 
            this.tbPwm0DeadTime.Location = new System.Drawing.Point(72, 84);
            this.tbPwm0DeadTime.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbPwm0DeadTime.Name = "tbPwm0DeadTime";
            this.tbPwm0DeadTime.Size = new System.Drawing.Size(54, 20);
            this.tbPwm0DeadTime.TabIndex = 2;
            // 
            // btnSetDeadTime
            // 
            this.btnSetDeadTime.Location = new System.Drawing.Point(72, 166);
            this.btnSetDeadTime.Name = "btnSetDeadTime";
            this.btnSetDeadTime.Size = new System.Drawing.Size(43, 23);
            this.btnSetDeadTime.TabIndex = 3;
            this.btnSetDeadTime.Text = "Set";
            this.btnSetDeadTime.UseVisualStyleBackColor = true;
            // 
            // tbPwm1DeadTime
            // 
            this.tbPwm1DeadTime.Location = new System.Drawing.Point(72, 108);
            this.tbPwm1DeadTime.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbPwm1DeadTime.Name = "tbPwm1DeadTime";
            this.tbPwm1DeadTime.Size = new System.Drawing.Size(54, 20);
            this.tbPwm1DeadTime.TabIndex = 5;
            // 
            // lblPwm1
            // 
            this.lblPwm1.AutoSize = true;
            this.lblPwm1.Location = new System.Drawing.Point(17, 111);
            this.lblPwm1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPwm1.Name = "lblPwm1";
            this.lblPwm1.Size = new System.Drawing.Size(46, 13);
            this.lblPwm1.TabIndex = 4;
            this.lblPwm1.Text = "PWM 1:";
            // 
            // tbPwm2DeadTime
            // 
            this.tbPwm2DeadTime.Location = new System.Drawing.Point(72, 132);
            this.tbPwm2DeadTime.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbPwm2DeadTime.Name = "tbPwm2DeadTime";
            this.tbPwm2DeadTime.Size = new System.Drawing.Size(54, 20);
            this.tbPwm2DeadTime.TabIndex = 7;
            // 
            // lblPwm2
            // 
            this.lblPwm2.AutoSize = true;
            this.lblPwm2.Location = new System.Drawing.Point(17, 135);
            this.lblPwm2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPwm2.Name = "lblPwm2";
            this.lblPwm2.Size = new System.Drawing.Size(46, 13);
            this.lblPwm2.TabIndex = 6;
            this.lblPwm2.Text = "PWM 2:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(33, 59);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "PWM Deadtime";
            // 
            // cbTarget
            // 
            this.cbTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTarget.FormattingEnabled = true;
            this.cbTarget.Location = new System.Drawing.Point(111, 12);
            this.cbTarget.Name = "cbTarget";
            this.cbTarget.Size = new System.Drawing.Size(121, 21);
            this.cbTarget.TabIndex = 9;
            this.cbTarget.SelectedIndexChanged += new System.EventHandler(this.cbTarget_SelectedIndexChanged);
            // 
            // cbPwm0Enable
            // 
            this.cbPwm0Enable.AutoSize = true;
            this.cbPwm0Enable.Location = new System.Drawing.Point(140, 86);
            this.cbPwm0Enable.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbPwm0Enable.Name = "cbPwm0Enable";
            this.cbPwm0Enable.Size = new System.Drawing.Size(15, 14);
            this.cbPwm0Enable.TabIndex = 10;
            this.cbPwm0Enable.UseVisualStyleBackColor = true;
            // 
            // cbPwm1Enable
            // 
            this.cbPwm1Enable.AutoSize = true;
            this.cbPwm1Enable.Location = new System.Drawing.Point(140, 112);
            this.cbPwm1Enable.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbPwm1Enable.Name = "cbPwm1Enable";
            this.cbPwm1Enable.Size = new System.Drawing.Size(15, 14);
            this.cbPwm1Enable.TabIndex = 11;
            this.cbPwm1Enable.UseVisualStyleBackColor = true;
            // 
            // cbPwm2Enable
            // 
            this.cbPwm2Enable.AutoSize = true;
            this.cbPwm2Enable.Location = new System.Drawing.Point(140, 136);
            this.cbPwm2Enable.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cbPwm2Enable.Name = "cbPwm2Enable";
            this.cbPwm2Enable.Size = new System.Drawing.Size(15, 14);
            this.cbPwm2Enable.TabIndex = 12;
            this.cbPwm2Enable.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(128, 59);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Enable";
            // 
            // PWM_Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbPwm2Enable);
            this.Controls.Add(this.cbPwm1Enable);
            this.Controls.Add(this.cbPwm0Enable);
            this.Controls.Add(this.cbTarget);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbPwm2DeadTime);
            this.Controls.Add(this.lblPwm2);
            this.Controls.Add(this.tbPwm1DeadTime);
            this.Controls.Add(this.lblPwm1);
            this.Controls.Add(this.btnSetDeadTime);
            this.Controls.Add(this.tbPwm0DeadTime);
            this.Controls.Add(this.lblPwm0);
            this.Controls.Add(this.btRefresh);
            this.Name = "PWM_Config";
            this.Size = new System.Drawing.Size(282, 215);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.Label lblPwm0;
        private System.Windows.Forms.TextBox tbPwm0DeadTime;
        private System.Windows.Forms.Button btnSetDeadTime;
        private System.Windows.Forms.TextBox tbPwm1DeadTime;
        private System.Windows.Forms.Label lblPwm1;
        private System.Windows.Forms.TextBox tbPwm2DeadTime;
        private System.Windows.Forms.Label lblPwm2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbTarget;
        private System.Windows.Forms.CheckBox cbPwm0Enable;
        private System.Windows.Forms.CheckBox cbPwm1Enable;
        private System.Windows.Forms.CheckBox cbPwm2Enable;
        private System.Windows.Forms.Label label5;
    }
}
