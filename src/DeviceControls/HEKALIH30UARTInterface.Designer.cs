using System;

namespace TalvoTro.DeviceControls {
    partial class HEKALIH30UARTInterface {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Alle verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HEKALIH30UARTInterface));
            this.btRefresh = new System.Windows.Forms.Button();
            this.gbTXData = new System.Windows.Forms.GroupBox();
            this.gBTxOutputConfig = new System.Windows.Forms.GroupBox();
            this.btErasePermanent = new System.Windows.Forms.Button();
            this.btSetPermanent = new System.Windows.Forms.Button();
            this.cBConfigTxUARTToOutput = new System.Windows.Forms.CheckBox();
            this.btTxSendDataDLL = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btTxSendData = new System.Windows.Forms.Button();
            this.lTxValidValue = new System.Windows.Forms.Label();
            this.tBTxValue = new System.Windows.Forms.TextBox();
            this.cBTxCommand = new System.Windows.Forms.ComboBox();
            this.lTxValue = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cBTxFifoOverrun = new System.Windows.Forms.CheckBox();
            this.cBTxFifoUnderrun = new System.Windows.Forms.CheckBox();
            this.cBTxFull = new System.Windows.Forms.CheckBox();
            this.cBTxAMFull = new System.Windows.Forms.CheckBox();
            this.cBTxAMEmpty = new System.Windows.Forms.CheckBox();
            this.cBTxEmpty = new System.Windows.Forms.CheckBox();
            this.cBTxBusy = new System.Windows.Forms.CheckBox();
            this.btReadTxFifoLevel = new System.Windows.Forms.Button();
            this.btTxFifoReset = new System.Windows.Forms.Button();
            this.gbRXData = new System.Windows.Forms.GroupBox();
            this.btRxReadDataDLL = new System.Windows.Forms.Button();
            this.tbMemoryView = new System.Windows.Forms.TextBox();
            this.cBRxFifoOverrun = new System.Windows.Forms.CheckBox();
            this.cBRxFifoUnderrun = new System.Windows.Forms.CheckBox();
            this.cBRxFull = new System.Windows.Forms.CheckBox();
            this.cBRxAMFull = new System.Windows.Forms.CheckBox();
            this.cBRxAMEmpty = new System.Windows.Forms.CheckBox();
            this.cBRxEmpty = new System.Windows.Forms.CheckBox();
            this.cBRxBusy = new System.Windows.Forms.CheckBox();
            this.btReadRxFifoLevel = new System.Windows.Forms.Button();
            this.btRxFifoReset = new System.Windows.Forms.Button();
            this.btRxRead = new System.Windows.Forms.Button();
            this.tbMemoryAsciiView = new System.Windows.Forms.TextBox();
            this.gbTXData.SuspendLayout();
            this.gBTxOutputConfig.SuspendLayout();
            this.gbRXData.SuspendLayout();
            this.SuspendLayout();
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new System.Drawing.Point(21, 20);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(75, 23);
            this.btRefresh.TabIndex = 0;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // gbTXData
            // 
            this.gbTXData.Controls.Add(this.gBTxOutputConfig);
            this.gbTXData.Controls.Add(this.cBConfigTxUARTToOutput);
            this.gbTXData.Controls.Add(this.btTxSendDataDLL);
            this.gbTXData.Controls.Add(this.label2);
            this.gbTXData.Controls.Add(this.btTxSendData);
            this.gbTXData.Controls.Add(this.lTxValidValue);
            this.gbTXData.Controls.Add(this.tBTxValue);
            this.gbTXData.Controls.Add(this.cBTxCommand);
            this.gbTXData.Controls.Add(this.lTxValue);
            this.gbTXData.Controls.Add(this.label1);
            this.gbTXData.Controls.Add(this.cBTxFifoOverrun);
            this.gbTXData.Controls.Add(this.cBTxFifoUnderrun);
            this.gbTXData.Controls.Add(this.cBTxFull);
            this.gbTXData.Controls.Add(this.cBTxAMFull);
            this.gbTXData.Controls.Add(this.cBTxAMEmpty);
            this.gbTXData.Controls.Add(this.cBTxEmpty);
            this.gbTXData.Controls.Add(this.cBTxBusy);
            this.gbTXData.Controls.Add(this.btReadTxFifoLevel);
            this.gbTXData.Controls.Add(this.btTxFifoReset);
            this.gbTXData.Location = new System.Drawing.Point(102, 20);
            this.gbTXData.Name = "gbTXData";
            this.gbTXData.Size = new System.Drawing.Size(362, 488);
            this.gbTXData.TabIndex = 1;
            this.gbTXData.TabStop = false;
            this.gbTXData.Text = "TX";
            // 
            // gBTxOutputConfig
            // 
            this.gBTxOutputConfig.Controls.Add(this.btErasePermanent);
            this.gBTxOutputConfig.Controls.Add(this.btSetPermanent);
            this.gBTxOutputConfig.Location = new System.Drawing.Point(200, 288);
            this.gBTxOutputConfig.Name = "gBTxOutputConfig";
            this.gBTxOutputConfig.Size = new System.Drawing.Size(145, 59);
            this.gBTxOutputConfig.TabIndex = 33;
            this.gBTxOutputConfig.TabStop = false;
            this.gBTxOutputConfig.Text = "Config Output Permanent";
            // 
            // btErasePermanent
            // 
            this.btErasePermanent.Location = new System.Drawing.Point(74, 22);
            this.btErasePermanent.Name = "btErasePermanent";
            this.btErasePermanent.Size = new System.Drawing.Size(55, 23);
            this.btErasePermanent.TabIndex = 1;
            this.btErasePermanent.Text = "Erase";
            this.btErasePermanent.UseVisualStyleBackColor = true;
            this.btErasePermanent.Click += new System.EventHandler(this.btErasePermanent_Click);
            // 
            // btSetPermanent
            // 
            this.btSetPermanent.Location = new System.Drawing.Point(12, 22);
            this.btSetPermanent.Name = "btSetPermanent";
            this.btSetPermanent.Size = new System.Drawing.Size(55, 23);
            this.btSetPermanent.TabIndex = 0;
            this.btSetPermanent.Text = "Set to 1";
            this.btSetPermanent.UseVisualStyleBackColor = true;
            this.btSetPermanent.Click += new System.EventHandler(this.btSetPermanent_Click);
            // 
            // cBConfigTxUARTToOutput
            // 
            this.cBConfigTxUARTToOutput.AutoSize = true;
            this.cBConfigTxUARTToOutput.Location = new System.Drawing.Point(65, 314);
            this.cBConfigTxUARTToOutput.Name = "cBConfigTxUARTToOutput";
            this.cBConfigTxUARTToOutput.Size = new System.Drawing.Size(137, 17);
            this.cBConfigTxUARTToOutput.TabIndex = 32;
            this.cBConfigTxUARTToOutput.Text = "Set Tx Output to UART";
            this.cBConfigTxUARTToOutput.UseVisualStyleBackColor = true;
            // 
            // btTxSendDataDLL
            // 
            this.btTxSendDataDLL.Location = new System.Drawing.Point(232, 160);
            this.btTxSendDataDLL.Name = "btTxSendDataDLL";
            this.btTxSendDataDLL.Size = new System.Drawing.Size(95, 23);
            this.btTxSendDataDLL.TabIndex = 31;
            this.btTxSendDataDLL.Text = "Send Data DLL";
            this.btTxSendDataDLL.UseVisualStyleBackColor = true;
            this.btTxSendDataDLL.Click += new System.EventHandler(this.btTxSendDataDLL_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(215, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Valid:";
            // 
            // btTxSendData
            // 
            this.btTxSendData.Location = new System.Drawing.Point(232, 131);
            this.btTxSendData.Name = "btTxSendData";
            this.btTxSendData.Size = new System.Drawing.Size(95, 23);
            this.btTxSendData.TabIndex = 29;
            this.btTxSendData.Text = "Send Data";
            this.btTxSendData.UseVisualStyleBackColor = true;
            this.btTxSendData.Click += new System.EventHandler(this.btTxSendDataClick);
            // 
            // lTxValidValue
            // 
            this.lTxValidValue.AutoSize = true;
            this.lTxValidValue.Location = new System.Drawing.Point(246, 101);
            this.lTxValidValue.Name = "lTxValidValue";
            this.lTxValidValue.Size = new System.Drawing.Size(10, 13);
            this.lTxValidValue.TabIndex = 28;
            this.lTxValidValue.Text = "-";
            // 
            // tBTxValue
            // 
            this.tBTxValue.Location = new System.Drawing.Point(232, 78);
            this.tBTxValue.Name = "tBTxValue";
            this.tBTxValue.Size = new System.Drawing.Size(40, 20);
            this.tBTxValue.TabIndex = 27;
            // 
            // cBTxCommand
            // 
            this.cBTxCommand.FormattingEnabled = true;
            this.cBTxCommand.Location = new System.Drawing.Point(232, 47);
            this.cBTxCommand.Name = "cBTxCommand";
            this.cBTxCommand.Size = new System.Drawing.Size(121, 21);
            this.cBTxCommand.TabIndex = 26;
            // 
            // lTxValue
            // 
            this.lTxValue.AutoSize = true;
            this.lTxValue.Location = new System.Drawing.Point(186, 80);
            this.lTxValue.Name = "lTxValue";
            this.lTxValue.Size = new System.Drawing.Size(34, 13);
            this.lTxValue.TabIndex = 25;
            this.lTxValue.Text = "Value";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(172, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Command";
            // 
            // cBTxFifoOverrun
            // 
            this.cBTxFifoOverrun.AutoSize = true;
            this.cBTxFifoOverrun.Enabled = false;
            this.cBTxFifoOverrun.Location = new System.Drawing.Point(65, 254);
            this.cBTxFifoOverrun.Name = "cBTxFifoOverrun";
            this.cBTxFifoOverrun.Size = new System.Drawing.Size(64, 17);
            this.cBTxFifoOverrun.TabIndex = 23;
            this.cBTxFifoOverrun.Text = "Overrun";
            this.cBTxFifoOverrun.UseVisualStyleBackColor = true;
            // 
            // cBTxFifoUnderrun
            // 
            this.cBTxFifoUnderrun.AutoSize = true;
            this.cBTxFifoUnderrun.Enabled = false;
            this.cBTxFifoUnderrun.Location = new System.Drawing.Point(65, 231);
            this.cBTxFifoUnderrun.Name = "cBTxFifoUnderrun";
            this.cBTxFifoUnderrun.Size = new System.Drawing.Size(70, 17);
            this.cBTxFifoUnderrun.TabIndex = 22;
            this.cBTxFifoUnderrun.Text = "Underrun";
            this.cBTxFifoUnderrun.UseVisualStyleBackColor = true;
            // 
            // cBTxFull
            // 
            this.cBTxFull.AutoSize = true;
            this.cBTxFull.Enabled = false;
            this.cBTxFull.Location = new System.Drawing.Point(65, 200);
            this.cBTxFull.Name = "cBTxFull";
            this.cBTxFull.Size = new System.Drawing.Size(42, 17);
            this.cBTxFull.TabIndex = 21;
            this.cBTxFull.Text = "Full";
            this.cBTxFull.UseVisualStyleBackColor = true;
            // 
            // cBTxAMFull
            // 
            this.cBTxAMFull.AutoSize = true;
            this.cBTxAMFull.Enabled = false;
            this.cBTxAMFull.Location = new System.Drawing.Point(65, 177);
            this.cBTxAMFull.Name = "cBTxAMFull";
            this.cBTxAMFull.Size = new System.Drawing.Size(76, 17);
            this.cBTxAMFull.TabIndex = 20;
            this.cBTxAMFull.Text = "Almost Full";
            this.cBTxAMFull.UseVisualStyleBackColor = true;
            // 
            // cBTxAMEmpty
            // 
            this.cBTxAMEmpty.AutoSize = true;
            this.cBTxAMEmpty.Enabled = false;
            this.cBTxAMEmpty.Location = new System.Drawing.Point(65, 154);
            this.cBTxAMEmpty.Name = "cBTxAMEmpty";
            this.cBTxAMEmpty.Size = new System.Drawing.Size(89, 17);
            this.cBTxAMEmpty.TabIndex = 19;
            this.cBTxAMEmpty.Text = "Almost Empty";
            this.cBTxAMEmpty.UseVisualStyleBackColor = true;
            // 
            // cBTxEmpty
            // 
            this.cBTxEmpty.AutoSize = true;
            this.cBTxEmpty.Enabled = false;
            this.cBTxEmpty.Location = new System.Drawing.Point(65, 131);
            this.cBTxEmpty.Name = "cBTxEmpty";
            this.cBTxEmpty.Size = new System.Drawing.Size(55, 17);
            this.cBTxEmpty.TabIndex = 18;
            this.cBTxEmpty.Text = "Empty";
            this.cBTxEmpty.UseVisualStyleBackColor = true;
            // 
            // cBTxBusy
            // 
            this.cBTxBusy.AutoSize = true;
            this.cBTxBusy.Enabled = false;
            this.cBTxBusy.Location = new System.Drawing.Point(65, 108);
            this.cBTxBusy.Name = "cBTxBusy";
            this.cBTxBusy.Size = new System.Drawing.Size(112, 17);
            this.cBTxBusy.TabIndex = 17;
            this.cBTxBusy.Text = "Busy (Transmiting)";
            this.cBTxBusy.UseVisualStyleBackColor = true;
            // 
            // btReadTxFifoLevel
            // 
            this.btReadTxFifoLevel.Location = new System.Drawing.Point(58, 75);
            this.btReadTxFifoLevel.Name = "btReadTxFifoLevel";
            this.btReadTxFifoLevel.Size = new System.Drawing.Size(91, 23);
            this.btReadTxFifoLevel.TabIndex = 16;
            this.btReadTxFifoLevel.Text = "Read Fifo Level";
            this.btReadTxFifoLevel.UseVisualStyleBackColor = true;
            this.btReadTxFifoLevel.Click += new System.EventHandler(this.btReadTxFifoLevel_Click);
            // 
            // btTxFifoReset
            // 
            this.btTxFifoReset.Location = new System.Drawing.Point(16, 20);
            this.btTxFifoReset.Name = "btTxFifoReset";
            this.btTxFifoReset.Size = new System.Drawing.Size(70, 23);
            this.btTxFifoReset.TabIndex = 15;
            this.btTxFifoReset.Text = "Fifo Reset";
            this.btTxFifoReset.UseVisualStyleBackColor = true;
            // 
            // gbRXData
            // 
            this.gbRXData.Controls.Add(this.btRxReadDataDLL);
            this.gbRXData.Controls.Add(this.tbMemoryView);
            this.gbRXData.Controls.Add(this.cBRxFifoOverrun);
            this.gbRXData.Controls.Add(this.cBRxFifoUnderrun);
            this.gbRXData.Controls.Add(this.cBRxFull);
            this.gbRXData.Controls.Add(this.cBRxAMFull);
            this.gbRXData.Controls.Add(this.cBRxAMEmpty);
            this.gbRXData.Controls.Add(this.cBRxEmpty);
            this.gbRXData.Controls.Add(this.cBRxBusy);
            this.gbRXData.Controls.Add(this.btReadRxFifoLevel);
            this.gbRXData.Controls.Add(this.btRxFifoReset);
            this.gbRXData.Controls.Add(this.btRxRead);
            this.gbRXData.Controls.Add(this.tbMemoryAsciiView);
            this.gbRXData.Location = new System.Drawing.Point(493, 20);
            this.gbRXData.Name = "gbRXData";
            this.gbRXData.Size = new System.Drawing.Size(698, 488);
            this.gbRXData.TabIndex = 2;
            this.gbRXData.TabStop = false;
            this.gbRXData.Text = "RX";
            // 
            // btRxReadDataDLL
            // 
            this.btRxReadDataDLL.Location = new System.Drawing.Point(100, 49);
            this.btRxReadDataDLL.Name = "btRxReadDataDLL";
            this.btRxReadDataDLL.Size = new System.Drawing.Size(90, 23);
            this.btRxReadDataDLL.TabIndex = 25;
            this.btRxReadDataDLL.Text = "Read RX DLL";
            this.btRxReadDataDLL.UseVisualStyleBackColor = true;
            this.btRxReadDataDLL.Click += new System.EventHandler(this.btRxReadDLL_Click);
            // 
            // tbMemoryView
            // 
            this.tbMemoryView.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMemoryView.Location = new System.Drawing.Point(200, 20);
            this.tbMemoryView.Multiline = true;
            this.tbMemoryView.Name = "tbMemoryView";
            this.tbMemoryView.Size = new System.Drawing.Size(340, 460);
            this.tbMemoryView.TabIndex = 24;
            this.tbMemoryView.Text = resources.GetString("tbMemoryView.Text");
            // 
            // cBRxFifoOverrun
            // 
            this.cBRxFifoOverrun.AutoSize = true;
            this.cBRxFifoOverrun.Enabled = false;
            this.cBRxFifoOverrun.Location = new System.Drawing.Point(65, 254);
            this.cBRxFifoOverrun.Name = "cBRxFifoOverrun";
            this.cBRxFifoOverrun.Size = new System.Drawing.Size(64, 17);
            this.cBRxFifoOverrun.TabIndex = 23;
            this.cBRxFifoOverrun.Text = "Overrun";
            this.cBRxFifoOverrun.UseVisualStyleBackColor = true;
            // 
            // cBRxFifoUnderrun
            // 
            this.cBRxFifoUnderrun.AutoSize = true;
            this.cBRxFifoUnderrun.Enabled = false;
            this.cBRxFifoUnderrun.Location = new System.Drawing.Point(65, 231);
            this.cBRxFifoUnderrun.Name = "cBRxFifoUnderrun";
            this.cBRxFifoUnderrun.Size = new System.Drawing.Size(70, 17);
            this.cBRxFifoUnderrun.TabIndex = 22;
            this.cBRxFifoUnderrun.Text = "Underrun";
            this.cBRxFifoUnderrun.UseVisualStyleBackColor = true;
            // 
            // cBRxFull
            // 
            this.cBRxFull.AutoSize = true;
            this.cBRxFull.Enabled = false;
            this.cBRxFull.Location = new System.Drawing.Point(65, 200);
            this.cBRxFull.Name = "cBRxFull";
            this.cBRxFull.Size = new System.Drawing.Size(42, 17);
            this.cBRxFull.TabIndex = 21;
            this.cBRxFull.Text = "Full";
            this.cBRxFull.UseVisualStyleBackColor = true;
            // 
            // cBRxAMFull
            // 
            this.cBRxAMFull.AutoSize = true;
            this.cBRxAMFull.Enabled = false;
            this.cBRxAMFull.Location = new System.Drawing.Point(65, 177);
            this.cBRxAMFull.Name = "cBRxAMFull";
            this.cBRxAMFull.Size = new System.Drawing.Size(76, 17);
            this.cBRxAMFull.TabIndex = 20;
            this.cBRxAMFull.Text = "Almost Full";
            this.cBRxAMFull.UseVisualStyleBackColor = true;
            // 
            // cBRxAMEmpty
            // 
            this.cBRxAMEmpty.AutoSize = true;
            this.cBRxAMEmpty.Enabled = false;
            this.cBRxAMEmpty.Location = new System.Drawing.Point(65, 154);
            this.cBRxAMEmpty.Name = "cBRxAMEmpty";
            this.cBRxAMEmpty.Size = new System.Drawing.Size(89, 17);
            this.cBRxAMEmpty.TabIndex = 19;
            this.cBRxAMEmpty.Text = "Almost Empty";
            this.cBRxAMEmpty.UseVisualStyleBackColor = true;
            // 
            // cBRxEmpty
            // 
            this.cBRxEmpty.AutoSize = true;
            this.cBRxEmpty.Enabled = false;
            this.cBRxEmpty.Location = new System.Drawing.Point(65, 131);
            this.cBRxEmpty.Name = "cBRxEmpty";
            this.cBRxEmpty.Size = new System.Drawing.Size(55, 17);
            this.cBRxEmpty.TabIndex = 18;
            this.cBRxEmpty.Text = "Empty";
            this.cBRxEmpty.UseVisualStyleBackColor = true;
            // 
            // cBRxBusy
            // 
            this.cBRxBusy.AutoSize = true;
            this.cBRxBusy.Enabled = false;
            this.cBRxBusy.Location = new System.Drawing.Point(65, 108);
            this.cBRxBusy.Name = "cBRxBusy";
            this.cBRxBusy.Size = new System.Drawing.Size(106, 17);
            this.cBRxBusy.TabIndex = 17;
            this.cBRxBusy.Text = "Busy (Receiving)";
            this.cBRxBusy.UseVisualStyleBackColor = true;
            // 
            // btReadRxFifoLevel
            // 
            this.btReadRxFifoLevel.Location = new System.Drawing.Point(58, 75);
            this.btReadRxFifoLevel.Name = "btReadRxFifoLevel";
            this.btReadRxFifoLevel.Size = new System.Drawing.Size(91, 23);
            this.btReadRxFifoLevel.TabIndex = 16;
            this.btReadRxFifoLevel.Text = "Read Fifo Level";
            this.btReadRxFifoLevel.UseVisualStyleBackColor = true;
            this.btReadRxFifoLevel.Click += new System.EventHandler(this.btReadRxFifoLevel_Click);
            // 
            // btRxFifoReset
            // 
            this.btRxFifoReset.Location = new System.Drawing.Point(16, 20);
            this.btRxFifoReset.Name = "btRxFifoReset";
            this.btRxFifoReset.Size = new System.Drawing.Size(70, 23);
            this.btRxFifoReset.TabIndex = 15;
            this.btRxFifoReset.Text = "Fifo Reset";
            this.btRxFifoReset.UseVisualStyleBackColor = true;
            // 
            // btRxRead
            // 
            this.btRxRead.Location = new System.Drawing.Point(120, 20);
            this.btRxRead.Name = "btRxRead";
            this.btRxRead.Size = new System.Drawing.Size(70, 23);
            this.btRxRead.TabIndex = 14;
            this.btRxRead.Text = "Read RX";
            this.btRxRead.UseVisualStyleBackColor = true;
            this.btRxRead.Click += new System.EventHandler(this.btRxRead_Click);
            // 
            // tbMemoryAsciiView
            // 
            this.tbMemoryAsciiView.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMemoryAsciiView.Location = new System.Drawing.Point(550, 20);
            this.tbMemoryAsciiView.Multiline = true;
            this.tbMemoryAsciiView.Name = "tbMemoryAsciiView";
            this.tbMemoryAsciiView.Size = new System.Drawing.Size(130, 460);
            this.tbMemoryAsciiView.TabIndex = 13;
            this.tbMemoryAsciiView.Text = resources.GetString("tbMemoryAsciiView.Text");
            // 
            // UART_Interface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbRXData);
            this.Controls.Add(this.gbTXData);
            this.Controls.Add(this.btRefresh);
            this.Name = "UART_Interface";
            this.Size = new System.Drawing.Size(1207, 522);
            this.gbTXData.ResumeLayout(false);
            this.gbTXData.PerformLayout();
            this.gBTxOutputConfig.ResumeLayout(false);
            this.gbRXData.ResumeLayout(false);
            this.gbRXData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btRefresh;
        private System.Windows.Forms.GroupBox gbTXData;
        private System.Windows.Forms.GroupBox gbRXData;
        private System.Windows.Forms.Button btTxFifoReset;
        private System.Windows.Forms.Button btRxFifoReset;
        private System.Windows.Forms.Button btRxRead;
        private System.Windows.Forms.TextBox tbMemoryAsciiView;
        private System.Windows.Forms.CheckBox cBTxFifoOverrun;
        private System.Windows.Forms.CheckBox cBTxFifoUnderrun;
        private System.Windows.Forms.CheckBox cBTxFull;
        private System.Windows.Forms.CheckBox cBTxAMFull;
        private System.Windows.Forms.CheckBox cBTxAMEmpty;
        private System.Windows.Forms.CheckBox cBTxEmpty;
        private System.Windows.Forms.CheckBox cBTxBusy;
        private System.Windows.Forms.Button btReadTxFifoLevel;
        private System.Windows.Forms.CheckBox cBRxFifoOverrun;
        private System.Windows.Forms.CheckBox cBRxFifoUnderrun;
        private System.Windows.Forms.CheckBox cBRxFull;
        private System.Windows.Forms.CheckBox cBRxAMFull;
        private System.Windows.Forms.CheckBox cBRxAMEmpty;
        private System.Windows.Forms.CheckBox cBRxEmpty;
        private System.Windows.Forms.CheckBox cBRxBusy;
        private System.Windows.Forms.Button btReadRxFifoLevel;
        private System.Windows.Forms.TextBox tbMemoryView;
        private System.Windows.Forms.Label lTxValidValue;
        private System.Windows.Forms.TextBox tBTxValue;
        private System.Windows.Forms.ComboBox cBTxCommand;
        private System.Windows.Forms.Label lTxValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btTxSendData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btTxSendDataDLL;
        private System.Windows.Forms.Button btRxReadDataDLL;
        private System.Windows.Forms.CheckBox cBConfigTxUARTToOutput;
        private System.Windows.Forms.GroupBox gBTxOutputConfig;
        private System.Windows.Forms.Button btSetPermanent;
        private System.Windows.Forms.Button btErasePermanent;
    }
}
