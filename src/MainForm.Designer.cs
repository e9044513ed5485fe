namespace TalvoTro
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDeviceControlMatrix = new System.Windows.Forms.Button();
            this.btSelectIniFileFolderAndName = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbIniFileName = new System.Windows.Forms.TextBox();
            this.tbIniFileFolder = new System.Windows.Forms.TextBox();
            this.btSelectFirmwareFolder = new System.Windows.Forms.Button();
            this.tbFirmwareFolder = new System.Windows.Forms.TextBox();
            this.btRefresh = new System.Windows.Forms.Button();
            this.tbHWRevision = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbUSBSpeed = new System.Windows.Forms.TextBox();
            this.tbDeviceBCD = new System.Windows.Forms.TextBox();
            this.tbVendorID = new System.Windows.Forms.TextBox();
            this.tbProductID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSelectedDeviceType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSelectedDevice = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDeviceControlMatrixOrder = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDeviceControlMatrixOrder);
            this.groupBox1.Controls.Add(this.btnDeviceControlMatrix);
            this.groupBox1.Controls.Add(this.btSelectIniFileFolderAndName);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.tbIniFileName);
            this.groupBox1.Controls.Add(this.tbIniFileFolder);
            this.groupBox1.Controls.Add(this.btSelectFirmwareFolder);
            this.groupBox1.Controls.Add(this.tbFirmwareFolder);
            this.groupBox1.Controls.Add(this.btRefresh);
            this.groupBox1.Controls.Add(this.tbHWRevision);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.tbUSBSpeed);
            this.groupBox1.Controls.Add(this.tbDeviceBCD);
            this.groupBox1.Controls.Add(this.tbVendorID);
            this.groupBox1.Controls.Add(this.tbProductID);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbSelectedDeviceType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbSelectedDevice);
            this.groupBox1.Location = new System.Drawing.Point(3, 4);
            this.groupBox1.MinimumSize = new System.Drawing.Size(980, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(980, 154);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device";
            // 
            // btnDeviceControlMatrix
            // 
            this.btnDeviceControlMatrix.Location = new System.Drawing.Point(893, 71);
            this.btnDeviceControlMatrix.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeviceControlMatrix.Name = "btnDeviceControlMatrix";
            this.btnDeviceControlMatrix.Size = new System.Drawing.Size(75, 23);
            this.btnDeviceControlMatrix.TabIndex = 22;
            this.btnDeviceControlMatrix.Text = "Matrix...";
            this.btnDeviceControlMatrix.UseVisualStyleBackColor = true;
            this.btnDeviceControlMatrix.Click += new System.EventHandler(this.btnDeviceControlMatrix_Click);
            // 
            // btSelectIniFileFolderAndName
            // 
            this.btSelectIniFileFolderAndName.Location = new System.Drawing.Point(893, 123);
            this.btSelectIniFileFolderAndName.Name = "btSelectIniFileFolderAndName";
            this.btSelectIniFileFolderAndName.Size = new System.Drawing.Size(75, 23);
            this.btSelectIniFileFolderAndName.TabIndex = 21;
            this.btSelectIniFileFolderAndName.Text = "...";
            this.btSelectIniFileFolderAndName.UseVisualStyleBackColor = true;
            this.btSelectIniFileFolderAndName.Click += new System.EventHandler(this.btSelectIniFileFolderAndName_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 128);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(124, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Ini-File Folder and Name:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 102);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Firmware Folder:";
            // 
            // tbIniFileName
            // 
            this.tbIniFileName.Location = new System.Drawing.Point(741, 125);
            this.tbIniFileName.Name = "tbIniFileName";
            this.tbIniFileName.ReadOnly = true;
            this.tbIniFileName.Size = new System.Drawing.Size(146, 20);
            this.tbIniFileName.TabIndex = 18;
            // 
            // tbIniFileFolder
            // 
            this.tbIniFileFolder.Location = new System.Drawing.Point(139, 125);
            this.tbIniFileFolder.Name = "tbIniFileFolder";
            this.tbIniFileFolder.ReadOnly = true;
            this.tbIniFileFolder.Size = new System.Drawing.Size(596, 20);
            this.tbIniFileFolder.TabIndex = 17;
            // 
            // btSelectFirmwareFolder
            // 
            this.btSelectFirmwareFolder.Location = new System.Drawing.Point(893, 97);
            this.btSelectFirmwareFolder.Name = "btSelectFirmwareFolder";
            this.btSelectFirmwareFolder.Size = new System.Drawing.Size(75, 23);
            this.btSelectFirmwareFolder.TabIndex = 16;
            this.btSelectFirmwareFolder.Text = "...";
            this.btSelectFirmwareFolder.UseVisualStyleBackColor = true;
            this.btSelectFirmwareFolder.Click += new System.EventHandler(this.btSelectFirmwareFolder_Click);
            // 
            // tbFirmwareFolder
            // 
            this.tbFirmwareFolder.Location = new System.Drawing.Point(139, 99);
            this.tbFirmwareFolder.Name = "tbFirmwareFolder";
            this.tbFirmwareFolder.ReadOnly = true;
            this.tbFirmwareFolder.Size = new System.Drawing.Size(748, 20);
            this.tbFirmwareFolder.TabIndex = 15;
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new System.Drawing.Point(292, 17);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(75, 23);
            this.btRefresh.TabIndex = 14;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // tbHWRevision
            // 
            this.tbHWRevision.Location = new System.Drawing.Point(768, 46);
            this.tbHWRevision.Name = "tbHWRevision";
            this.tbHWRevision.ReadOnly = true;
            this.tbHWRevision.Size = new System.Drawing.Size(200, 20);
            this.tbHWRevision.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(689, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "HW Revision:";
            // 
            // tbUSBSpeed
            // 
            this.tbUSBSpeed.Location = new System.Drawing.Point(768, 19);
            this.tbUSBSpeed.Name = "tbUSBSpeed";
            this.tbUSBSpeed.ReadOnly = true;
            this.tbUSBSpeed.Size = new System.Drawing.Size(200, 20);
            this.tbUSBSpeed.TabIndex = 11;
            // 
            // tbDeviceBCD
            // 
            this.tbDeviceBCD.Location = new System.Drawing.Point(475, 73);
            this.tbDeviceBCD.Name = "tbDeviceBCD";
            this.tbDeviceBCD.ReadOnly = true;
            this.tbDeviceBCD.Size = new System.Drawing.Size(200, 20);
            this.tbDeviceBCD.TabIndex = 10;
            // 
            // tbVendorID
            // 
            this.tbVendorID.Location = new System.Drawing.Point(475, 19);
            this.tbVendorID.Name = "tbVendorID";
            this.tbVendorID.ReadOnly = true;
            this.tbVendorID.Size = new System.Drawing.Size(200, 20);
            this.tbVendorID.TabIndex = 9;
            // 
            // tbProductID
            // 
            this.tbProductID.Location = new System.Drawing.Point(475, 46);
            this.tbProductID.Name = "tbProductID";
            this.tbProductID.ReadOnly = true;
            this.tbProductID.Size = new System.Drawing.Size(200, 20);
            this.tbProductID.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(689, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "USB Speed:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(400, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Device BCD:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(400, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Product ID:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(400, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Vendor ID:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Type:";
            // 
            // cbSelectedDeviceType
            // 
            this.cbSelectedDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelectedDeviceType.FormattingEnabled = true;
            this.cbSelectedDeviceType.Location = new System.Drawing.Point(71, 46);
            this.cbSelectedDeviceType.Name = "cbSelectedDeviceType";
            this.cbSelectedDeviceType.Size = new System.Drawing.Size(215, 21);
            this.cbSelectedDeviceType.TabIndex = 2;
            this.cbSelectedDeviceType.SelectedIndexChanged += new System.EventHandler(this.cbSelectedDeviceType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Connected:";
            // 
            // cbSelectedDevice
            // 
            this.cbSelectedDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelectedDevice.FormattingEnabled = true;
            this.cbSelectedDevice.Location = new System.Drawing.Point(71, 19);
            this.cbSelectedDevice.Name = "cbSelectedDevice";
            this.cbSelectedDevice.Size = new System.Drawing.Size(215, 21);
            this.cbSelectedDevice.TabIndex = 0;
            this.cbSelectedDevice.SelectedIndexChanged += new System.EventHandler(this.cbSelectedDevice_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(986, 0);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(986, 160);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Location = new System.Drawing.Point(1, 162);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(990, 532);
            this.panel2.TabIndex = 4;
            // 
            // btnDeviceControlMatrixOrder
            // 
            this.btnDeviceControlMatrixOrder.Location = new System.Drawing.Point(813, 71);
            this.btnDeviceControlMatrixOrder.Name = "btnDeviceControlMatrixOrder";
            this.btnDeviceControlMatrixOrder.Size = new System.Drawing.Size(75, 23);
            this.btnDeviceControlMatrixOrder.TabIndex = 23;
            this.btnDeviceControlMatrixOrder.Text = "Order...";
            this.btnDeviceControlMatrixOrder.UseVisualStyleBackColor = true;
            this.btnDeviceControlMatrixOrder.Click += new System.EventHandler(this.btnDeviceControlMatrixOrder_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 695);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TalvoTro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbHWRevision;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbUSBSpeed;
        private System.Windows.Forms.TextBox tbDeviceBCD;
        private System.Windows.Forms.TextBox tbVendorID;
        private System.Windows.Forms.TextBox tbProductID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbSelectedDeviceType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbSelectedDevice;
        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbIniFileName;
        private System.Windows.Forms.TextBox tbIniFileFolder;
        private System.Windows.Forms.Button btSelectFirmwareFolder;
        private System.Windows.Forms.TextBox tbFirmwareFolder;
        private System.Windows.Forms.Button btSelectIniFileFolderAndName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnDeviceControlMatrix;
        private System.Windows.Forms.Button btnDeviceControlMatrixOrder;
    }
}
