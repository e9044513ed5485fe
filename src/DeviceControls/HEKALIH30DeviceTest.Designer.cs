namespace TalvoTro.DeviceControls
{
    partial class HEKALIH30DeviceTest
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
            this.bSendSTGMuxData = new System.Windows.Forms.Button();
            this.bSTGStart = new System.Windows.Forms.Button();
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
            // bSendSTGMuxData
            // 
            this.bSendSTGMuxData.Location = new System.Drawing.Point(106, 38);
            this.bSendSTGMuxData.Name = "bSendSTGMuxData";
            this.bSendSTGMuxData.Size = new System.Drawing.Size(90, 23);
            this.bSendSTGMuxData.TabIndex = 1;
            this.bSendSTGMuxData.Text = "Send Mux Data";
            this.bSendSTGMuxData.UseVisualStyleBackColor = true;
            this.bSendSTGMuxData.Click += new System.EventHandler(this.bSendSTGMuxData_Click);
            // 
            // bSTGStart
            // 
            this.bSTGStart.Location = new System.Drawing.Point(106, 88);
            this.bSTGStart.Name = "bSTGStart";
            this.bSTGStart.Size = new System.Drawing.Size(90, 23);
            this.bSTGStart.TabIndex = 2;
            this.bSTGStart.Text = "Start STG";
            this.bSTGStart.UseVisualStyleBackColor = true;
            this.bSTGStart.Click += new System.EventHandler(this.bSTGStart_Click);
            // 
            // HEKALIH30DeviceTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bSTGStart);
            this.Controls.Add(this.bSendSTGMuxData);
            this.Controls.Add(this.btRefresh);
            this.Name = "HEKALIH30DeviceTest";
            this.Size = new System.Drawing.Size(282, 277);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.Button bSendSTGMuxData;
        private System.Windows.Forms.Button bSTGStart;
    }
}
