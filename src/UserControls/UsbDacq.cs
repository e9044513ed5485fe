/*
 * A Windows Forms control that configures a USB data-acquisition device from its form fields,
 * starts and stops acquisition, shows incoming sample words as a hex table, and can write the raw
 * words to a file. The constructor builds the controls, registers with DeviceControlBase and lists
 * ini-backed fields; FirstShown adapts the layout to the device's product ID, reads the
 * configuration count and voltage ranges, and loads saved values. The Start button runs StartDacq,
 * which pushes every setting to the device, reads back the channel layout and gains, subscribes to
 * data and error events, and starts the loop. Each data event reads a block on the event's thread
 * and posts it with BeginInvoke to OnChannelData16Later or OnChannelData32Later on the UI thread.
 * StartDacq sets the fields these handlers read (selectedSampleDstSize, datawordsInBlock,
 * CallbackThreshold, binaryWriter), and StopDacq releases the device and closes the file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Newtonsoft.Json;

using TalvoTro.DataStructures;
using Mcs.Usb;

namespace TalvoTro.UserControls
{
   /// <summary>
   /// Exposes its DeviceControlBase through DeviceControl and drives one device connection at a
   /// time, held in meaUsbDevice from a successful StartDacq until StopDacq.
   /// </summary>
   public class UsbDacq : UserControl, TalvoTro.IDeviceControlBase
   {
      /// <summary>
      /// Built over the collection's device connector; SelectedEvent refreshes it through
      /// ReadDevice.
      /// </summary>
      private readonly RegisterList registerList;

      /// <summary>
      /// Set in FirstShown when the product ID matches one of its listed values.
      /// </summary>
      private bool isMea21Family;
      /// <summary>
      /// Chooses how StartDacq enables digital input: as a flag set built from the Digital IN check
      /// boxes, or as the single cbDigitalIn flag. When false, FirstShown also hides the Digital IN
      /// group.
      /// </summary>
      private bool hasExtendedDigitalStream;

      /// <summary>
      /// Incremented once per data event and reset to zero by StartDacq; the UI handlers display
      /// it.
      /// </summary>
      private int callbackCount;
      /// <summary>
      /// Running total of the word counts the read calls report through numWords, reset with
      /// callbackCount.
      /// </summary>
      private int callbackWords;
      /// <summary>
      /// Words per row in the hex view, and the first value passed to SetSelectedData. StartDacq
      /// derives it from the channel layout and data mode; while it is zero the view shows no rows.
      /// </summary>
      private int datawordsInBlock;

      /// <summary>
      /// Frame count requested per read in the data event. StartDacq replaces the initial 10000
      /// with samplerate / 5.
      /// </summary>
      private int CallbackThreshold = 10000;

      /// <summary>
      /// Used as the control's Name, as the DeviceControlBase name, and as the ini section key for
      /// loading and saving fields.
      /// </summary>
      const string UsbDacqName = "UsbDacq";
      /// <summary>
      /// Error events counted since the last start; shown in tbErrorCount.
      /// </summary>
      int ErrorCount;

      public DeviceControlBase DeviceControl { get; }

      /// <summary>
      /// Captured from the size combo boxes at start. The destination size decides whether the data
      /// event reads 16-bit or 32-bit words.
      /// </summary>
      SampleSizeNet          selectedSampleSize;
      SampleDstSizeNet       selectedSampleDstSize;
      /// <summary>
      /// Null unless "Write to File" is checked and a file name is given at start. The data
      /// handlers write through ?., so a null writer skips file output.
      /// </summary>
      BinaryWriter           binaryWriter;
      (object, object)[]     inifileGuiElements;

      /// <summary>
      /// Set by StartDacq from the device connector; StopDacq checks it is connected before
      /// stopping it.
      /// </summary>
      CMeaUSBDeviceNet meaUsbDevice;

      // for automatic dispose()
      private System.ComponentModel.IContainer components = null;

      private System.Windows.Forms.Button btnStart;
      private System.Windows.Forms.TextBox tbCallbacks;
      private System.Windows.Forms.TextBox tbDatapointsReceived;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.TextBox tbNumConfigurations;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.TextBox tbConfiguration;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.TextBox tbVirtualDevice;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.TextBox tbAnalogBitshift;
      private System.Windows.Forms.Label lbAnalogChannels1;
      private System.Windows.Forms.TextBox tbAnalog1Channels;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.TextBox tbAnalog2Channels;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.TextBox tbAnalog3Channels;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.TextBox tbAnalog4Channels;
      private System.Windows.Forms.ComboBox comboBoxDataMode;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.CheckBox cbDigitalIn;
      private System.Windows.Forms.CheckBox cbChecksum;
      private System.Windows.Forms.CheckBox cbTimestamp;
      private System.Windows.Forms.Label label15;
      private System.Windows.Forms.TextBox tbSamplerate;
      private System.Windows.Forms.Label label16;
      private System.Windows.Forms.TextBox tbTriggerPeriod;
      private System.Windows.Forms.Label label17;
      private System.Windows.Forms.TextBox tbTriggerValue;
      private System.Windows.Forms.Label label18;
      private System.Windows.Forms.TextBox tbTriggerMask;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.GroupBox groupBoxChannelLayout;
      private System.Windows.Forms.Label label29;
      private System.Windows.Forms.TextBox tbChannelLayoutChannelsInBlock;
      private System.Windows.Forms.TextBox tbGetSamplerate;
      private System.Windows.Forms.Label label25;
      private System.Windows.Forms.Label label24;
      private System.Windows.Forms.Label label28;
      private System.Windows.Forms.TextBox tbChannelLayoutAnalogChannels;
      private System.Windows.Forms.TextBox tbChannelLayoutTimestampChannels;
      private System.Windows.Forms.Label label27;
      private System.Windows.Forms.TextBox tbChannelLayoutDigitalChannels;
      private System.Windows.Forms.TextBox tbChannelLayoutChecksumChannels;
      private System.Windows.Forms.Label label26;
      private System.Windows.Forms.TextBox tbDataView;
      private System.Windows.Forms.ComboBox comboBoxSampleSize;
      private System.Windows.Forms.ComboBox comboBoxSampleDstSize;
      private System.Windows.Forms.Label label20;
      private System.Windows.Forms.Label label21;
      private System.Windows.Forms.GroupBox groupBoxDigitalIN;
      private System.Windows.Forms.Label label36;
      private System.Windows.Forms.Label label35;
      private System.Windows.Forms.Label label34;
      private System.Windows.Forms.Label label33;
      private System.Windows.Forms.Label label32;
      private System.Windows.Forms.Label label31;
      private System.Windows.Forms.Label label30;
      private System.Windows.Forms.Label label23;
      private System.Windows.Forms.CheckBox cbDigInHS2SidebandHigh;
      private System.Windows.Forms.CheckBox cbDigInHS2SidebandLow;
      private System.Windows.Forms.CheckBox cbDigInHS2Trigger;
      private System.Windows.Forms.CheckBox cbDigInHS1SidebandHigh;
      private System.Windows.Forms.CheckBox cbDigInHS1SidebandLow;
      private System.Windows.Forms.CheckBox cbDigInHS1Trigger;
      private System.Windows.Forms.CheckBox cbDigInAux;
      private System.Windows.Forms.CheckBox cbDigInFeedbackHigh;
      private System.Windows.Forms.CheckBox cbDigInFeedbackLow;
      private System.Windows.Forms.CheckBox cbDigInRegisterHigh;
      private System.Windows.Forms.CheckBox cbDigInRegisterLow;
      private System.Windows.Forms.CheckBox cbDigInDigOutHigh;
      private System.Windows.Forms.CheckBox cbDigInDigOutLow;
      private System.Windows.Forms.CheckBox cbDigInDigInHigh;
      private System.Windows.Forms.Label label22;
      private System.Windows.Forms.CheckBox cbDigInDigInLow;
      private System.Windows.Forms.CheckBox cbDigInMuxHigh;
      private System.Windows.Forms.Label label19;
      private System.Windows.Forms.CheckBox cbDigInMuxLow;
      private System.Windows.Forms.CheckBox cbDiginAllowAll;
      private System.Windows.Forms.Label label37;
      private System.Windows.Forms.Label label39;
      private System.Windows.Forms.CheckBox cbDiginHS2Digital;
      private System.Windows.Forms.Label label38;
      private System.Windows.Forms.CheckBox cbDiginHS1Digital;
      private System.Windows.Forms.CheckBox checkBoxWriteToFile;
      private System.Windows.Forms.Label label40;
      private System.Windows.Forms.Label label41;
      private System.Windows.Forms.TextBox tbFileName;
      private System.Windows.Forms.Button btnFileSelect;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.RadioButton rbSetNumberOfAnalogChannels;
      private System.Windows.Forms.RadioButton rbSetNumberOfChannels;
      private System.Windows.Forms.CheckBox cbChecksumCheck;
      private System.Windows.Forms.CheckBox cbIgnoreErrors;
      private System.Windows.Forms.ListBox listBoxErrors;
      private System.Windows.Forms.Label labelErrors;
      private System.Windows.Forms.TextBox tbErrorCount;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.ComboBox cbVoltagesRanges;
      private System.Windows.Forms.TextBox tbIFGain;
      private System.Windows.Forms.TextBox tbHSGain;
      private System.Windows.Forms.TextBox tbIFRange;
      private System.Windows.Forms.TextBox tbHSRange;
      private System.Windows.Forms.TextBox tbAdcRange;
      private System.Windows.Forms.Label label14;
      private System.Windows.Forms.Label label13;
      private System.Windows.Forms.Label label12;
      private System.Windows.Forms.Label label42;
      private System.Windows.Forms.Label label44;
      private System.Windows.Forms.Label label43;
      private System.Windows.Forms.TextBox tbIFResolution;
      private System.Windows.Forms.TextBox tbHSResolution;
      private System.Windows.Forms.Label label45;
      private System.Windows.Forms.TextBox tbAdcBits;
      private System.Windows.Forms.Label label46;

      #region InitializeComponent
      /// <summary>
      /// Creates and places every child control and wires the Start button, data-format combo, both
      /// channel-mode radio buttons (which share one handler) and the file button to their
      /// handlers.
      /// </summary>
      private void InitializeComponent()
      {
         this.btnStart = new System.Windows.Forms.Button();
         this.tbCallbacks = new System.Windows.Forms.TextBox();
         this.tbDatapointsReceived = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.tbNumConfigurations = new System.Windows.Forms.TextBox();
         this.label4 = new System.Windows.Forms.Label();
         this.tbConfiguration = new System.Windows.Forms.TextBox();
         this.label5 = new System.Windows.Forms.Label();
         this.tbVirtualDevice = new System.Windows.Forms.TextBox();
         this.label6 = new System.Windows.Forms.Label();
         this.tbAnalogBitshift = new System.Windows.Forms.TextBox();
         this.lbAnalogChannels1 = new System.Windows.Forms.Label();
         this.tbAnalog1Channels = new System.Windows.Forms.TextBox();
         this.label8 = new System.Windows.Forms.Label();
         this.tbAnalog2Channels = new System.Windows.Forms.TextBox();
         this.label9 = new System.Windows.Forms.Label();
         this.tbAnalog3Channels = new System.Windows.Forms.TextBox();
         this.label10 = new System.Windows.Forms.Label();
         this.tbAnalog4Channels = new System.Windows.Forms.TextBox();
         this.comboBoxDataMode = new System.Windows.Forms.ComboBox();
         this.label11 = new System.Windows.Forms.Label();
         this.cbDigitalIn = new System.Windows.Forms.CheckBox();
         this.cbChecksum = new System.Windows.Forms.CheckBox();
         this.cbTimestamp = new System.Windows.Forms.CheckBox();
         this.label15 = new System.Windows.Forms.Label();
         this.tbSamplerate = new System.Windows.Forms.TextBox();
         this.label16 = new System.Windows.Forms.Label();
         this.tbTriggerPeriod = new System.Windows.Forms.TextBox();
         this.label17 = new System.Windows.Forms.Label();
         this.tbTriggerValue = new System.Windows.Forms.TextBox();
         this.label18 = new System.Windows.Forms.Label();
         this.tbTriggerMask = new System.Windows.Forms.TextBox();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.cbChecksumCheck = new System.Windows.Forms.CheckBox();
         this.panel1 = new System.Windows.Forms.Panel();
         this.rbSetNumberOfAnalogChannels = new System.Windows.Forms.RadioButton();
         this.rbSetNumberOfChannels = new System.Windows.Forms.RadioButton();
         this.groupBoxChannelLayout = new System.Windows.Forms.GroupBox();
         this.tbIFGain = new System.Windows.Forms.TextBox();
         this.tbHSGain = new System.Windows.Forms.TextBox();
         this.tbIFRange = new System.Windows.Forms.TextBox();
         this.tbHSRange = new System.Windows.Forms.TextBox();
         this.tbAdcRange = new System.Windows.Forms.TextBox();
         this.label14 = new System.Windows.Forms.Label();
         this.label13 = new System.Windows.Forms.Label();
         this.label12 = new System.Windows.Forms.Label();
         this.label29 = new System.Windows.Forms.Label();
         this.tbChannelLayoutChannelsInBlock = new System.Windows.Forms.TextBox();
         this.tbGetSamplerate = new System.Windows.Forms.TextBox();
         this.label25 = new System.Windows.Forms.Label();
         this.label24 = new System.Windows.Forms.Label();
         this.label28 = new System.Windows.Forms.Label();
         this.tbChannelLayoutAnalogChannels = new System.Windows.Forms.TextBox();
         this.tbChannelLayoutTimestampChannels = new System.Windows.Forms.TextBox();
         this.label27 = new System.Windows.Forms.Label();
         this.tbChannelLayoutDigitalChannels = new System.Windows.Forms.TextBox();
         this.tbChannelLayoutChecksumChannels = new System.Windows.Forms.TextBox();
         this.label26 = new System.Windows.Forms.Label();
         this.tbDataView = new System.Windows.Forms.TextBox();
         this.comboBoxSampleSize = new System.Windows.Forms.ComboBox();
         this.comboBoxSampleDstSize = new System.Windows.Forms.ComboBox();
         this.label20 = new System.Windows.Forms.Label();
         this.label21 = new System.Windows.Forms.Label();
         this.groupBoxDigitalIN = new System.Windows.Forms.GroupBox();
         this.label39 = new System.Windows.Forms.Label();
         this.cbDiginHS2Digital = new System.Windows.Forms.CheckBox();
         this.label38 = new System.Windows.Forms.Label();
         this.cbDiginHS1Digital = new System.Windows.Forms.CheckBox();
         this.cbDiginAllowAll = new System.Windows.Forms.CheckBox();
         this.label37 = new System.Windows.Forms.Label();
         this.label36 = new System.Windows.Forms.Label();
         this.label35 = new System.Windows.Forms.Label();
         this.label34 = new System.Windows.Forms.Label();
         this.label33 = new System.Windows.Forms.Label();
         this.label32 = new System.Windows.Forms.Label();
         this.label31 = new System.Windows.Forms.Label();
         this.label30 = new System.Windows.Forms.Label();
         this.label23 = new System.Windows.Forms.Label();
         this.cbDigInHS2SidebandHigh = new System.Windows.Forms.CheckBox();
         this.cbDigInHS2SidebandLow = new System.Windows.Forms.CheckBox();
         this.cbDigInHS2Trigger = new System.Windows.Forms.CheckBox();
         this.cbDigInHS1SidebandHigh = new System.Windows.Forms.CheckBox();
         this.cbDigInHS1SidebandLow = new System.Windows.Forms.CheckBox();
         this.cbDigInHS1Trigger = new System.Windows.Forms.CheckBox();
         this.cbDigInAux = new System.Windows.Forms.CheckBox();
         this.cbDigInFeedbackHigh = new System.Windows.Forms.CheckBox();
         this.cbDigInFeedbackLow = new System.Windows.Forms.CheckBox();
         this.cbDigInRegisterHigh = new System.Windows.Forms.CheckBox();
         this.cbDigInRegisterLow = new System.Windows.Forms.CheckBox();
         this.cbDigInDigOutHigh = new System.Windows.Forms.CheckBox();
         this.cbDigInDigOutLow = new System.Windows.Forms.CheckBox();
         this.cbDigInDigInHigh = new System.Windows.Forms.CheckBox();
         this.label22 = new System.Windows.Forms.Label();
         this.cbDigInDigInLow = new System.Windows.Forms.CheckBox();
         this.cbDigInMuxHigh = new System.Windows.Forms.CheckBox();
         this.label19 = new System.Windows.Forms.Label();
         this.cbDigInMuxLow = new System.Windows.Forms.CheckBox();
         this.checkBoxWriteToFile = new System.Windows.Forms.CheckBox();
         this.label40 = new System.Windows.Forms.Label();
         this.label41 = new System.Windows.Forms.Label();
         this.tbFileName = new System.Windows.Forms.TextBox();
         this.btnFileSelect = new System.Windows.Forms.Button();
         this.cbIgnoreErrors = new System.Windows.Forms.CheckBox();
         this.listBoxErrors = new System.Windows.Forms.ListBox();
         this.labelErrors = new System.Windows.Forms.Label();
         this.tbErrorCount = new System.Windows.Forms.TextBox();
         this.label7 = new System.Windows.Forms.Label();
         this.cbVoltagesRanges = new System.Windows.Forms.ComboBox();
         this.label42 = new System.Windows.Forms.Label();
         this.label43 = new System.Windows.Forms.Label();
         this.label44 = new System.Windows.Forms.Label();
         this.label45 = new System.Windows.Forms.Label();
         this.tbIFResolution = new System.Windows.Forms.TextBox();
         this.tbHSResolution = new System.Windows.Forms.TextBox();
         this.tbAdcBits = new System.Windows.Forms.TextBox();
         this.label46 = new System.Windows.Forms.Label();
         this.groupBox1.SuspendLayout();
         this.panel1.SuspendLayout();
         this.groupBoxChannelLayout.SuspendLayout();
         this.groupBoxDigitalIN.SuspendLayout();
         this.SuspendLayout();
         // 
         // btnStart
         // 
         this.btnStart.Location = new System.Drawing.Point(9, 10);
         this.btnStart.Name = "btnStart";
         this.btnStart.Size = new System.Drawing.Size(75, 23);
         this.btnStart.TabIndex = 1;
         this.btnStart.Text = "Start";
         this.btnStart.UseVisualStyleBackColor = true;
         this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
         // 
         // tbCallbacks
         // 
         this.tbCallbacks.Location = new System.Drawing.Point(241, 10);
         this.tbCallbacks.Name = "tbCallbacks";
         this.tbCallbacks.ReadOnly = true;
         this.tbCallbacks.Size = new System.Drawing.Size(100, 20);
         this.tbCallbacks.TabIndex = 3;
         this.tbCallbacks.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // tbDatapointsReceived
         // 
         this.tbDatapointsReceived.Location = new System.Drawing.Point(241, 36);
         this.tbDatapointsReceived.Name = "tbDatapointsReceived";
         this.tbDatapointsReceived.ReadOnly = true;
         this.tbDatapointsReceived.Size = new System.Drawing.Size(100, 20);
         this.tbDatapointsReceived.TabIndex = 4;
         this.tbDatapointsReceived.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(128, 15);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(108, 13);
         this.label1.TabIndex = 5;
         this.label1.Text = "Number of Callbacks:";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(128, 39);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(110, 13);
         this.label2.TabIndex = 6;
         this.label2.Text = "Datapoints Received:";
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(18, 122);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(102, 13);
         this.label3.TabIndex = 8;
         this.label3.Text = "Num Configurations:";
         // 
         // tbNumConfigurations
         // 
         this.tbNumConfigurations.Location = new System.Drawing.Point(137, 119);
         this.tbNumConfigurations.Name = "tbNumConfigurations";
         this.tbNumConfigurations.ReadOnly = true;
         this.tbNumConfigurations.Size = new System.Drawing.Size(48, 20);
         this.tbNumConfigurations.TabIndex = 7;
         this.tbNumConfigurations.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(18, 148);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(113, 13);
         this.label4.TabIndex = 10;
         this.label4.Text = "Configuration (0...N-1):";
         // 
         // tbConfiguration
         // 
         this.tbConfiguration.Location = new System.Drawing.Point(137, 145);
         this.tbConfiguration.Name = "tbConfiguration";
         this.tbConfiguration.Size = new System.Drawing.Size(48, 20);
         this.tbConfiguration.TabIndex = 9;
         this.tbConfiguration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(18, 174);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(76, 13);
         this.label5.TabIndex = 12;
         this.label5.Text = "Virtual Device:";
         // 
         // tbVirtualDevice
         // 
         this.tbVirtualDevice.Location = new System.Drawing.Point(137, 171);
         this.tbVirtualDevice.Name = "tbVirtualDevice";
         this.tbVirtualDevice.Size = new System.Drawing.Size(48, 20);
         this.tbVirtualDevice.TabIndex = 11;
         this.tbVirtualDevice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point(12, 52);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(41, 13);
         this.label6.TabIndex = 14;
         this.label6.Text = "Bitshift:";
         // 
         // tbAnalogBitshift
         // 
         this.tbAnalogBitshift.Location = new System.Drawing.Point(125, 49);
         this.tbAnalogBitshift.Name = "tbAnalogBitshift";
         this.tbAnalogBitshift.Size = new System.Drawing.Size(48, 20);
         this.tbAnalogBitshift.TabIndex = 13;
         this.tbAnalogBitshift.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // lbAnalogChannels1
         // 
         this.lbAnalogChannels1.AutoSize = true;
         this.lbAnalogChannels1.Location = new System.Drawing.Point(12, 127);
         this.lbAnalogChannels1.Name = "lbAnalogChannels1";
         this.lbAnalogChannels1.Size = new System.Drawing.Size(90, 13);
         this.lbAnalogChannels1.TabIndex = 16;
         this.lbAnalogChannels1.Text = "Analog Channels:";
         // 
         // tbAnalog1Channels
         // 
         this.tbAnalog1Channels.Location = new System.Drawing.Point(125, 124);
         this.tbAnalog1Channels.Name = "tbAnalog1Channels";
         this.tbAnalog1Channels.Size = new System.Drawing.Size(48, 20);
         this.tbAnalog1Channels.TabIndex = 15;
         this.tbAnalog1Channels.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label8
         // 
         this.label8.AutoSize = true;
         this.label8.Location = new System.Drawing.Point(12, 153);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(78, 13);
         this.label8.TabIndex = 18;
         this.label8.Text = "HS2 Channels:";
         // 
         // tbAnalog2Channels
         // 
         this.tbAnalog2Channels.Location = new System.Drawing.Point(125, 150);
         this.tbAnalog2Channels.Name = "tbAnalog2Channels";
         this.tbAnalog2Channels.Size = new System.Drawing.Size(48, 20);
         this.tbAnalog2Channels.TabIndex = 17;
         this.tbAnalog2Channels.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label9
         // 
         this.label9.AutoSize = true;
         this.label9.Location = new System.Drawing.Point(12, 179);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(79, 13);
         this.label9.TabIndex = 20;
         this.label9.Text = "DSP Channels:";
         // 
         // tbAnalog3Channels
         // 
         this.tbAnalog3Channels.Location = new System.Drawing.Point(125, 176);
         this.tbAnalog3Channels.Name = "tbAnalog3Channels";
         this.tbAnalog3Channels.Size = new System.Drawing.Size(48, 20);
         this.tbAnalog3Channels.TabIndex = 19;
         this.tbAnalog3Channels.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label10
         // 
         this.label10.AutoSize = true;
         this.label10.Location = new System.Drawing.Point(12, 205);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(66, 13);
         this.label10.TabIndex = 22;
         this.label10.Text = "IF Channels:";
         // 
         // tbAnalog4Channels
         // 
         this.tbAnalog4Channels.Location = new System.Drawing.Point(125, 202);
         this.tbAnalog4Channels.Name = "tbAnalog4Channels";
         this.tbAnalog4Channels.Size = new System.Drawing.Size(48, 20);
         this.tbAnalog4Channels.TabIndex = 21;
         this.tbAnalog4Channels.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // comboBoxDataMode
         // 
         this.comboBoxDataMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxDataMode.FormattingEnabled = true;
         this.comboBoxDataMode.Location = new System.Drawing.Point(125, 22);
         this.comboBoxDataMode.Name = "comboBoxDataMode";
         this.comboBoxDataMode.Size = new System.Drawing.Size(112, 21);
         this.comboBoxDataMode.TabIndex = 23;
         this.comboBoxDataMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataMode_SelectedIndexChanged);
         // 
         // label11
         // 
         this.label11.AutoSize = true;
         this.label11.Location = new System.Drawing.Point(12, 25);
         this.label11.Name = "label11";
         this.label11.Size = new System.Drawing.Size(68, 13);
         this.label11.TabIndex = 24;
         this.label11.Text = "Data Format:";
         // 
         // cbDigitalIn
         // 
         this.cbDigitalIn.AutoSize = true;
         this.cbDigitalIn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.cbDigitalIn.Location = new System.Drawing.Point(287, 23);
         this.cbDigitalIn.Name = "cbDigitalIn";
         this.cbDigitalIn.Size = new System.Drawing.Size(70, 17);
         this.cbDigitalIn.TabIndex = 25;
         this.cbDigitalIn.Text = "Digital In:";
         this.cbDigitalIn.UseVisualStyleBackColor = true;
         // 
         // cbChecksum
         // 
         this.cbChecksum.AutoSize = true;
         this.cbChecksum.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.cbChecksum.Location = new System.Drawing.Point(278, 43);
         this.cbChecksum.Name = "cbChecksum";
         this.cbChecksum.Size = new System.Drawing.Size(79, 17);
         this.cbChecksum.TabIndex = 27;
         this.cbChecksum.Text = "Checksum:";
         this.cbChecksum.UseVisualStyleBackColor = true;
         // 
         // cbTimestamp
         // 
         this.cbTimestamp.AutoSize = true;
         this.cbTimestamp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.cbTimestamp.Location = new System.Drawing.Point(280, 63);
         this.cbTimestamp.Name = "cbTimestamp";
         this.cbTimestamp.Size = new System.Drawing.Size(77, 17);
         this.cbTimestamp.TabIndex = 28;
         this.cbTimestamp.Text = "Timestamp";
         this.cbTimestamp.UseVisualStyleBackColor = true;
         // 
         // label15
         // 
         this.label15.AutoSize = true;
         this.label15.Location = new System.Drawing.Point(221, 122);
         this.label15.Name = "label15";
         this.label15.Size = new System.Drawing.Size(63, 13);
         this.label15.TabIndex = 32;
         this.label15.Text = "Samplerate:";
         // 
         // tbSamplerate
         // 
         this.tbSamplerate.Location = new System.Drawing.Point(293, 119);
         this.tbSamplerate.Name = "tbSamplerate";
         this.tbSamplerate.Size = new System.Drawing.Size(48, 20);
         this.tbSamplerate.TabIndex = 31;
         this.tbSamplerate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label16
         // 
         this.label16.AutoSize = true;
         this.label16.Location = new System.Drawing.Point(222, 179);
         this.label16.Name = "label16";
         this.label16.Size = new System.Drawing.Size(76, 13);
         this.label16.TabIndex = 38;
         this.label16.Text = "Trigger Period:";
         // 
         // tbTriggerPeriod
         // 
         this.tbTriggerPeriod.Location = new System.Drawing.Point(309, 176);
         this.tbTriggerPeriod.Name = "tbTriggerPeriod";
         this.tbTriggerPeriod.Size = new System.Drawing.Size(48, 20);
         this.tbTriggerPeriod.TabIndex = 37;
         this.tbTriggerPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label17
         // 
         this.label17.AutoSize = true;
         this.label17.Location = new System.Drawing.Point(222, 153);
         this.label17.Name = "label17";
         this.label17.Size = new System.Drawing.Size(73, 13);
         this.label17.TabIndex = 36;
         this.label17.Text = "Trigger Value:";
         // 
         // tbTriggerValue
         // 
         this.tbTriggerValue.Location = new System.Drawing.Point(309, 150);
         this.tbTriggerValue.Name = "tbTriggerValue";
         this.tbTriggerValue.Size = new System.Drawing.Size(48, 20);
         this.tbTriggerValue.TabIndex = 35;
         this.tbTriggerValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label18
         // 
         this.label18.AutoSize = true;
         this.label18.Location = new System.Drawing.Point(222, 127);
         this.label18.Name = "label18";
         this.label18.Size = new System.Drawing.Size(72, 13);
         this.label18.TabIndex = 34;
         this.label18.Text = "Trigger Mask:";
         // 
         // tbTriggerMask
         // 
         this.tbTriggerMask.Location = new System.Drawing.Point(309, 124);
         this.tbTriggerMask.Name = "tbTriggerMask";
         this.tbTriggerMask.Size = new System.Drawing.Size(48, 20);
         this.tbTriggerMask.TabIndex = 33;
         this.tbTriggerMask.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.cbChecksumCheck);
         this.groupBox1.Controls.Add(this.panel1);
         this.groupBox1.Controls.Add(this.label11);
         this.groupBox1.Controls.Add(this.tbAnalogBitshift);
         this.groupBox1.Controls.Add(this.label6);
         this.groupBox1.Controls.Add(this.tbAnalog1Channels);
         this.groupBox1.Controls.Add(this.lbAnalogChannels1);
         this.groupBox1.Controls.Add(this.tbAnalog2Channels);
         this.groupBox1.Controls.Add(this.label8);
         this.groupBox1.Controls.Add(this.tbAnalog3Channels);
         this.groupBox1.Controls.Add(this.label9);
         this.groupBox1.Controls.Add(this.tbAnalog4Channels);
         this.groupBox1.Controls.Add(this.label10);
         this.groupBox1.Controls.Add(this.label16);
         this.groupBox1.Controls.Add(this.comboBoxDataMode);
         this.groupBox1.Controls.Add(this.tbTriggerPeriod);
         this.groupBox1.Controls.Add(this.cbDigitalIn);
         this.groupBox1.Controls.Add(this.label17);
         this.groupBox1.Controls.Add(this.tbTriggerValue);
         this.groupBox1.Controls.Add(this.cbChecksum);
         this.groupBox1.Controls.Add(this.label18);
         this.groupBox1.Controls.Add(this.cbTimestamp);
         this.groupBox1.Controls.Add(this.tbTriggerMask);
         this.groupBox1.Location = new System.Drawing.Point(21, 232);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(385, 327);
         this.groupBox1.TabIndex = 49;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Configuration";
         // 
         // cbChecksumCheck
         // 
         this.cbChecksumCheck.AutoSize = true;
         this.cbChecksumCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.cbChecksumCheck.Location = new System.Drawing.Point(244, 94);
         this.cbChecksumCheck.Name = "cbChecksumCheck";
         this.cbChecksumCheck.Size = new System.Drawing.Size(113, 17);
         this.cbChecksumCheck.TabIndex = 40;
         this.cbChecksumCheck.Text = "Checksum Check:";
         this.cbChecksumCheck.UseVisualStyleBackColor = true;
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.rbSetNumberOfAnalogChannels);
         this.panel1.Controls.Add(this.rbSetNumberOfChannels);
         this.panel1.Location = new System.Drawing.Point(15, 75);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(178, 44);
         this.panel1.TabIndex = 39;
         // 
         // rbSetNumberOfAnalogChannels
         // 
         this.rbSetNumberOfAnalogChannels.AutoSize = true;
         this.rbSetNumberOfAnalogChannels.Location = new System.Drawing.Point(0, 23);
         this.rbSetNumberOfAnalogChannels.Name = "rbSetNumberOfAnalogChannels";
         this.rbSetNumberOfAnalogChannels.Size = new System.Drawing.Size(166, 17);
         this.rbSetNumberOfAnalogChannels.TabIndex = 1;
         this.rbSetNumberOfAnalogChannels.TabStop = true;
         this.rbSetNumberOfAnalogChannels.Text = "SetNumberOfAnalogChannels";
         this.rbSetNumberOfAnalogChannels.UseVisualStyleBackColor = true;
         this.rbSetNumberOfAnalogChannels.CheckedChanged += new System.EventHandler(this.rbSetNumberOfChannelsCommand_CheckedChanged);
         // 
         // rbSetNumberOfChannels
         // 
         this.rbSetNumberOfChannels.AutoSize = true;
         this.rbSetNumberOfChannels.Location = new System.Drawing.Point(0, 0);
         this.rbSetNumberOfChannels.Name = "rbSetNumberOfChannels";
         this.rbSetNumberOfChannels.Size = new System.Drawing.Size(133, 17);
         this.rbSetNumberOfChannels.TabIndex = 0;
         this.rbSetNumberOfChannels.TabStop = true;
         this.rbSetNumberOfChannels.Text = "SetNumberOfChannels";
         this.rbSetNumberOfChannels.UseVisualStyleBackColor = true;
         this.rbSetNumberOfChannels.CheckedChanged += new System.EventHandler(this.rbSetNumberOfChannelsCommand_CheckedChanged);
         // 
         // groupBoxChannelLayout
         // 
         this.groupBoxChannelLayout.Controls.Add(this.tbAdcBits);
         this.groupBoxChannelLayout.Controls.Add(this.label46);
         this.groupBoxChannelLayout.Controls.Add(this.tbIFResolution);
         this.groupBoxChannelLayout.Controls.Add(this.tbHSResolution);
         this.groupBoxChannelLayout.Controls.Add(this.label45);
         this.groupBoxChannelLayout.Controls.Add(this.label44);
         this.groupBoxChannelLayout.Controls.Add(this.label43);
         this.groupBoxChannelLayout.Controls.Add(this.tbIFGain);
         this.groupBoxChannelLayout.Controls.Add(this.tbHSGain);
         this.groupBoxChannelLayout.Controls.Add(this.tbIFRange);
         this.groupBoxChannelLayout.Controls.Add(this.tbHSRange);
         this.groupBoxChannelLayout.Controls.Add(this.tbAdcRange);
         this.groupBoxChannelLayout.Controls.Add(this.label14);
         this.groupBoxChannelLayout.Controls.Add(this.label13);
         this.groupBoxChannelLayout.Controls.Add(this.label12);
         this.groupBoxChannelLayout.Controls.Add(this.label29);
         this.groupBoxChannelLayout.Controls.Add(this.tbChannelLayoutChannelsInBlock);
         this.groupBoxChannelLayout.Controls.Add(this.tbGetSamplerate);
         this.groupBoxChannelLayout.Controls.Add(this.label25);
         this.groupBoxChannelLayout.Controls.Add(this.label24);
         this.groupBoxChannelLayout.Controls.Add(this.label28);
         this.groupBoxChannelLayout.Controls.Add(this.tbChannelLayoutAnalogChannels);
         this.groupBoxChannelLayout.Controls.Add(this.tbChannelLayoutTimestampChannels);
         this.groupBoxChannelLayout.Controls.Add(this.label27);
         this.groupBoxChannelLayout.Controls.Add(this.tbChannelLayoutDigitalChannels);
         this.groupBoxChannelLayout.Controls.Add(this.tbChannelLayoutChecksumChannels);
         this.groupBoxChannelLayout.Controls.Add(this.label26);
         this.groupBoxChannelLayout.Location = new System.Drawing.Point(569, 232);
         this.groupBoxChannelLayout.Name = "groupBoxChannelLayout";
         this.groupBoxChannelLayout.Size = new System.Drawing.Size(298, 327);
         this.groupBoxChannelLayout.TabIndex = 50;
         this.groupBoxChannelLayout.TabStop = false;
         this.groupBoxChannelLayout.Text = "GetChannelLayout";
         // 
         // tbIFGain
         // 
         this.tbIFGain.Location = new System.Drawing.Point(163, 245);
         this.tbIFGain.Name = "tbIFGain";
         this.tbIFGain.ReadOnly = true;
         this.tbIFGain.Size = new System.Drawing.Size(76, 20);
         this.tbIFGain.TabIndex = 58;
         this.tbIFGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // tbHSGain
         // 
         this.tbHSGain.Location = new System.Drawing.Point(81, 245);
         this.tbHSGain.Name = "tbHSGain";
         this.tbHSGain.ReadOnly = true;
         this.tbHSGain.Size = new System.Drawing.Size(76, 20);
         this.tbHSGain.TabIndex = 57;
         this.tbHSGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // tbIFRange
         // 
         this.tbIFRange.Location = new System.Drawing.Point(163, 271);
         this.tbIFRange.Name = "tbIFRange";
         this.tbIFRange.ReadOnly = true;
         this.tbIFRange.Size = new System.Drawing.Size(76, 20);
         this.tbIFRange.TabIndex = 56;
         this.tbIFRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // tbHSRange
         // 
         this.tbHSRange.Location = new System.Drawing.Point(81, 271);
         this.tbHSRange.Name = "tbHSRange";
         this.tbHSRange.ReadOnly = true;
         this.tbHSRange.Size = new System.Drawing.Size(76, 20);
         this.tbHSRange.TabIndex = 55;
         this.tbHSRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // tbAdcRange
         // 
         this.tbAdcRange.Location = new System.Drawing.Point(100, 204);
         this.tbAdcRange.Name = "tbAdcRange";
         this.tbAdcRange.ReadOnly = true;
         this.tbAdcRange.Size = new System.Drawing.Size(76, 20);
         this.tbAdcRange.TabIndex = 54;
         this.tbAdcRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label14
         // 
         this.label14.AutoSize = true;
         this.label14.Location = new System.Drawing.Point(160, 229);
         this.label14.Name = "label14";
         this.label14.Size = new System.Drawing.Size(19, 13);
         this.label14.TabIndex = 53;
         this.label14.Text = "IF:";
         // 
         // label13
         // 
         this.label13.AutoSize = true;
         this.label13.Location = new System.Drawing.Point(78, 229);
         this.label13.Name = "label13";
         this.label13.Size = new System.Drawing.Size(25, 13);
         this.label13.TabIndex = 52;
         this.label13.Text = "HS:";
         // 
         // label12
         // 
         this.label12.AutoSize = true;
         this.label12.Location = new System.Drawing.Point(15, 207);
         this.label12.Name = "label12";
         this.label12.Size = new System.Drawing.Size(67, 13);
         this.label12.TabIndex = 51;
         this.label12.Text = "ADC Range:";
         // 
         // label29
         // 
         this.label29.AutoSize = true;
         this.label29.Location = new System.Drawing.Point(15, 155);
         this.label29.Name = "label29";
         this.label29.Size = new System.Drawing.Size(95, 13);
         this.label29.TabIndex = 50;
         this.label29.Text = "Channels in Block:";
         // 
         // tbChannelLayoutChannelsInBlock
         // 
         this.tbChannelLayoutChannelsInBlock.Location = new System.Drawing.Point(128, 152);
         this.tbChannelLayoutChannelsInBlock.Name = "tbChannelLayoutChannelsInBlock";
         this.tbChannelLayoutChannelsInBlock.ReadOnly = true;
         this.tbChannelLayoutChannelsInBlock.Size = new System.Drawing.Size(48, 20);
         this.tbChannelLayoutChannelsInBlock.TabIndex = 49;
         this.tbChannelLayoutChannelsInBlock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // tbGetSamplerate
         // 
         this.tbGetSamplerate.Location = new System.Drawing.Point(128, 22);
         this.tbGetSamplerate.Name = "tbGetSamplerate";
         this.tbGetSamplerate.ReadOnly = true;
         this.tbGetSamplerate.Size = new System.Drawing.Size(48, 20);
         this.tbGetSamplerate.TabIndex = 39;
         this.tbGetSamplerate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label25
         // 
         this.label25.AutoSize = true;
         this.label25.Location = new System.Drawing.Point(15, 51);
         this.label25.Name = "label25";
         this.label25.Size = new System.Drawing.Size(90, 13);
         this.label25.TabIndex = 42;
         this.label25.Text = "Analog Channels:";
         // 
         // label24
         // 
         this.label24.AutoSize = true;
         this.label24.Location = new System.Drawing.Point(15, 25);
         this.label24.Name = "label24";
         this.label24.Size = new System.Drawing.Size(63, 13);
         this.label24.TabIndex = 40;
         this.label24.Text = "Samplerate:";
         // 
         // label28
         // 
         this.label28.AutoSize = true;
         this.label28.Location = new System.Drawing.Point(15, 129);
         this.label28.Name = "label28";
         this.label28.Size = new System.Drawing.Size(108, 13);
         this.label28.TabIndex = 48;
         this.label28.Text = "Timestamp Channels:";
         // 
         // tbChannelLayoutAnalogChannels
         // 
         this.tbChannelLayoutAnalogChannels.Location = new System.Drawing.Point(128, 48);
         this.tbChannelLayoutAnalogChannels.Name = "tbChannelLayoutAnalogChannels";
         this.tbChannelLayoutAnalogChannels.ReadOnly = true;
         this.tbChannelLayoutAnalogChannels.Size = new System.Drawing.Size(48, 20);
         this.tbChannelLayoutAnalogChannels.TabIndex = 41;
         this.tbChannelLayoutAnalogChannels.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // tbChannelLayoutTimestampChannels
         // 
         this.tbChannelLayoutTimestampChannels.Location = new System.Drawing.Point(128, 126);
         this.tbChannelLayoutTimestampChannels.Name = "tbChannelLayoutTimestampChannels";
         this.tbChannelLayoutTimestampChannels.ReadOnly = true;
         this.tbChannelLayoutTimestampChannels.Size = new System.Drawing.Size(48, 20);
         this.tbChannelLayoutTimestampChannels.TabIndex = 47;
         this.tbChannelLayoutTimestampChannels.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label27
         // 
         this.label27.AutoSize = true;
         this.label27.Location = new System.Drawing.Point(15, 103);
         this.label27.Name = "label27";
         this.label27.Size = new System.Drawing.Size(107, 13);
         this.label27.TabIndex = 46;
         this.label27.Text = "Checksum Channels:";
         // 
         // tbChannelLayoutDigitalChannels
         // 
         this.tbChannelLayoutDigitalChannels.Location = new System.Drawing.Point(128, 74);
         this.tbChannelLayoutDigitalChannels.Name = "tbChannelLayoutDigitalChannels";
         this.tbChannelLayoutDigitalChannels.ReadOnly = true;
         this.tbChannelLayoutDigitalChannels.Size = new System.Drawing.Size(48, 20);
         this.tbChannelLayoutDigitalChannels.TabIndex = 43;
         this.tbChannelLayoutDigitalChannels.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // tbChannelLayoutChecksumChannels
         // 
         this.tbChannelLayoutChecksumChannels.Location = new System.Drawing.Point(128, 100);
         this.tbChannelLayoutChecksumChannels.Name = "tbChannelLayoutChecksumChannels";
         this.tbChannelLayoutChecksumChannels.ReadOnly = true;
         this.tbChannelLayoutChecksumChannels.Size = new System.Drawing.Size(48, 20);
         this.tbChannelLayoutChecksumChannels.TabIndex = 45;
         this.tbChannelLayoutChecksumChannels.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label26
         // 
         this.label26.AutoSize = true;
         this.label26.Location = new System.Drawing.Point(15, 77);
         this.label26.Name = "label26";
         this.label26.Size = new System.Drawing.Size(86, 13);
         this.label26.TabIndex = 44;
         this.label26.Text = "Digital Channels:";
         // 
         // tbDataView
         // 
         this.tbDataView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbDataView.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.tbDataView.Location = new System.Drawing.Point(388, 35);
         this.tbDataView.Multiline = true;
         this.tbDataView.Name = "tbDataView";
         this.tbDataView.ScrollBars = System.Windows.Forms.ScrollBars.Both;
         this.tbDataView.Size = new System.Drawing.Size(681, 191);
         this.tbDataView.TabIndex = 51;
         this.tbDataView.WordWrap = false;
         // 
         // comboBoxSampleSize
         // 
         this.comboBoxSampleSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxSampleSize.FormattingEnabled = true;
         this.comboBoxSampleSize.Location = new System.Drawing.Point(202, 62);
         this.comboBoxSampleSize.Name = "comboBoxSampleSize";
         this.comboBoxSampleSize.Size = new System.Drawing.Size(139, 21);
         this.comboBoxSampleSize.TabIndex = 39;
         // 
         // comboBoxSampleDstSize
         // 
         this.comboBoxSampleDstSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxSampleDstSize.FormattingEnabled = true;
         this.comboBoxSampleDstSize.Location = new System.Drawing.Point(202, 89);
         this.comboBoxSampleDstSize.Name = "comboBoxSampleDstSize";
         this.comboBoxSampleDstSize.Size = new System.Drawing.Size(139, 21);
         this.comboBoxSampleDstSize.TabIndex = 52;
         // 
         // label20
         // 
         this.label20.AutoSize = true;
         this.label20.Location = new System.Drawing.Point(127, 65);
         this.label20.Name = "label20";
         this.label20.Size = new System.Drawing.Size(68, 13);
         this.label20.TabIndex = 54;
         this.label20.Text = "Sample Size:";
         // 
         // label21
         // 
         this.label21.AutoSize = true;
         this.label21.Location = new System.Drawing.Point(128, 92);
         this.label21.Name = "label21";
         this.label21.Size = new System.Drawing.Size(67, 13);
         this.label21.TabIndex = 55;
         this.label21.Text = "Display Size:";
         // 
         // groupBoxDigitalIN
         // 
         this.groupBoxDigitalIN.Controls.Add(this.label39);
         this.groupBoxDigitalIN.Controls.Add(this.cbDiginHS2Digital);
         this.groupBoxDigitalIN.Controls.Add(this.label38);
         this.groupBoxDigitalIN.Controls.Add(this.cbDiginHS1Digital);
         this.groupBoxDigitalIN.Controls.Add(this.cbDiginAllowAll);
         this.groupBoxDigitalIN.Controls.Add(this.label37);
         this.groupBoxDigitalIN.Controls.Add(this.label36);
         this.groupBoxDigitalIN.Controls.Add(this.label35);
         this.groupBoxDigitalIN.Controls.Add(this.label34);
         this.groupBoxDigitalIN.Controls.Add(this.label33);
         this.groupBoxDigitalIN.Controls.Add(this.label32);
         this.groupBoxDigitalIN.Controls.Add(this.label31);
         this.groupBoxDigitalIN.Controls.Add(this.label30);
         this.groupBoxDigitalIN.Controls.Add(this.label23);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInHS2SidebandHigh);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInHS2SidebandLow);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInHS2Trigger);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInHS1SidebandHigh);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInHS1SidebandLow);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInHS1Trigger);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInAux);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInFeedbackHigh);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInFeedbackLow);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInRegisterHigh);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInRegisterLow);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInDigOutHigh);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInDigOutLow);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInDigInHigh);
         this.groupBoxDigitalIN.Controls.Add(this.label22);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInDigInLow);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInMuxHigh);
         this.groupBoxDigitalIN.Controls.Add(this.label19);
         this.groupBoxDigitalIN.Controls.Add(this.cbDigInMuxLow);
         this.groupBoxDigitalIN.Location = new System.Drawing.Point(412, 232);
         this.groupBoxDigitalIN.Name = "groupBoxDigitalIN";
         this.groupBoxDigitalIN.Size = new System.Drawing.Size(151, 327);
         this.groupBoxDigitalIN.TabIndex = 56;
         this.groupBoxDigitalIN.TabStop = false;
         this.groupBoxDigitalIN.Text = "Digital IN";
         // 
         // label39
         // 
         this.label39.AutoSize = true;
         this.label39.Location = new System.Drawing.Point(6, 204);
         this.label39.Name = "label39";
         this.label39.Size = new System.Drawing.Size(60, 13);
         this.label39.TabIndex = 73;
         this.label39.Text = "HS2 Digital";
         // 
         // cbDiginHS2Digital
         // 
         this.cbDiginHS2Digital.AutoSize = true;
         this.cbDiginHS2Digital.Location = new System.Drawing.Point(89, 204);
         this.cbDiginHS2Digital.Name = "cbDiginHS2Digital";
         this.cbDiginHS2Digital.Size = new System.Drawing.Size(15, 14);
         this.cbDiginHS2Digital.TabIndex = 72;
         this.cbDiginHS2Digital.UseVisualStyleBackColor = true;
         // 
         // label38
         // 
         this.label38.AutoSize = true;
         this.label38.Location = new System.Drawing.Point(6, 144);
         this.label38.Name = "label38";
         this.label38.Size = new System.Drawing.Size(60, 13);
         this.label38.TabIndex = 71;
         this.label38.Text = "HS1 Digital";
         // 
         // cbDiginHS1Digital
         // 
         this.cbDiginHS1Digital.AutoSize = true;
         this.cbDiginHS1Digital.Location = new System.Drawing.Point(89, 144);
         this.cbDiginHS1Digital.Name = "cbDiginHS1Digital";
         this.cbDiginHS1Digital.Size = new System.Drawing.Size(15, 14);
         this.cbDiginHS1Digital.TabIndex = 70;
         this.cbDiginHS1Digital.UseVisualStyleBackColor = true;
         // 
         // cbDiginAllowAll
         // 
         this.cbDiginAllowAll.AutoSize = true;
         this.cbDiginAllowAll.Location = new System.Drawing.Point(89, 277);
         this.cbDiginAllowAll.Name = "cbDiginAllowAll";
         this.cbDiginAllowAll.Size = new System.Drawing.Size(15, 14);
         this.cbDiginAllowAll.TabIndex = 69;
         this.cbDiginAllowAll.UseVisualStyleBackColor = true;
         // 
         // label37
         // 
         this.label37.AutoSize = true;
         this.label37.Location = new System.Drawing.Point(6, 278);
         this.label37.Name = "label37";
         this.label37.Size = new System.Drawing.Size(64, 13);
         this.label37.TabIndex = 68;
         this.label37.Text = "Allow all bits";
         // 
         // label36
         // 
         this.label36.AutoSize = true;
         this.label36.Location = new System.Drawing.Point(6, 244);
         this.label36.Name = "label36";
         this.label36.Size = new System.Drawing.Size(76, 13);
         this.label36.TabIndex = 67;
         this.label36.Text = "HS2 Sideband";
         // 
         // label35
         // 
         this.label35.AutoSize = true;
         this.label35.Location = new System.Drawing.Point(6, 224);
         this.label35.Name = "label35";
         this.label35.Size = new System.Drawing.Size(64, 13);
         this.label35.TabIndex = 66;
         this.label35.Text = "HS2 Trigger";
         // 
         // label34
         // 
         this.label34.AutoSize = true;
         this.label34.Location = new System.Drawing.Point(6, 184);
         this.label34.Name = "label34";
         this.label34.Size = new System.Drawing.Size(76, 13);
         this.label34.TabIndex = 65;
         this.label34.Text = "HS1 Sideband";
         // 
         // label33
         // 
         this.label33.AutoSize = true;
         this.label33.Location = new System.Drawing.Point(6, 164);
         this.label33.Name = "label33";
         this.label33.Size = new System.Drawing.Size(64, 13);
         this.label33.TabIndex = 64;
         this.label33.Text = "HS1 Trigger";
         // 
         // label32
         // 
         this.label32.AutoSize = true;
         this.label32.Location = new System.Drawing.Point(6, 124);
         this.label32.Name = "label32";
         this.label32.Size = new System.Drawing.Size(29, 13);
         this.label32.TabIndex = 63;
         this.label32.Text = "AUX";
         // 
         // label31
         // 
         this.label31.AutoSize = true;
         this.label31.Location = new System.Drawing.Point(6, 104);
         this.label31.Name = "label31";
         this.label31.Size = new System.Drawing.Size(55, 13);
         this.label31.TabIndex = 62;
         this.label31.Text = "Feedback";
         // 
         // label30
         // 
         this.label30.AutoSize = true;
         this.label30.Location = new System.Drawing.Point(6, 84);
         this.label30.Name = "label30";
         this.label30.Size = new System.Drawing.Size(46, 13);
         this.label30.TabIndex = 61;
         this.label30.Text = "Register";
         // 
         // label23
         // 
         this.label23.AutoSize = true;
         this.label23.Location = new System.Drawing.Point(6, 64);
         this.label23.Name = "label23";
         this.label23.Size = new System.Drawing.Size(49, 13);
         this.label23.TabIndex = 60;
         this.label23.Text = "Dig OUT";
         // 
         // cbDigInHS2SidebandHigh
         // 
         this.cbDigInHS2SidebandHigh.AutoSize = true;
         this.cbDigInHS2SidebandHigh.Location = new System.Drawing.Point(110, 244);
         this.cbDigInHS2SidebandHigh.Name = "cbDigInHS2SidebandHigh";
         this.cbDigInHS2SidebandHigh.Size = new System.Drawing.Size(15, 14);
         this.cbDigInHS2SidebandHigh.TabIndex = 59;
         this.cbDigInHS2SidebandHigh.UseVisualStyleBackColor = true;
         // 
         // cbDigInHS2SidebandLow
         // 
         this.cbDigInHS2SidebandLow.AutoSize = true;
         this.cbDigInHS2SidebandLow.Location = new System.Drawing.Point(89, 244);
         this.cbDigInHS2SidebandLow.Name = "cbDigInHS2SidebandLow";
         this.cbDigInHS2SidebandLow.Size = new System.Drawing.Size(15, 14);
         this.cbDigInHS2SidebandLow.TabIndex = 58;
         this.cbDigInHS2SidebandLow.UseVisualStyleBackColor = true;
         // 
         // cbDigInHS2Trigger
         // 
         this.cbDigInHS2Trigger.AutoSize = true;
         this.cbDigInHS2Trigger.Location = new System.Drawing.Point(89, 224);
         this.cbDigInHS2Trigger.Name = "cbDigInHS2Trigger";
         this.cbDigInHS2Trigger.Size = new System.Drawing.Size(15, 14);
         this.cbDigInHS2Trigger.TabIndex = 56;
         this.cbDigInHS2Trigger.UseVisualStyleBackColor = true;
         // 
         // cbDigInHS1SidebandHigh
         // 
         this.cbDigInHS1SidebandHigh.AutoSize = true;
         this.cbDigInHS1SidebandHigh.Location = new System.Drawing.Point(110, 184);
         this.cbDigInHS1SidebandHigh.Name = "cbDigInHS1SidebandHigh";
         this.cbDigInHS1SidebandHigh.Size = new System.Drawing.Size(15, 14);
         this.cbDigInHS1SidebandHigh.TabIndex = 55;
         this.cbDigInHS1SidebandHigh.UseVisualStyleBackColor = true;
         // 
         // cbDigInHS1SidebandLow
         // 
         this.cbDigInHS1SidebandLow.AutoSize = true;
         this.cbDigInHS1SidebandLow.Location = new System.Drawing.Point(89, 184);
         this.cbDigInHS1SidebandLow.Name = "cbDigInHS1SidebandLow";
         this.cbDigInHS1SidebandLow.Size = new System.Drawing.Size(15, 14);
         this.cbDigInHS1SidebandLow.TabIndex = 54;
         this.cbDigInHS1SidebandLow.UseVisualStyleBackColor = true;
         // 
         // cbDigInHS1Trigger
         // 
         this.cbDigInHS1Trigger.AutoSize = true;
         this.cbDigInHS1Trigger.Location = new System.Drawing.Point(89, 164);
         this.cbDigInHS1Trigger.Name = "cbDigInHS1Trigger";
         this.cbDigInHS1Trigger.Size = new System.Drawing.Size(15, 14);
         this.cbDigInHS1Trigger.TabIndex = 52;
         this.cbDigInHS1Trigger.UseVisualStyleBackColor = true;
         // 
         // cbDigInAux
         // 
         this.cbDigInAux.AutoSize = true;
         this.cbDigInAux.Location = new System.Drawing.Point(89, 123);
         this.cbDigInAux.Name = "cbDigInAux";
         this.cbDigInAux.Size = new System.Drawing.Size(15, 14);
         this.cbDigInAux.TabIndex = 50;
         this.cbDigInAux.UseVisualStyleBackColor = true;
         // 
         // cbDigInFeedbackHigh
         // 
         this.cbDigInFeedbackHigh.AutoSize = true;
         this.cbDigInFeedbackHigh.Location = new System.Drawing.Point(110, 103);
         this.cbDigInFeedbackHigh.Name = "cbDigInFeedbackHigh";
         this.cbDigInFeedbackHigh.Size = new System.Drawing.Size(15, 14);
         this.cbDigInFeedbackHigh.TabIndex = 49;
         this.cbDigInFeedbackHigh.UseVisualStyleBackColor = true;
         // 
         // cbDigInFeedbackLow
         // 
         this.cbDigInFeedbackLow.AutoSize = true;
         this.cbDigInFeedbackLow.Location = new System.Drawing.Point(89, 103);
         this.cbDigInFeedbackLow.Name = "cbDigInFeedbackLow";
         this.cbDigInFeedbackLow.Size = new System.Drawing.Size(15, 14);
         this.cbDigInFeedbackLow.TabIndex = 48;
         this.cbDigInFeedbackLow.UseVisualStyleBackColor = true;
         // 
         // cbDigInRegisterHigh
         // 
         this.cbDigInRegisterHigh.AutoSize = true;
         this.cbDigInRegisterHigh.Location = new System.Drawing.Point(110, 83);
         this.cbDigInRegisterHigh.Name = "cbDigInRegisterHigh";
         this.cbDigInRegisterHigh.Size = new System.Drawing.Size(15, 14);
         this.cbDigInRegisterHigh.TabIndex = 47;
         this.cbDigInRegisterHigh.UseVisualStyleBackColor = true;
         // 
         // cbDigInRegisterLow
         // 
         this.cbDigInRegisterLow.AutoSize = true;
         this.cbDigInRegisterLow.Location = new System.Drawing.Point(89, 83);
         this.cbDigInRegisterLow.Name = "cbDigInRegisterLow";
         this.cbDigInRegisterLow.Size = new System.Drawing.Size(15, 14);
         this.cbDigInRegisterLow.TabIndex = 46;
         this.cbDigInRegisterLow.UseVisualStyleBackColor = true;
         // 
         // cbDigInDigOutHigh
         // 
         this.cbDigInDigOutHigh.AutoSize = true;
         this.cbDigInDigOutHigh.Location = new System.Drawing.Point(110, 63);
         this.cbDigInDigOutHigh.Name = "cbDigInDigOutHigh";
         this.cbDigInDigOutHigh.Size = new System.Drawing.Size(15, 14);
         this.cbDigInDigOutHigh.TabIndex = 45;
         this.cbDigInDigOutHigh.UseVisualStyleBackColor = true;
         // 
         // cbDigInDigOutLow
         // 
         this.cbDigInDigOutLow.AutoSize = true;
         this.cbDigInDigOutLow.Location = new System.Drawing.Point(89, 63);
         this.cbDigInDigOutLow.Name = "cbDigInDigOutLow";
         this.cbDigInDigOutLow.Size = new System.Drawing.Size(15, 14);
         this.cbDigInDigOutLow.TabIndex = 44;
         this.cbDigInDigOutLow.UseVisualStyleBackColor = true;
         // 
         // cbDigInDigInHigh
         // 
         this.cbDigInDigInHigh.AutoSize = true;
         this.cbDigInDigInHigh.Location = new System.Drawing.Point(110, 43);
         this.cbDigInDigInHigh.Name = "cbDigInDigInHigh";
         this.cbDigInDigInHigh.Size = new System.Drawing.Size(15, 14);
         this.cbDigInDigInHigh.TabIndex = 43;
         this.cbDigInDigInHigh.UseVisualStyleBackColor = true;
         // 
         // label22
         // 
         this.label22.AutoSize = true;
         this.label22.Location = new System.Drawing.Point(6, 44);
         this.label22.Name = "label22";
         this.label22.Size = new System.Drawing.Size(37, 13);
         this.label22.TabIndex = 41;
         this.label22.Text = "Dig IN";
         // 
         // cbDigInDigInLow
         // 
         this.cbDigInDigInLow.AutoSize = true;
         this.cbDigInDigInLow.Location = new System.Drawing.Point(89, 43);
         this.cbDigInDigInLow.Name = "cbDigInDigInLow";
         this.cbDigInDigInLow.Size = new System.Drawing.Size(15, 14);
         this.cbDigInDigInLow.TabIndex = 42;
         this.cbDigInDigInLow.UseVisualStyleBackColor = true;
         // 
         // cbDigInMuxHigh
         // 
         this.cbDigInMuxHigh.AutoSize = true;
         this.cbDigInMuxHigh.Location = new System.Drawing.Point(110, 23);
         this.cbDigInMuxHigh.Name = "cbDigInMuxHigh";
         this.cbDigInMuxHigh.Size = new System.Drawing.Size(15, 14);
         this.cbDigInMuxHigh.TabIndex = 40;
         this.cbDigInMuxHigh.UseVisualStyleBackColor = true;
         // 
         // label19
         // 
         this.label19.AutoSize = true;
         this.label19.Location = new System.Drawing.Point(6, 24);
         this.label19.Name = "label19";
         this.label19.Size = new System.Drawing.Size(31, 13);
         this.label19.TabIndex = 39;
         this.label19.Text = "MUX";
         // 
         // cbDigInMuxLow
         // 
         this.cbDigInMuxLow.AutoSize = true;
         this.cbDigInMuxLow.Location = new System.Drawing.Point(89, 23);
         this.cbDigInMuxLow.Name = "cbDigInMuxLow";
         this.cbDigInMuxLow.Size = new System.Drawing.Size(15, 14);
         this.cbDigInMuxLow.TabIndex = 39;
         this.cbDigInMuxLow.UseVisualStyleBackColor = true;
         // 
         // checkBoxWriteToFile
         // 
         this.checkBoxWriteToFile.AutoSize = true;
         this.checkBoxWriteToFile.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.checkBoxWriteToFile.Location = new System.Drawing.Point(458, 13);
         this.checkBoxWriteToFile.Name = "checkBoxWriteToFile";
         this.checkBoxWriteToFile.Size = new System.Drawing.Size(15, 14);
         this.checkBoxWriteToFile.TabIndex = 57;
         this.checkBoxWriteToFile.UseVisualStyleBackColor = true;
         // 
         // label40
         // 
         this.label40.AutoSize = true;
         this.label40.Location = new System.Drawing.Point(389, 13);
         this.label40.Name = "label40";
         this.label40.Size = new System.Drawing.Size(63, 13);
         this.label40.TabIndex = 58;
         this.label40.Text = "Write to File";
         // 
         // label41
         // 
         this.label41.AutoSize = true;
         this.label41.Location = new System.Drawing.Point(477, 13);
         this.label41.Name = "label41";
         this.label41.Size = new System.Drawing.Size(52, 13);
         this.label41.TabIndex = 59;
         this.label41.Text = "Filename:";
         // 
         // tbFileName
         // 
         this.tbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbFileName.Location = new System.Drawing.Point(533, 10);
         this.tbFileName.Name = "tbFileName";
         this.tbFileName.Size = new System.Drawing.Size(497, 20);
         this.tbFileName.TabIndex = 60;
         // 
         // btnFileSelect
         // 
         this.btnFileSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnFileSelect.Location = new System.Drawing.Point(1036, 8);
         this.btnFileSelect.Name = "btnFileSelect";
         this.btnFileSelect.Size = new System.Drawing.Size(33, 23);
         this.btnFileSelect.TabIndex = 61;
         this.btnFileSelect.Text = "...";
         this.btnFileSelect.UseVisualStyleBackColor = true;
         this.btnFileSelect.Click += new System.EventHandler(this.btnFileSelect_Click);
         // 
         // cbIgnoreErrors
         // 
         this.cbIgnoreErrors.AutoSize = true;
         this.cbIgnoreErrors.Location = new System.Drawing.Point(9, 39);
         this.cbIgnoreErrors.Name = "cbIgnoreErrors";
         this.cbIgnoreErrors.Size = new System.Drawing.Size(86, 17);
         this.cbIgnoreErrors.TabIndex = 62;
         this.cbIgnoreErrors.Text = "Ignore Errors";
         this.cbIgnoreErrors.UseVisualStyleBackColor = true;
         // 
         // listBoxErrors
         // 
         this.listBoxErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.listBoxErrors.FormattingEnabled = true;
         this.listBoxErrors.Location = new System.Drawing.Point(873, 258);
         this.listBoxErrors.Name = "listBoxErrors";
         this.listBoxErrors.Size = new System.Drawing.Size(196, 251);
         this.listBoxErrors.TabIndex = 63;
         // 
         // labelErrors
         // 
         this.labelErrors.AutoSize = true;
         this.labelErrors.Location = new System.Drawing.Point(873, 235);
         this.labelErrors.Name = "labelErrors";
         this.labelErrors.Size = new System.Drawing.Size(81, 13);
         this.labelErrors.TabIndex = 64;
         this.labelErrors.Text = "Error Callbacks:";
         // 
         // tbErrorCount
         // 
         this.tbErrorCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbErrorCount.Location = new System.Drawing.Point(960, 232);
         this.tbErrorCount.Name = "tbErrorCount";
         this.tbErrorCount.ReadOnly = true;
         this.tbErrorCount.Size = new System.Drawing.Size(109, 20);
         this.tbErrorCount.TabIndex = 65;
         this.tbErrorCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Location = new System.Drawing.Point(19, 200);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(86, 13);
         this.label7.TabIndex = 66;
         this.label7.Text = "Voltage Ranges:";
         // 
         // cbVoltagesRanges
         // 
         this.cbVoltagesRanges.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cbVoltagesRanges.FormattingEnabled = true;
         this.cbVoltagesRanges.Location = new System.Drawing.Point(137, 197);
         this.cbVoltagesRanges.Name = "cbVoltagesRanges";
         this.cbVoltagesRanges.Size = new System.Drawing.Size(112, 21);
         this.cbVoltagesRanges.TabIndex = 41;
         // 
         // label42
         // 
         this.label42.AutoSize = true;
         this.label42.Location = new System.Drawing.Point(262, 200);
         this.label42.Name = "label42";
         this.label42.Size = new System.Drawing.Size(53, 13);
         this.label42.TabIndex = 67;
         this.label42.Text = "(Info only)";
         // 
         // label43
         // 
         this.label43.AutoSize = true;
         this.label43.Location = new System.Drawing.Point(15, 274);
         this.label43.Name = "label43";
         this.label43.Size = new System.Drawing.Size(42, 13);
         this.label43.TabIndex = 59;
         this.label43.Text = "Range:";
         // 
         // label44
         // 
         this.label44.AutoSize = true;
         this.label44.Location = new System.Drawing.Point(15, 248);
         this.label44.Name = "label44";
         this.label44.Size = new System.Drawing.Size(32, 13);
         this.label44.TabIndex = 60;
         this.label44.Text = "Gain:";
         // 
         // label45
         // 
         this.label45.AutoSize = true;
         this.label45.Location = new System.Drawing.Point(15, 300);
         this.label45.Name = "label45";
         this.label45.Size = new System.Drawing.Size(60, 13);
         this.label45.TabIndex = 61;
         this.label45.Text = "Resolution:";
         // 
         // tbIFResolution
         // 
         this.tbIFResolution.Location = new System.Drawing.Point(163, 297);
         this.tbIFResolution.Name = "tbIFResolution";
         this.tbIFResolution.ReadOnly = true;
         this.tbIFResolution.Size = new System.Drawing.Size(76, 20);
         this.tbIFResolution.TabIndex = 63;
         this.tbIFResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // tbHSResolution
         // 
         this.tbHSResolution.Location = new System.Drawing.Point(81, 297);
         this.tbHSResolution.Name = "tbHSResolution";
         this.tbHSResolution.ReadOnly = true;
         this.tbHSResolution.Size = new System.Drawing.Size(76, 20);
         this.tbHSResolution.TabIndex = 62;
         this.tbHSResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // tbAdcBits
         // 
         this.tbAdcBits.Location = new System.Drawing.Point(100, 178);
         this.tbAdcBits.Name = "tbAdcBits";
         this.tbAdcBits.ReadOnly = true;
         this.tbAdcBits.Size = new System.Drawing.Size(76, 20);
         this.tbAdcBits.TabIndex = 65;
         this.tbAdcBits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // label46
         // 
         this.label46.AutoSize = true;
         this.label46.Location = new System.Drawing.Point(15, 181);
         this.label46.Name = "label46";
         this.label46.Size = new System.Drawing.Size(52, 13);
         this.label46.TabIndex = 64;
         this.label46.Text = "ADC Bits:";
         // 
         // UsbDacq
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.label42);
         this.Controls.Add(this.cbVoltagesRanges);
         this.Controls.Add(this.label7);
         this.Controls.Add(this.tbErrorCount);
         this.Controls.Add(this.labelErrors);
         this.Controls.Add(this.listBoxErrors);
         this.Controls.Add(this.cbIgnoreErrors);
         this.Controls.Add(this.btnFileSelect);
         this.Controls.Add(this.tbFileName);
         this.Controls.Add(this.label41);
         this.Controls.Add(this.label40);
         this.Controls.Add(this.checkBoxWriteToFile);
         this.Controls.Add(this.groupBoxDigitalIN);
         this.Controls.Add(this.label21);
         this.Controls.Add(this.label20);
         this.Controls.Add(this.comboBoxSampleDstSize);
         this.Controls.Add(this.comboBoxSampleSize);
         this.Controls.Add(this.tbDataView);
         this.Controls.Add(this.groupBoxChannelLayout);
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.label15);
         this.Controls.Add(this.tbSamplerate);
         this.Controls.Add(this.label5);
         this.Controls.Add(this.tbVirtualDevice);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.tbConfiguration);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.tbNumConfigurations);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.tbDatapointsReceived);
         this.Controls.Add(this.tbCallbacks);
         this.Controls.Add(this.btnStart);
         this.Name = UsbDacqName;
         this.Size = new System.Drawing.Size(1084, 583);
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.groupBoxChannelLayout.ResumeLayout(false);
         this.groupBoxChannelLayout.PerformLayout();
         this.groupBoxDigitalIN.ResumeLayout(false);
         this.groupBoxDigitalIN.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      /// <summary>
      /// Runs InitializeComponent first because the steps that follow bind data sources to controls
      /// it creates.
      /// </summary>
      public UsbDacq(DataStructures.DeviceControlBaseCollection deviceControlBaseCollection)
         :base()
      {
         InitializeComponent();

         Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

         // FirstShown and SelectedEvent are called back from DeviceControlBase, the first when the
         // control is first shown and the second on selection.
         DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, UsbDacqName, new string[] { "Dacq" });
         DeviceControl.FirstShown += FirstShown;
         DeviceControl.SelectedEvent += SelectedEvent;

         registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector, null);

         // Binding enum values makes each SelectedItem an enum value, so StartDacq and
         // comboBoxDataMode_SelectedIndexChanged can cast it straight back.
         comboBoxDataMode.DataSource      = Enum.GetValues(typeof(DataModeEnumNet));
         comboBoxSampleSize.DataSource    = Enum.GetValues(typeof(SampleSizeNet));
         comboBoxSampleDstSize.DataSource = Enum.GetValues(typeof(SampleDstSizeNet));

         // Pairs each control with its default value. FirstShown hands the list to
         // GuiElementToIniFileSection.GetGuiElements, and StartDacq stores the current values with
         // SetGuiElements after a successful start.
         inifileGuiElements = new (object, object)[]
         {
            (checkBoxWriteToFile                ,  false     ),
            (tbFileName                         ,  "UsbDump.dat"),
            (comboBoxDataMode                   ,  1         ),

            (tbConfiguration                    ,  "0"      ), // ini load
            (tbVirtualDevice                    ,  "0"      ), // ini load

            (tbAnalogBitshift                   , "12"      ),
            (tbSamplerate                       , "50000"   ),
            (rbSetNumberOfChannels              , false     ),
            (rbSetNumberOfAnalogChannels        , true      ),
            (tbAnalog1Channels                  , "1"       ),
            (tbAnalog2Channels                  , "0"       ),
            (tbAnalog3Channels                  , "0"       ),
            (tbAnalog4Channels                  , "0"       ),
            (tbTriggerMask                      , "0"       ),
            (tbTriggerValue                     , "0"       ),
            (tbTriggerPeriod                    , "0"       ),
            (cbChecksum                         , false     ),
            (cbDigitalIn                        , false     ),
            (cbTimestamp                        , false     ),
            (cbIgnoreErrors                     , false     ),
            (cbChecksumCheck                    , true      ),
         };
      }

      /// <summary>
      /// Runs once the connected device is known; the ini load comes last so saved values overwrite
      /// the defaults.
      /// </summary>
      void FirstShown()
      {
         // Compares the connected device's USB product ID against fixed lists; some IDs appear in
         // both lists.
         isMea21Family = (int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xC541 ||
                         (int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xC543 ||
                         (int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xC542 ||
                         (int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xC5A0 ||
                         (int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xC544 ||
                         (int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xC546 ||
                         (int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xB101;
         hasExtendedDigitalStream = (int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xC541 ||
                                    (int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xC543 ||
                                    (int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xC542 ||
                                    (int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xC548 ||
                                    (int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xC588;

         // Closes the gap left by the hidden group. With designer X positions 412 (Digital IN) and
         // 569 (channel layout), the offset is -157: the layout group and error controls move left
         // by 157, and the error list and count widen by the same 157.
         if (!hasExtendedDigitalStream)
         {
            groupBoxDigitalIN.Visible = false;
            int offsetX = groupBoxDigitalIN.Location.X - groupBoxChannelLayout.Location.X;
            DeviceControl.MoveXByOffset(groupBoxChannelLayout, offsetX);
            DeviceControl.MoveXByOffset(labelErrors, offsetX);
            DeviceControl.MoveXByOffset(listBoxErrors, offsetX);
            DeviceControl.WidthByOffset(listBoxErrors, -offsetX);
            DeviceControl.MoveXByOffset(tbErrorCount, offsetX);
            DeviceControl.WidthByOffset(tbErrorCount, -offsetX);
         }

         // Send runs the lambda with the connected device cast to CMcsUsbNet; the count fills the
         // read-only field beside "Configuration (0...N-1)".
         DeviceControl.DeviceConnector.Send<CMcsUsbNet>(device =>
         {
            tbNumConfigurations.Text = device.GetNumConfigurations().ToString();
         });

         FillVoltageRange();


         // load all guis from ini for further initialization
         Branelor.ToolsSrc.GuiElementToIniFileSection.GetGuiElements(DeviceControl.ConfigurationConnector.talvoTroIni[UsbDacqName], inifileGuiElements);
      }

      /// <summary>
      /// Lists the device's voltage ranges as "+-N uV" entries and selects the first. The combo is
      /// labelled for information; StartDacq does not read it.
      /// </summary>
      void FillVoltageRange()
      {
         DeviceControl.DeviceConnector.Send<CMeaUSBDeviceNet>(device =>
         {
            _ = device.HWInfo().GetNumberOfHWADCChannels(out int adc0);
            var range = device.HWInfo().GetAvailableVoltageRangesInMicroVolt(1000);
            device.HWInfo().GetAvailableVoltageRangesInMicroVoltAndStringsInMilliVolt(1000);
            // Clearing first keeps a repeated call from appending duplicates.
            cbVoltagesRanges.Items.Clear();
            foreach (var s in range)
               cbVoltagesRanges.Items.Add("+-" + s.ToString() + " uV");
            cbVoltagesRanges.SelectedIndex = 0;
         });
      }

      /// <summary>
      /// Signatures for BeginInvoke, which needs a delegate type to post the read array to the UI
      /// thread.
      /// </summary>
      private delegate void OnChannelData16Delegate(ushort [] data);
      private delegate void OnChannelData32Delegate(uint []   data);

      /// <summary>
      /// Reads up to CallbackThreshold frames as 16-bit or 32-bit words, according to
      /// selectedSampleDstSize, and posts the array to the matching UI handler. The read reports
      /// its word count through numWords, which is added to callbackWords. If the destination size
      /// is neither value, nothing is read, but callbackCount still grows.
      /// </summary>
      void MeaUsbDevice_ChannelDataEvent(CMcsUsbDacqNet dacq, int cbHandle, int numFrames)
      {
         int numWords = 0;

         if (selectedSampleDstSize == SampleDstSizeNet.SampleDstSize16)
            BeginInvoke(new OnChannelData16Delegate(OnChannelData16Later), dacq.ChannelBlock_ReadFramesUI16(cbHandle, CallbackThreshold, ref numWords));
         else if(selectedSampleDstSize == SampleDstSizeNet.SampleDstSize32)
            BeginInvoke(new OnChannelData32Delegate(OnChannelData32Later), dacq.ChannelBlock_ReadFramesUI32(cbHandle, CallbackThreshold, ref numWords));

         callbackCount++;
         callbackWords += numWords;
      }

      /// <summary>
      /// Runs on the UI thread. Shows the counters, a header row of column indices, and at most 10
      /// rows of datawordsInBlock words in hex. With 4 words per row, the header is "0000 0001 0002
      /// 0003", followed by data[0..39]; a shorter array ends early.
      /// </summary>
      void OnChannelData16Later(ushort [] data)
      {
         tbCallbacks.Text = callbackCount.ToString();
         tbDatapointsReceived.Text = callbackWords.ToString();

         StringBuilder builder = new StringBuilder();

         // add header
         for (int i=0; i<datawordsInBlock; i++)
         {
            builder.Append(i.ToString("X4"));
            // A row ends when the index is the last column: with 4 columns, indices 3, 7, 11 and
            // so on get a line break instead of a space.
            builder.Append(i % datawordsInBlock == datawordsInBlock-1 ? Environment.NewLine : " ");
         }

         // add first 10 blocks
         for (int i=0; datawordsInBlock > 0 && i  < data.Length && i / datawordsInBlock < 10; i++)
         {
            builder.Append(data[i].ToString("X4"));
            builder.Append(i % datawordsInBlock == datawordsInBlock-1 ? Environment.NewLine : " ");
         }

         tbDataView.Text = builder.ToString();

         // Writes the whole array, not just the displayed rows, at two bytes per word in the
         // machine's byte order from BitConverter.
         binaryWriter?.Write( data.SelectMany(BitConverter.GetBytes).ToArray() );
      }

      /// <summary>
      /// The 32-bit counterpart of OnChannelData16Later, using eight hex digits per word.
      /// </summary>
      void OnChannelData32Later(uint[] data)
      {
         tbCallbacks.Text = callbackCount.ToString();
         tbDatapointsReceived.Text = callbackWords.ToString();

         StringBuilder builder = new StringBuilder();

         // add header
         for (int i=0; i<datawordsInBlock; i++)
         {
            builder.Append(i.ToString("X8"));
            builder.Append(i % datawordsInBlock == datawordsInBlock-1 ? Environment.NewLine : " ");
         }

         // add first 10 blocks
         for (int i=0; datawordsInBlock > 0 && i  < data.Length && i / datawordsInBlock < 10; i++)
         {
            builder.Append(data[i].ToString("X8"));
            builder.Append(i % datawordsInBlock == datawordsInBlock-1 ? Environment.NewLine : " ");
         }

         tbDataView.Text = builder.ToString();

         // Each uint becomes four bytes in the machine's byte order.
         binaryWriter?.Write( data.SelectMany(BitConverter.GetBytes).ToArray() );
      }

      /// <summary>
      /// Can arrive off the UI thread; in that case it re-posts itself with the same arguments
      /// through BeginInvoke and returns, so the list and count are only touched on the UI thread.
      /// </summary>
      void MeaUsbDevice_ErrorEvent(string msg, int action)
      {
         if (InvokeRequired)
         {
            BeginInvoke(new Mcs.Usb.OnError(MeaUsbDevice_ErrorEvent), msg, action);
            return;
         }
         tbErrorCount.Text = (++ErrorCount).ToString();
         listBoxErrors.Items.Add(msg);
      }

      /// <summary>
      /// Reloads the register list from the device each time this control is selected.
      /// </summary>
      void SelectedEvent()
      {
         ReadDevice();
      }

      void ReadDevice()
      {
         registerList.ReadFromDevice();
      }

      /// <summary>
      /// Parses a text box as uint. On failure, including a negative or empty entry, it writes the
      /// default back into the box, so later reads of the same box return that value; "abc" with
      /// default 0 becomes "0".
      /// </summary>
      uint ToUInt32(TextBox tb, uint defaultResult)
      {
         if (!uint.TryParse(tb.Text, out uint result))
         {
            tb.Text = defaultResult.ToString();
            return defaultResult;
         }
         else
            return result;
      }
      /// <summary>
      /// Signed counterpart of ToUInt32, with the same write-back of the default on parse failure.
      /// </summary>
      int ToInt32(TextBox tb, int defaultResult)
      {
         if (!int.TryParse(tb.Text, out int result))
         {
            tb.Text = defaultResult.ToString();
            return defaultResult;
         }
         else
            return result;
      }

      /// <summary>
      /// tbSamplerate.Enabled serves as the running flag: enabled means idle. After a successful
      /// start, EnableControls(false) locks the fields and relabels the button "Stop"; a failed
      /// start leaves everything unchanged.
      /// </summary>
      private void btnStart_Click(object sender, EventArgs e)
      {
         if (tbSamplerate.Enabled)
         {
            if (StartDacq())
               EnableControls(!tbSamplerate.Enabled);
         }
         else
         {
            // Controls are re-enabled even when StopDacq finds no connected device.
            StopDacq();
            EnableControls(!tbSamplerate.Enabled);
         }
      }

      /// <summary>
      /// state true means idle: the fields are editable and the button reads "Start".
      /// </summary>
      void EnableControls(bool state)
      {
         btnStart.Text                 = state ? "Start" : "Stop";
         tbSamplerate.Enabled          = state;
         tbConfiguration.Enabled       = state;
         tbVirtualDevice.Enabled       = state;
         tbAnalogBitshift.Enabled      = state;
         tbAnalog1Channels.Enabled     = state;
         // Boxes 2 to 4 are touched only in per-group mode. In single-count mode they keep the
         // disabled state set by the radio handler, so stopping does not re-enable them.
         if(rbSetNumberOfAnalogChannels.Checked) 
         {
            tbAnalog2Channels.Enabled  = state;
            tbAnalog3Channels.Enabled  = state;
            tbAnalog4Channels.Enabled  = state;
         }
         tbTriggerMask.Enabled         = state;
         tbTriggerValue.Enabled        = state;
         tbTriggerPeriod.Enabled       = state;
         cbDigitalIn.Enabled           = state;
         cbChecksum.Enabled            = state;
         cbTimestamp.Enabled           = state;
         cbChecksumCheck.Enabled       = state;

         cbDigInMuxLow.Enabled         = state;
         cbDigInMuxHigh.Enabled        = state;
         cbDigInDigInLow.Enabled       = state;
         cbDigInDigInHigh.Enabled      = state;
         cbDigInDigOutLow.Enabled      = state;
         cbDigInDigOutHigh.Enabled     = state;
         cbDigInRegisterLow.Enabled    = state;
         cbDigInRegisterHigh.Enabled   = state;
         cbDigInFeedbackLow.Enabled    = state;
         cbDigInFeedbackHigh.Enabled   = state;
         cbDigInAux.Enabled            = state;

         cbDiginHS1Digital.Enabled     = state;
         cbDigInHS1Trigger.Enabled     = state;
         cbDigInHS1SidebandLow.Enabled = state;
         cbDigInHS1SidebandHigh.Enabled= state;

         cbDiginHS2Digital.Enabled     = state;
         cbDigInHS2Trigger.Enabled     = state;
         cbDigInHS2SidebandLow.Enabled = state;
         cbDigInHS2SidebandHigh.Enabled= state;
         cbDiginAllowAll.Enabled       = state;
         checkBoxWriteToFile.Enabled   = state;
         tbFileName.Enabled            = state;
         btnFileSelect.Enabled         = state;
      }

      /// <summary>
      /// Returns true only when every step up to sending the start command succeeds; any exception
      /// in the try block disconnects the device, shows the error and returns false.
      /// </summary>
      bool StartDacq()
      {

         // Runs one device setter. Its exception is swallowed when "Ignore Errors" is checked, and
         // otherwise rethrown to the outer catch, which aborts the start. The digital input,
         // timestamp and layout calls below are not wrapped, so their failures always abort.
         void IgnoreCheckTest(IgnoreCheckTestFunc func) // check to ignore errors
         {
            try
            {
               func();
            } catch (Exception e)
            {
               if (!cbIgnoreErrors.Checked)
                  throw e;
            }
         }


         ErrorCount = 0;
         tbErrorCount.Text = "";
         listBoxErrors.Items.Clear();

         // A null result returns false before any handler is attached, leaving the controls
         // enabled.
         meaUsbDevice = DeviceControl.DeviceConnector.GetConnectedDevice<CMeaUSBDeviceNet>(true);
         if (meaUsbDevice == null)
            return false;

         // The stop mask has one bit per virtual device: device 0 gives 1, and device 2 gives 4.
         meaUsbDevice.SendStopDacq( 1 << ToInt32(tbVirtualDevice, 0) );

         // Handlers are attached before the loop starts, so the first data and error events
         // already reach this control.
         meaUsbDevice.ChannelDataEvent += new Mcs.Usb.OnChannelData(MeaUsbDevice_ChannelDataEvent);
         meaUsbDevice.ErrorEvent       += MeaUsbDevice_ErrorEvent;

         try
         {
            // The device's configuration number is compared with the zero-based box value plus
            // one. A box value of 0 against a reported 1 needs no change.
            byte actNum = meaUsbDevice.GetConfiguration();
            uint configNumber = ToUInt32(tbConfiguration, 0);
            if (actNum != (configNumber + 1))
            {
               // An out-of-range value is clamped to the last configuration: with 3
               // configurations, an entry of 5 becomes 2.
               if (configNumber >= meaUsbDevice.GetNumConfigurations())
               {
                  tbConfiguration.Text = (meaUsbDevice.GetNumConfigurations() - 1).ToString();
               }
               meaUsbDevice.SetConfiguration((byte)ToUInt32(tbConfiguration, 0));
            }

            // A virtual device number above the configuration index resets to 0. Every later call
            // re-reads the box, so all of them use the reset value.
            if (ToUInt32(tbVirtualDevice, 0) > ToUInt32(tbConfiguration, 0))
            {
               tbVirtualDevice.Text = 0.ToString();
            }

            var dataMode = (DataModeEnumNet)comboBoxDataMode.SelectedItem;
            // Falls back to 50000 when unparsable; the value also sets CallbackThreshold further
            // down.
            int desiredSamplerate = ToInt32(tbSamplerate, 50000);
            IgnoreCheckTest( () => meaUsbDevice.SetSamplerate(desiredSamplerate, 1, ToUInt32(tbVirtualDevice, 0)));
            IgnoreCheckTest( () => meaUsbDevice.SetTriggerMaskValue(ToUInt32(tbTriggerMask, 0), ToUInt32(tbTriggerValue, 0), ToUInt32(tbVirtualDevice, 0)));
            IgnoreCheckTest( () => meaUsbDevice.SetTriggerPeriod(ToInt32(tbTriggerPeriod, 0), ToUInt32(tbVirtualDevice, 0)));
            IgnoreCheckTest( () => meaUsbDevice.SetDataMode(dataMode, ToUInt32(tbVirtualDevice, 0)));
            // Passes the number in the box labelled "Bitshift" as the voltage range index.
            IgnoreCheckTest(() => meaUsbDevice.SetVoltageRangeByIndex(ToInt32(tbAnalogBitshift, 0), ToUInt32(tbVirtualDevice, 0)));
            // Per-group mode sends four channel counts from the four boxes; single-count mode
            // sends only the first box.
            if (rbSetNumberOfAnalogChannels.Checked)
               IgnoreCheckTest( () => meaUsbDevice.SetNumberOfAnalogChannels( ToUInt32(tbAnalog1Channels, 0), ToUInt32(tbAnalog2Channels, 0), ToUInt32(tbAnalog3Channels, 0), ToUInt32(tbAnalog4Channels, 0), ToUInt32(tbVirtualDevice, 0)) );
            else
               IgnoreCheckTest( () => meaUsbDevice.SetNumberOfChannels(ToInt32(tbAnalog1Channels, 0), ToUInt32(tbVirtualDevice, 0)) );
            IgnoreCheckTest( () => meaUsbDevice.EnableChecksum(cbChecksum.Checked, ToUInt32(tbVirtualDevice, 0)));

            if (hasExtendedDigitalStream)
            {
               // Starts from Disable and ORs in one flag per checked box, so no checked boxes
               // sends Disable.
               DigitalDatastreamEnableEnumNet digitalInEnable = DigitalDatastreamEnableEnumNet.Disable;
               if (cbDigInMuxLow.Checked)       digitalInEnable |= DigitalDatastreamEnableEnumNet.MuxLow;
               if (cbDigInMuxHigh.Checked)      digitalInEnable |= DigitalDatastreamEnableEnumNet.MuxHigh;
               if (cbDigInDigInLow.Checked)     digitalInEnable |= DigitalDatastreamEnableEnumNet.DigitalInLow;
               if (cbDigInDigInHigh.Checked)    digitalInEnable |= DigitalDatastreamEnableEnumNet.DigitalInHigh;
               if (cbDigInDigOutLow.Checked)    digitalInEnable |= DigitalDatastreamEnableEnumNet.DigitalOutLow;
               if (cbDigInDigOutHigh.Checked)   digitalInEnable |= DigitalDatastreamEnableEnumNet.DigitalOutHigh;
               if (cbDigInRegisterLow.Checked)  digitalInEnable |= DigitalDatastreamEnableEnumNet.RegisterLow;
               if (cbDigInRegisterHigh.Checked) digitalInEnable |= DigitalDatastreamEnableEnumNet.RegisterHigh;
               if (cbDigInFeedbackLow.Checked)  digitalInEnable |= DigitalDatastreamEnableEnumNet.FeedbackLow;
               if (cbDigInFeedbackHigh.Checked) digitalInEnable |= DigitalDatastreamEnableEnumNet.FeedbackHigh;
               if (cbDigInAux.Checked)          digitalInEnable |= DigitalDatastreamEnableEnumNet.AUX;
               if (cbDiginHS1Digital.Checked)   digitalInEnable |= DigitalDatastreamEnableEnumNet.HS1Digital;
               if (cbDigInHS1Trigger.Checked)   digitalInEnable |= DigitalDatastreamEnableEnumNet.HS1Trigger;
               if (cbDigInHS1SidebandLow.Checked)  digitalInEnable |= DigitalDatastreamEnableEnumNet.HS1SidebandLow;
               if (cbDigInHS1SidebandHigh.Checked) digitalInEnable |= DigitalDatastreamEnableEnumNet.HS1SidebandHigh;
               if (cbDiginHS2Digital.Checked)     digitalInEnable |= DigitalDatastreamEnableEnumNet.HS2Digital;
               if (cbDigInHS2Trigger.Checked)     digitalInEnable |= DigitalDatastreamEnableEnumNet.HS2Trigger;
               if (cbDigInHS2SidebandLow.Checked)  digitalInEnable |= DigitalDatastreamEnableEnumNet.HS2SidebandLow;
               if (cbDigInHS2SidebandHigh.Checked) digitalInEnable |= DigitalDatastreamEnableEnumNet.HS2SidebandHigh;
               meaUsbDevice.EnableDigitalIn(digitalInEnable, ToUInt32(tbVirtualDevice, 0));
            }
            else
            {
               // Devices without the extended stream take the single on/off check box; the Digital
               // IN boxes are not read in this case.
               meaUsbDevice.EnableDigitalIn(cbDigitalIn.Checked, ToUInt32(tbVirtualDevice, 0));
            }


            meaUsbDevice.EnableTimestamp(cbTimestamp.Checked, ToUInt32(tbVirtualDevice, 0));

            // Read after every setting has been sent, so the counts reflect the configuration just
            // applied.
            meaUsbDevice.GetChannelLayout(out int numAnalogChannels, out int numDigitalChannels, out int numChecksumChannels, out int numTimestampChannels, out int numChannelsInBlock, ToUInt32(tbVirtualDevice, 0));

            // Converts the layout's channels per block into words per display row. With 24
            // channels, Normal or Mode0 give 24, Mode1 or StreamingRespectEndOfFrame give 24*2/3 =
            // 16, and Mode2 or StreamingRespectFrameTimeout give 12. Integer division truncates,
            // so 25 channels in Mode1 give 16.
            switch (dataMode)
            {
               case DataModeEnumNet.Normal: case DataModeEnumNet.Mode0:
                  datawordsInBlock = numChannelsInBlock;
               break;
               case DataModeEnumNet.Mode1: case DataModeEnumNet.StreamingRespectEndOfFrame:
                  datawordsInBlock = numChannelsInBlock * 2 / 3;
               break;
               case DataModeEnumNet.Mode2: case DataModeEnumNet.StreamingRespectFrameTimeout:
                  datawordsInBlock = numChannelsInBlock / 2;
               break;
               // Packed modes leave datawordsInBlock at the value from the previous start, or zero
               // on the first start. With zero, the data handlers show no data rows in the hex
               // view.
               case DataModeEnumNet.Packed: case DataModeEnumNet.PackedRespectEndOfFrame:
               break;
            }

            // fill tbGetSamplerate
            try
            {
               // A failure here only shows "-" and does not stop the start.
               tbGetSamplerate.Text = meaUsbDevice.GetSamplerate(ToUInt32(tbVirtualDevice, 0)).ToString();
            }
            catch (Exception)
            {
               tbGetSamplerate.Text = "-";
            }

            tbChannelLayoutAnalogChannels.Text = numAnalogChannels.ToString();
            tbChannelLayoutDigitalChannels.Text = numDigitalChannels.ToString();
            tbChannelLayoutChecksumChannels.Text = numChecksumChannels.ToString();
            tbChannelLayoutTimestampChannels.Text = numTimestampChannels.ToString();
            tbChannelLayoutChannelsInBlock.Text = numChannelsInBlock.ToString();

            // Shown as "format / bits", where the bit count is queried for the Hs1 group.
            uint adcBits = meaUsbDevice.GetAdcDataFormat( ToUInt32(tbVirtualDevice, 0) );
            int numberOfDataBits = 0;
            meaUsbDevice.GetNumberOfDataBits( ToUInt32(tbVirtualDevice, 0), DacqGroupChannelEnumNet.DacqGroupHs1, ref numberOfDataBits);
            tbAdcBits.Text = adcBits.ToString() + " / " + numberOfDataBits.ToString();

            // calc gain
            decimal adcRange = (decimal)meaUsbDevice.GetVoltageRangeInMicroVolt( ToUInt32(tbVirtualDevice, 0)) / 1000.0m;
            // Both values are divided by 1000. The range becomes mV, and a reported gain of 1100
            // becomes 1.100.
            decimal ifGain   = (decimal)meaUsbDevice.GetAnalogGain() / 1000.0m;

            int ifRes = 0, ifExponent = 0;
            meaUsbDevice.GetResolutionPerDigit(ToUInt32(tbVirtualDevice, 0), DacqGroupChannelEnumNet.DacqGroupIf, ref ifRes, ref ifExponent);

            // fill textboxes for analog
            tbAdcRange.Text = adcRange.ToString("N2") + " mV";
            tbIFGain.Text = ifGain.ToString("N3");
            // The input range is the ADC range divided by the gain: 4096.00 mV / 1.100 gives
            // 3723.64 mV. A zero gain throws DivideByZeroException outside the inner try, which
            // ends in the outer catch.
            tbIFRange.Text = (adcRange / ifGain).ToString("N2") + " mV";
            // Resolution is ifRes / 10^exponent volts per digit, rescaled to µV by the -6 in the
            // exponent. Example: ifRes 125 and exponent 9 give 125 / 10^3 = 0.125 µV/dig.
            tbIFResolution.Text = (ifRes / Math.Pow(10.0, ifExponent-6) ).ToString("F3") + " µV/dig";

            // calc gain icp
            decimal icpGain = 0;
            // Any failure in this block, including a zero gain, shows "n/a" for all three HS
            // fields and lets the start continue.
            try
            {
               icpGain = (decimal)meaUsbDevice.GetGain() / 1000.0m;

               // fill textboxes for icp
               tbHSGain.Text = icpGain.ToString("N3");
               tbHSRange.Text = (adcRange / icpGain).ToString("N2") + " mV";

               int hsRes = 0, hsExponent = 0;
               meaUsbDevice.GetResolutionPerDigit(ToUInt32(tbVirtualDevice, 0), DacqGroupChannelEnumNet.DacqGroupHs1, ref hsRes, ref hsExponent);
               tbHSResolution.Text = (hsRes / Math.Pow(10.0, hsExponent-6) ).ToString("F3") + " µV/dig";
            }catch (Exception)
            {
               tbHSGain.Text = "n/a";
               tbHSRange.Text = "n/a";
               tbHSResolution.Text = "n/a";
            }

            // Copied into fields because the data event handler reads them outside the UI flow.
            selectedSampleSize    = (SampleSizeNet)comboBoxSampleSize.SelectedItem;
            selectedSampleDstSize = (SampleDstSizeNet)comboBoxSampleDstSize.SelectedItem;

            // At 50000 the threshold is 10000 frames per read, and 100000 goes to SetSelectedData
            // as its second argument. A rate below 5 gives 0.
            CallbackThreshold = desiredSamplerate / 5;
            meaUsbDevice.SetSelectedData(datawordsInBlock, CallbackThreshold*10, CallbackThreshold, selectedSampleSize, selectedSampleDstSize, numChannelsInBlock);

            // Counters are reset before the loop starts, so the first event counts from zero.
            callbackCount = 0;
            callbackWords = 0;

            // FileMode.Create replaces any existing file of that name.
            if (checkBoxWriteToFile.Checked && !string.IsNullOrEmpty(tbFileName.Text))
               binaryWriter = new BinaryWriter( File.Open(tbFileName.Text, FileMode.Create) );

            // Checking on passes the real checksum channel count; checking off passes 0. The
            // timestamp count is passed in both cases.
            if (cbChecksumCheck.Checked)
               meaUsbDevice.ChannelBlock_SetCheckChecksum((uint)numChecksumChannels, (uint)numTimestampChannels);
            else
               meaUsbDevice.ChannelBlock_SetCheckChecksum(0, (uint)numTimestampChannels);
            // The loop is started before the start command is sent to the device.
            meaUsbDevice.StartLoop(-1, -1, -1, -1, ToUInt32(tbVirtualDevice, 0));
            meaUsbDevice.SendStartDacq(1 << ToInt32(tbVirtualDevice, 0));

            // store all settings from gui to ini
            Branelor.ToolsSrc.GuiElementToIniFileSection.SetGuiElements(DeviceControl.ConfigurationConnector.talvoTroIni[UsbDacqName], inifileGuiElements);
            // Settings are stored only after a successful start; values from a failed attempt are
            // not saved.
            DeviceControl.ConfigurationConnector.talvoTroIni.Save();

            return true;

         }
         catch (Exception e)
         {
            // The device is released on failure, so the next start connects afresh; the controls
            // stay in the idle state.
            DeviceControl.DeviceConnector.DisconnectAndDisposeDevice(meaUsbDevice);
            DeviceControl.DeviceConnector.ShowExceptionErrorMessage(true, e);
            return false;
         }

      }

      /// <summary>
      /// Parameterless action type taken by IgnoreCheckTest.
      /// </summary>
      delegate void IgnoreCheckTestFunc();

      /// <summary>
      /// Does nothing unless a device from a previous start is still connected. The writer is
      /// closed and cleared only in that branch.
      /// </summary>
      void StopDacq()
      {
         if (meaUsbDevice?.IsConnected() ?? false)
         {
            // Uses the same one-bit-per-virtual-device mask as the start, so the box must still
            // hold the started value; EnableControls keeps it read-only while running.
            meaUsbDevice.SendStopDacq(1 << ToInt32(tbVirtualDevice, 0));
            // Waits 200 ms after the stop command before the loop is stopped and the device is
            // released.
            Thread.Sleep(200);
            meaUsbDevice.StopLoop();
            DeviceControl.DeviceConnector.DisconnectAndDisposeDevice(meaUsbDevice);
            binaryWriter?.Close();
            binaryWriter?.Dispose();
            binaryWriter = null;
         }
      }

      /// <summary>
      /// Presets the sample and display sizes for each mode: 16-bit modes get SampleDstSize16, and
      /// 24- and 32-bit modes get SampleDstSize32. Packed modes have no case and leave both combos
      /// as they were.
      /// </summary>
      private void comboBoxDataMode_SelectedIndexChanged(object sender, EventArgs e)
      {
         switch ((DataModeEnumNet)comboBoxDataMode.SelectedItem)
         {
         case DataModeEnumNet.Normal:
            comboBoxSampleSize.SelectedItem       = SampleSizeNet.SampleSize16Unsigned;
            comboBoxSampleDstSize.SelectedItem    = SampleDstSizeNet.SampleDstSize16;
         break;
         case DataModeEnumNet.Mode1:
            comboBoxSampleSize.SelectedItem       = SampleSizeNet.SampleSize24Unsigned;
            comboBoxSampleDstSize.SelectedItem    = SampleDstSizeNet.SampleDstSize32;
         break;
         case DataModeEnumNet.Mode2:
            comboBoxSampleSize.SelectedItem       = SampleSizeNet.SampleSize32Unsigned;
            comboBoxSampleDstSize.SelectedItem    = SampleDstSizeNet.SampleDstSize32;
         break;
         case DataModeEnumNet.Mode0:
            comboBoxSampleSize.SelectedItem       = SampleSizeNet.SampleSize16Signed;
            comboBoxSampleDstSize.SelectedItem    = SampleDstSizeNet.SampleDstSize16;
         break;
         case DataModeEnumNet.StreamingRespectEndOfFrame:
            comboBoxSampleSize.SelectedItem       = SampleSizeNet.SampleSize24Signed;
            comboBoxSampleDstSize.SelectedItem    = SampleDstSizeNet.SampleDstSize32;
         break;
         case DataModeEnumNet.StreamingRespectFrameTimeout:
            comboBoxSampleSize.SelectedItem       = SampleSizeNet.SampleSize32Signed;
            comboBoxSampleDstSize.SelectedItem    = SampleDstSizeNet.SampleDstSize32;
         break;
         }
      }


      /// <summary>
      /// Prefills the dialog's directory and file name from the current path when the box is not
      /// empty; Cancel leaves the text unchanged.
      /// </summary>
      private void btnFileSelect_Click(object sender, EventArgs e)
      {
         var saveFileDialog = new SaveFileDialog();
         if (!string.IsNullOrEmpty(tbFileName.Text))
         {
            saveFileDialog.RestoreDirectory = true; 
            saveFileDialog.FileName = Path.GetFileName(tbFileName.Text);
            saveFileDialog.InitialDirectory = Path.GetDirectoryName(tbFileName.Text);
         }

         if (saveFileDialog.ShowDialog() == DialogResult.OK)
            tbFileName.Text = saveFileDialog.FileName;
      }

      /// <summary>
      /// Both radio buttons call this handler, which reads the analog button's state rather than
      /// the sender. Per-group mode labels the first box "HS1 Channels:" and enables the other
      /// three; single-count mode disables them.
      /// </summary>
      private void rbSetNumberOfChannelsCommand_CheckedChanged(object sender, EventArgs e)
      {
         if (rbSetNumberOfAnalogChannels.Checked )
         {
            lbAnalogChannels1.Text = "HS1 Channels:";
            tbAnalog2Channels.Enabled = true;
            tbAnalog3Channels.Enabled = true;
            tbAnalog4Channels.Enabled = true;
         }
         else
         {
            lbAnalogChannels1.Text = "Analog Channels:";
            tbAnalog2Channels.Enabled = false;
            tbAnalog3Channels.Enabled = false;
            tbAnalog4Channels.Enabled = false;
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         // components is disposed only when it was created; base.Dispose also disposes the child
         // controls.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

   }
}
