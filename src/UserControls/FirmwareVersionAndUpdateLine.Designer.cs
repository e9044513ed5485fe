namespace TalvoTro.UserControls
{
    partial class FirmwareVersionAndUpdateLine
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
            this.lbName = new System.Windows.Forms.Label();
            this.tbDeviceVersion = new System.Windows.Forms.TextBox();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.btSelectFile = new System.Windows.Forms.Button();
            this.tbFileVersion = new System.Windows.Forms.TextBox();
            this.btUpdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(3, 6);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(84, 13);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "Destination";
            // 
            // tbDeviceVersion
            // 
            this.tbDeviceVersion.Location = new System.Drawing.Point(90, 3);
            this.tbDeviceVersion.Name = "tbDeviceVersion";
            this.tbDeviceVersion.ReadOnly = true;
            this.tbDeviceVersion.Size = new System.Drawing.Size(110, 20);
            this.tbDeviceVersion.TabIndex = 1;
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(206, 3);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ReadOnly = true;
            this.tbFileName.Size = new System.Drawing.Size(140, 20);
            this.tbFileName.TabIndex = 2;
            // 
            // btSelectFile
            // 
            this.btSelectFile.Location = new System.Drawing.Point(352, 1);
            this.btSelectFile.Name = "btSelectFile";
            this.btSelectFile.Size = new System.Drawing.Size(23, 23);
            this.btSelectFile.TabIndex = 3;
            this.btSelectFile.Text = "...";
            this.btSelectFile.UseVisualStyleBackColor = true;
            this.btSelectFile.Click += new System.EventHandler(this.btSelectFile_Click);
            // 
            // tbFileVersion
            // 
            this.tbFileVersion.Location = new System.Drawing.Point(381, 3);
            this.tbFileVersion.Name = "tbFileVersion";
            this.tbFileVersion.ReadOnly = true;
            this.tbFileVersion.Size = new System.Drawing.Size(54, 20);
            this.tbFileVersion.TabIndex = 4;
            // 
            // btUpdate
            // 
            this.btUpdate.Location = new System.Drawing.Point(441, 1);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(56, 23);
            this.btUpdate.TabIndex = 5;
            this.btUpdate.Text = "Update";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // FirmwareVersionAndUpdateLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btUpdate);
            this.Controls.Add(this.tbFileVersion);
            this.Controls.Add(this.btSelectFile);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.tbDeviceVersion);
            this.Controls.Add(this.lbName);
            this.Name = "FirmwareVersionAndUpdateLine";
            this.Size = new System.Drawing.Size(500, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox tbDeviceVersion;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.Button btSelectFile;
        private System.Windows.Forms.TextBox tbFileVersion;
        private System.Windows.Forms.Button btUpdate;
    }
}
