namespace TalvoTro.DeviceControls
{
    partial class IFB2_DaisyChain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btRefresh = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btSettBTriggerData1 = new System.Windows.Forms.Button();
            this.tBPositionInDaisyChain = new System.Windows.Forms.TextBox();
            this.tBTriggerData1 = new System.Windows.Forms.TextBox();
            this.tBTriggerData2 = new System.Windows.Forms.TextBox();
            this.btSettBTriggerData2 = new System.Windows.Forms.Button();
            this.tBChainData1 = new System.Windows.Forms.TextBox();
            this.tBChainData2 = new System.Windows.Forms.TextBox();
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 93;
            this.label1.Text = "Position in Daisy Chain";
            // 
            // btSettBTriggerData1
            // 
            this.btSettBTriggerData1.Location = new System.Drawing.Point(91, 73);
            this.btSettBTriggerData1.Name = "btSettBTriggerData1";
            this.btSettBTriggerData1.Size = new System.Drawing.Size(20, 23);
            this.btSettBTriggerData1.TabIndex = 92;
            this.btSettBTriggerData1.Text = "S";
            this.btSettBTriggerData1.UseVisualStyleBackColor = true;
            // 
            // tBPositionInDaisyChain
            // 
            this.tBPositionInDaisyChain.Location = new System.Drawing.Point(138, 45);
            this.tBPositionInDaisyChain.Name = "tBPositionInDaisyChain";
            this.tBPositionInDaisyChain.Size = new System.Drawing.Size(44, 20);
            this.tBPositionInDaisyChain.TabIndex = 91;
            // 
            // tBTriggerData1
            // 
            this.tBTriggerData1.Location = new System.Drawing.Point(21, 75);
            this.tBTriggerData1.Name = "tBTriggerData1";
            this.tBTriggerData1.Size = new System.Drawing.Size(64, 20);
            this.tBTriggerData1.TabIndex = 94;
            // 
            // tBTriggerData2
            // 
            this.tBTriggerData2.Location = new System.Drawing.Point(21, 101);
            this.tBTriggerData2.Name = "tBTriggerData2";
            this.tBTriggerData2.Size = new System.Drawing.Size(64, 20);
            this.tBTriggerData2.TabIndex = 95;
            // 
            // btSettBTriggerData2
            // 
            this.btSettBTriggerData2.Location = new System.Drawing.Point(91, 99);
            this.btSettBTriggerData2.Name = "btSettBTriggerData2";
            this.btSettBTriggerData2.Size = new System.Drawing.Size(20, 23);
            this.btSettBTriggerData2.TabIndex = 96;
            this.btSettBTriggerData2.Text = "S";
            this.btSettBTriggerData2.UseVisualStyleBackColor = true;
            // 
            // tBChainData1
            // 
            this.tBChainData1.Location = new System.Drawing.Point(21, 128);
            this.tBChainData1.Name = "tBChainData1";
            this.tBChainData1.ReadOnly = true;
            this.tBChainData1.Size = new System.Drawing.Size(64, 20);
            this.tBChainData1.TabIndex = 97;
            // 
            // tBChainData2
            // 
            this.tBChainData2.Location = new System.Drawing.Point(21, 154);
            this.tBChainData2.Name = "tBChainData2";
            this.tBChainData2.ReadOnly = true;
            this.tBChainData2.Size = new System.Drawing.Size(64, 20);
            this.tBChainData2.TabIndex = 98;
            // 
            // IFB2_DaisyChain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tBChainData2);
            this.Controls.Add(this.tBChainData1);
            this.Controls.Add(this.btSettBTriggerData2);
            this.Controls.Add(this.tBTriggerData2);
            this.Controls.Add(this.tBTriggerData1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btSettBTriggerData1);
            this.Controls.Add(this.tBPositionInDaisyChain);
            this.Controls.Add(this.btRefresh);
            this.Name = "IFB2_DaisyChain";
            this.Size = new System.Drawing.Size(419, 277);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btSettBTriggerData1;
        private System.Windows.Forms.TextBox tBPositionInDaisyChain;
        private System.Windows.Forms.TextBox tBTriggerData1;
        private System.Windows.Forms.TextBox tBTriggerData2;
        private System.Windows.Forms.Button btSettBTriggerData2;
        private System.Windows.Forms.TextBox tBChainData1;
        private System.Windows.Forms.TextBox tBChainData2;
    }
}
