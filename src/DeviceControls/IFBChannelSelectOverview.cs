/*
 * Builds a panel that shows and edits which data stream sources and channels a USB acquisition
 * device sends. The constructor joins the DeviceControlBase framework and creates an empty
 * RegisterList. When the panel is first shown, FirstShown reads the product id, picks the register
 * base addresses, builds the "Data Stream Setup" controls in code, and binds checkboxes, combo
 * boxes and text boxes to device registers. SelectedEvent, the Refresh button and changes to
 * segment or data source all call ReadDevice. ReadDevice reloads every bound control, repaints a
 * 32 by 16 grid of channel cells from 16 row registers, fills in the channel layout counts and
 * writes the segment/source register back. Clicking a grid cell flips one bit in its row register
 * and repaints the grid.
 */
using System.Linq;

namespace TalvoTro.DeviceControls
{
    /// <summary>
    /// UserControl that implements IDeviceControlBase to show and configure the data stream channel selection of a Device
    /// </summary>
    public partial class IFBChannelSelectOverview : System.Windows.Forms.UserControl, IDeviceControlBase
    {
        /// <summary>
        /// Set in FirstShown from the connected device's product id and default until then.
        /// InitializeDACQControl branches on it for the sampling label, the "%" label and the data
        /// source list, so it must be assigned before that method runs.
        /// </summary>
        Mcs.Usb.ProductIdEnumNet productIdEnumNet;
        /// <summary>
        /// Group box that InitializeDACQControl fills and adds to this control. Its scaled position
        /// of 300,40 puts it right of the designer's groupBox2, which spans x 20 to 280.
        /// </summary>
        private System.Windows.Forms.GroupBox GBDataStreamSetup = new System.Windows.Forms.GroupBox();
        /// <summary>
        /// Bound in FirstShown to the register at DataIFBaseAddress itself, with SetSampleSpeed as
        /// its set button and the decimal SampleSpeedFormatter/SampleSpeedParser pair.
        /// </summary>
        private System.Windows.Forms.TextBox SamplingSpeed = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.Button SetSampleSpeed = new System.Windows.Forms.Button();
        private System.Windows.Forms.Label label49 = new System.Windows.Forms.Label();
        /// <summary>
        /// Bound to bit 0 of DataIFBaseAddress + 4 and disabled in InitializeDACQControl, so it
        /// only reports the device state.
        /// </summary>
        private System.Windows.Forms.CheckBox CBDeviceRunStatus = new System.Windows.Forms.CheckBox();

        /// <summary>
        /// Bound together with CBVoltageRange to DataIFBaseAddress + 112, with the field arguments
        /// 0,4 for this box and 4,4 for CBVoltageRange.
        /// </summary>
        private System.Windows.Forms.ComboBox CBDataMode = new System.Windows.Forms.ComboBox();
        /// <summary>
        /// Bound to DataIFBaseAddress + 28 with arguments 16,16. CBSegmentSelect uses the same
        /// register with 0,16, and both boxes trigger a full ReadDevice when their selection
        /// changes.
        /// </summary>
        private System.Windows.Forms.ComboBox CBDataSource = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.ComboBox CBVoltageRange = new System.Windows.Forms.ComboBox();
        /// <summary>
        /// Holds the integers 0 to 15, so each item's index equals its value.
        /// </summary>
        private System.Windows.Forms.ComboBox CBSegmentSelect = new System.Windows.Forms.ComboBox();
        /// <summary>
        /// Indexed [bit][row]: the outer 32 entries are the bit within one row register and the
        /// inner 16 are the row. Cell [i][j] is channel j*32+i; for example, [6][2] is channel 70,
        /// which is bit 6 of the register at DataIFBaseAddress + 40. The elements stay null until
        /// InitializeDACQControl creates them.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel[][] ChannelEnableStatus = new System.Windows.Forms.FlowLayoutPanel[32][] { new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16],new System.Windows.Forms.FlowLayoutPanel[16],
                                                                                                                                                                    new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16],new System.Windows.Forms.FlowLayoutPanel[16],
                                                                                                                                                                    new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16],new System.Windows.Forms.FlowLayoutPanel[16],
                                                                                                                                                                    new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16],new System.Windows.Forms.FlowLayoutPanel[16],
                                                                                                                                                                    new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16],new System.Windows.Forms.FlowLayoutPanel[16],
                                                                                                                                                                    new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16],new System.Windows.Forms.FlowLayoutPanel[16],
                                                                                                                                                                    new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16],new System.Windows.Forms.FlowLayoutPanel[16],
                                                                                                                                                                    new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16], new System.Windows.Forms.FlowLayoutPanel[16],new System.Windows.Forms.FlowLayoutPanel[16] };
        /// <summary>
        /// These five boxes are disabled displays. ReadDevice fills them from GetChannelLayout;
        /// until then they show the "100" placeholder text.
        /// </summary>
        private System.Windows.Forms.TextBox TBAnalogChannels = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox TBDigitalChannels = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox TBChecksumChannels = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox TBTimestampChannels = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox TBChannelsInBlock = new System.Windows.Forms.TextBox();
        /// <summary>
        /// Bound to bit 0 of DataIFBaseAddress + 20 and disabled, so the user cannot change it.
        /// </summary>
        private System.Windows.Forms.CheckBox ParityStatus = new System.Windows.Forms.CheckBox();

        /// <summary>
        /// Added inside GBDataStreamSetup, not this control, so its location and its children's
        /// locations are relative to that group box.
        /// </summary>
        private System.Windows.Forms.GroupBox GBGatedStreamSetup = new System.Windows.Forms.GroupBox();
        /// <summary>
        /// The three trigger text boxes are bound in FirstShown to DataIFBaseAddress + 144, + 148
        /// and + 152, each with the Set button that follows it.
        /// </summary>
        private System.Windows.Forms.TextBox TBTriggerMask = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.Button BtSetTriggerMask = new System.Windows.Forms.Button();
        private System.Windows.Forms.TextBox TBTriggerValue = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.Button BtSetTriggerValue = new System.Windows.Forms.Button();
        private System.Windows.Forms.TextBox TBTriggerPeriod = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.Button BtSetTriggerPeriod = new System.Windows.Forms.Button();
        /// <summary>
        /// Bound to the same register as TBTriggerPeriod (DataIFBaseAddress + 152) but with no
        /// button and disabled, so after each read it shows that register's current value.
        /// </summary>
        private System.Windows.Forms.TextBox TBRemaingSamples = new System.Windows.Forms.TextBox();

        /// <summary>
        /// Starts with no bindings. FirstShown adds every control-to-register binding, and
        /// ReadDevice calls ReadFromDevice to refresh all bound controls at once.
        /// </summary>
        private readonly RegisterList registerList;
        /// <summary>
        /// Replaced by 0x8500 for the stimulation unit in FirstShown. Bit N of this register is
        /// bound to cBStreamSourceN; for example, cBStreamSource11 maps to bit 11.
        /// </summary>
        private uint SweepStreamBaseAddress = 0x600u;    // to be overriden by actual value in FirstShown(..)
        /// <summary>
        /// Replaced by 0x8900 for the stimulation unit. Offsets used from it: +0 sampling, +4 run
        /// status, +20 parity, +28 segment/source, +32 to +92 the 16 channel rows, +112 mode/range,
        /// and +144 to +152 the gated trigger settings.
        /// </summary>
        private uint DataIFBaseAddress = 0x800u;         // to be overriden by actual value in FirstShown(..)

        /// <summary>
        /// Constructor that takes the collection of all system device controls since the control must connect to the device control that offers the actual DACQ control
        /// <param name="deviceControlBaseCollection"></param>
        /// </summary>
        public IFBChannelSelectOverview(TalvoTro.DataStructures.DeviceControlBaseCollection deviceControlBaseCollection)
        {
            // Creates the designer controls: the Refresh button and groupBox2 with its 14 stream
            // source checkboxes. FirstShown later hides, relabels or binds these, so they must
            // exist first.
            InitializeComponent();

            // Create the device control base object in order to make the control be part of the DeviceControls framework
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "ChannelSelectOverview", new string[] { "Dacq" });
            // FirstShown builds and binds the runtime controls; SelectedEvent reloads everything
            // from the device.
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;
            
            // Create the register list object that implements this control's settings with registers of the actual Device
            registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector, null);
        }

        /// <summary>
        /// Builds the data stream controls in code instead of the designer. Every position and size
        /// goes through DeviceControl.ScalePoint/ScaleSize, so the layout follows the framework's
        /// scaling. It reads productIdEnumNet and is only called from FirstShown after that field
        /// is set. It fills the ChannelEnableStatus grid that UpdateDataStreamRegister later
        /// repaints.
        /// </summary>
        private void InitializeDACQControl()
        {
            GBDataStreamSetup.SuspendLayout();
            GBDataStreamSetup.Location = DeviceControl.ScalePoint(new System.Drawing.Point(300, 40));
            GBDataStreamSetup.Name = "GBDataStreamSetup";
            GBDataStreamSetup.Size = DeviceControl.ScaleSize(new System.Drawing.Size(580, 560));
            GBDataStreamSetup.TabIndex = 1;
            GBDataStreamSetup.TabStop = false;
            GBDataStreamSetup.Text = "Data Stream Setup";
            this.Controls.Add(GBDataStreamSetup);

            // 
            // SetSampleSpeed
            // 
            SetSampleSpeed.AccessibleName = "16";
            // x = 142 follows the sampling box, which starts at 98 and is 30 wide (ending at 128),
            // and the "%" label placed at 128.
            SetSampleSpeed.Location = DeviceControl.ScalePoint(new System.Drawing.Point(142, 70));
            SetSampleSpeed.Name = "SetSampleSpeed";
            SetSampleSpeed.Size = DeviceControl.ScaleSize(new System.Drawing.Size(20, 20));
            SetSampleSpeed.TabIndex = 70;
            SetSampleSpeed.Text = "S";
            SetSampleSpeed.UseVisualStyleBackColor = true;
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Location = DeviceControl.ScalePoint(new System.Drawing.Point(15, 73));
            label49.Name = "label49";
            label49.Size = DeviceControl.ScaleSize(new System.Drawing.Size(84, 13));
            label49.TabIndex = 69;
            // The stimulation unit gets an interval label and a 35-wide box with no unit label.
            // Other products get a rate label, a 30-wide box and a "%" label at x = 128, which is
            // exactly where the box starting at x = 98 ends.
            if (productIdEnumNet == Mcs.Usb.ProductIdEnumNet.StimulationUnit)
            {
                label49.Text = "Samplinginterval";
                SamplingSpeed.Size = DeviceControl.ScaleSize(new System.Drawing.Size(35, 20));
            }
            else
            {
                label49.Text = "       Samplerate";
                SamplingSpeed.Size = DeviceControl.ScaleSize(new System.Drawing.Size(30, 20));
                System.Windows.Forms.Label percentlabel = new System.Windows.Forms.Label();
                percentlabel.AutoSize = true;
                percentlabel.Location = DeviceControl.ScalePoint(new System.Drawing.Point(128, 73));
                percentlabel.Name = "percentlabel";
                percentlabel.Size = DeviceControl.ScaleSize(new System.Drawing.Size(15, 10));
                percentlabel.TabIndex = 69;
                percentlabel.Text = "%";
                GBDataStreamSetup.Controls.Add(percentlabel);
            }
            // 
            // SamplingSpeed
            // 
            SamplingSpeed.Location = DeviceControl.ScalePoint(new System.Drawing.Point(98, 70));
            SamplingSpeed.Name = "SamplingSpeed";
            SamplingSpeed.TabIndex = 68;

            GBDataStreamSetup.Controls.Add(SetSampleSpeed);
            GBDataStreamSetup.Controls.Add(label49);
            GBDataStreamSetup.Controls.Add(SamplingSpeed);

            System.Windows.Forms.Label LabelDeviceRunStatus = new System.Windows.Forms.Label();
            // 
            // LabelDeviceRunStatus
            // 
            LabelDeviceRunStatus.AutoSize = true;
            LabelDeviceRunStatus.Location = DeviceControl.ScalePoint(new System.Drawing.Point(168, 73));
            LabelDeviceRunStatus.Name = "LabelDeviceRunStatus";
            LabelDeviceRunStatus.Size = DeviceControl.ScaleSize(new System.Drawing.Size(70, 13));
            LabelDeviceRunStatus.TabIndex = 3;
            LabelDeviceRunStatus.Text = "Device Run Status:";
            // 
            // CBDeviceRunStatus
            // 
            CBDeviceRunStatus.AutoSize = true;
            CBDeviceRunStatus.Location = DeviceControl.ScalePoint(new System.Drawing.Point(270, 72));
            CBDeviceRunStatus.Tag = 0;
            CBDeviceRunStatus.Size = DeviceControl.ScaleSize(new System.Drawing.Size(115, 17));
            CBDeviceRunStatus.TabIndex = 0;
            CBDeviceRunStatus.Text = "checked if running";
            CBDeviceRunStatus.UseVisualStyleBackColor = true;
            // Disabled so the checkbox is a read-only indicator of the device's run bit.
            CBDeviceRunStatus.Enabled = false;

            System.Windows.Forms.Label LabelDataMode = new System.Windows.Forms.Label();

            LabelDataMode.AutoSize = true;
            LabelDataMode.Location = DeviceControl.ScalePoint(new System.Drawing.Point(385, 73));
            LabelDataMode.Name = "LabelDataMode";
            LabelDataMode.Size = DeviceControl.ScaleSize(new System.Drawing.Size(78, 13));
            LabelDataMode.TabIndex = 4;
            LabelDataMode.Text = "Data Mode:";
            // 
            // CBDataMode
            // 
            CBDataMode.FormattingEnabled = true;
            // DropDownList lets the user choose only listed entries and not type free text. The
            // same style is used for the data source, segment and voltage range boxes.
            CBDataMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CBDataMode.Location = DeviceControl.ScalePoint(new System.Drawing.Point(450, 70));
            CBDataMode.Tag = 0;
            CBDataMode.Size = DeviceControl.ScaleSize(new System.Drawing.Size(100, 21));
            CBDataMode.TabIndex = 0;
            // Item positions are significant. The unsigned entries are at indices 0 to 3 and the
            // four blank entries fill 4 to 7, which places the signed entries at 8 to 11. Removing
            // the blanks would move the signed entries to indices 4 to 7.
            CBDataMode.Items.Add("16 bit unsigned");
            CBDataMode.Items.Add("reserved unsigned");
            CBDataMode.Items.Add("24 bit unsigned");
            CBDataMode.Items.Add("32 bit unsigned");
            CBDataMode.Items.Add("");
            CBDataMode.Items.Add("");
            CBDataMode.Items.Add("");
            CBDataMode.Items.Add("");
            CBDataMode.Items.Add("16 bit signed");
            CBDataMode.Items.Add("reserved signed");
            CBDataMode.Items.Add("24 bit signed");
            CBDataMode.Items.Add("32 bit signed");
            // Disabled: after each read it shows the value from the device, but the user cannot
            // change it. CBVoltageRange is set up the same way.
            CBDataMode.Enabled = false;

            GBDataStreamSetup.Controls.Add(LabelDeviceRunStatus);
            GBDataStreamSetup.Controls.Add(CBDeviceRunStatus);
            GBDataStreamSetup.Controls.Add(LabelDataMode);
            GBDataStreamSetup.Controls.Add(CBDataMode);

            System.Windows.Forms.Label LabelDataSource = new System.Windows.Forms.Label();
            // 
            // LabelDataSource
            // 
            LabelDataSource.AutoSize = true;
            LabelDataSource.Location = DeviceControl.ScalePoint(new System.Drawing.Point(30, 103));
            LabelDataSource.Name = "LabelDataSource";
            LabelDataSource.Size = DeviceControl.ScaleSize(new System.Drawing.Size(70, 13));
            LabelDataSource.TabIndex = 3;
            LabelDataSource.Text = "Data Source:";
            // 
            // CBDataSource
            // 
            CBDataSource.FormattingEnabled = true;
            CBDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CBDataSource.Location = DeviceControl.ScalePoint(new System.Drawing.Point(110, 100));
            CBDataSource.Tag = 0;
            CBDataSource.Size = DeviceControl.ScaleSize(new System.Drawing.Size(100, 21));
            CBDataSource.TabIndex = 0;
            // Index 0 is the header entry and the last entry is added after the product branch.
            // Each branch adds 14 entries, so the list always has 16 items (indices 0 to 15), the
            // same count as CBSegmentSelect.
            CBDataSource.Items.Add("PFCG Header");
            // Product-specific names for indices 1 to 14. The stimulation unit names only four of
            // them and marks the rest reserved.
            if (productIdEnumNet == Mcs.Usb.ProductIdEnumNet.StimulationUnit)
            {
                CBDataSource.Items.Add("User ADC Data");
                CBDataSource.Items.Add("Test ADC Data");
                CBDataSource.Items.Add("ADC Module Data");
                CBDataSource.Items.Add("Reserved 4");
                CBDataSource.Items.Add("Reserved 5");
                CBDataSource.Items.Add("Reserved 6");
                CBDataSource.Items.Add("Reserved 7");
                CBDataSource.Items.Add("Reserved 8");
                CBDataSource.Items.Add("Reserved 9");
                CBDataSource.Items.Add("Reserved 10");
                CBDataSource.Items.Add("STG DAC Data");
                CBDataSource.Items.Add("Reserved 12");
                CBDataSource.Items.Add("Digital Data");
                CBDataSource.Items.Add("Reserved 14");
            }
            else
            {
                CBDataSource.Items.Add("EU 1 ADC Data");
                CBDataSource.Items.Add("EU 1 reserved");
                CBDataSource.Items.Add("EU 1 reserved");
                CBDataSource.Items.Add("EU 1 reserved");
                CBDataSource.Items.Add("EU 2 ADC Data");
                CBDataSource.Items.Add("EU 2 reserved");
                CBDataSource.Items.Add("EU 2 reserved");
                CBDataSource.Items.Add("EU 2 reserved");
                CBDataSource.Items.Add("IF Analog In");
                CBDataSource.Items.Add("EU Analog");
                CBDataSource.Items.Add("STG DAC Data");
                CBDataSource.Items.Add("DSP Data");
                CBDataSource.Items.Add("Digital Data");
                CBDataSource.Items.Add("Reserved");
            }
            CBDataSource.Items.Add("PFCG Fooder");
            // Selecting index 0 here happens before FirstShown attaches btRefresh_Click to
            // SelectedIndexChanged, so this first selection does not start a device read.
            CBDataSource.SelectedIndex = 0;

            GBDataStreamSetup.Controls.Add(LabelDataSource);
            GBDataStreamSetup.Controls.Add(CBDataSource);

            System.Windows.Forms.Label LabelDataSegment = new System.Windows.Forms.Label();
            LabelDataSegment.AutoSize = true;
            LabelDataSegment.Location = DeviceControl.ScalePoint(new System.Drawing.Point(220, 103));
            LabelDataSegment.Name = "LabelDataSegment";
            LabelDataSegment.Size = DeviceControl.ScaleSize(new System.Drawing.Size(78, 13));
            LabelDataSegment.TabIndex = 4;
            LabelDataSegment.Text = "Data Segment:";
            // 
            // CBSegmentSelect
            // 
            CBSegmentSelect.FormattingEnabled = true;
            CBSegmentSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CBSegmentSelect.Location = DeviceControl.ScalePoint(new System.Drawing.Point(300, 100));
            CBSegmentSelect.Tag = 0;
            CBSegmentSelect.Size = DeviceControl.ScaleSize(new System.Drawing.Size(60, 21));
            CBSegmentSelect.TabIndex = 0;
            // Adds the integers 0 to 15 as the selectable segments.
            for (int i = 0; i < 16; i++)
            {
                CBSegmentSelect.Items.Add(i);
            }
            CBSegmentSelect.SelectedIndex = 0;

            System.Windows.Forms.Label LabelVoltageRange = new System.Windows.Forms.Label();
            LabelVoltageRange.AutoSize = true;
            LabelVoltageRange.Location = DeviceControl.ScalePoint(new System.Drawing.Point(369, 103));
            LabelVoltageRange.Name = "LabelVoltageRange";
            LabelVoltageRange.Size = DeviceControl.ScaleSize(new System.Drawing.Size(81, 13));
            LabelVoltageRange.TabIndex = 3;
            LabelVoltageRange.Text = "Voltage Range:";
            // 
            // CBVoltageRange
            // 
            CBVoltageRange.FormattingEnabled = true;
            CBVoltageRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CBVoltageRange.Location = DeviceControl.ScalePoint(new System.Drawing.Point(450, 100));
            CBVoltageRange.Tag = 0;
            CBVoltageRange.Size = DeviceControl.ScaleSize(new System.Drawing.Size(100, 21));
            CBVoltageRange.TabIndex = 0;
            // Eleven entries at indices 0 to 10. Like the data mode box, this box is disabled and
            // only shows what is read from the device.
            CBVoltageRange.Items.Add("Bits 31+14:0");
            CBVoltageRange.Items.Add("Bits 31+15:1");
            CBVoltageRange.Items.Add("Bits 31+16:2");
            CBVoltageRange.Items.Add("Bits 31+17:3");
            CBVoltageRange.Items.Add("Bits 31+18:4");
            CBVoltageRange.Items.Add("Bits 31+19:5");
            CBVoltageRange.Items.Add("Bits 31+20:6");
            CBVoltageRange.Items.Add("Bits 31+21:7");
            CBVoltageRange.Items.Add("Bits 31+22:8");
            CBVoltageRange.Items.Add("Bits 31+23:0");
            CBVoltageRange.Items.Add("Bits 31+30:0");
            CBVoltageRange.Enabled = false;

            GBDataStreamSetup.Controls.Add(LabelDataSegment);
            GBDataStreamSetup.Controls.Add(CBSegmentSelect);
            GBDataStreamSetup.Controls.Add(LabelVoltageRange);
            GBDataStreamSetup.Controls.Add(CBVoltageRange);

            System.Windows.Forms.Label LableChannel = new System.Windows.Forms.Label();
            LableChannel.AutoSize = true;
            LableChannel.Location = DeviceControl.ScalePoint(new System.Drawing.Point(40, 127));
            LableChannel.Name = "Channel";
            LableChannel.Size = DeviceControl.ScaleSize(new System.Drawing.Size(5, 13));
            LableChannel.TabIndex = 1;
            LableChannel.Text = "Channel:    |        |                                           |                                          |                                           |";

            GBDataStreamSetup.Controls.Add(LableChannel);

            // Three one-pixel black lines at x = 202, 306 and 410 split each row into four groups
            // of 8 bits. Bit 24's cell covers x 191 to 200 and bit 23's cell starts at 204, so the
            // first line falls between them; the others fall between bits 16/15 and 8/7.
            System.Windows.Forms.FlowLayoutPanel[] ChannelLayoutSeperator = new System.Windows.Forms.FlowLayoutPanel[3];
            for (int i = 0; i < 3; i++)
            {
                ChannelLayoutSeperator[i] = new System.Windows.Forms.FlowLayoutPanel();
                // 
                // ChannelLayoutSeperator
                // 
                ChannelLayoutSeperator[i].BackColor = System.Drawing.Color.Black;
                ChannelLayoutSeperator[i].Location = DeviceControl.ScalePoint(new System.Drawing.Point(202 + i * 104, 140));
                ChannelLayoutSeperator[i].Size = DeviceControl.ScaleSize(new System.Drawing.Size(1, 205));
                GBDataStreamSetup.Controls.Add(ChannelLayoutSeperator[i]);
            }

            // One pass per row register. The left label shows the row's highest channel and the
            // right label its lowest, for example "95 :: 64" for row 2. The row's 32 cells follow,
            // 13 pixels below the row above, starting at y = 140.
            for (int j = 0; j < 16; j++)
            {
                System.Windows.Forms.Label labelRowHighChannel = new System.Windows.Forms.Label();
                labelRowHighChannel.AutoSize = true;
                labelRowHighChannel.Location = DeviceControl.ScalePoint(new System.Drawing.Point(30, 140 + j * 13));
                labelRowHighChannel.Text = (j * 32 + 31).ToString();

                GBDataStreamSetup.Controls.Add(labelRowHighChannel);

                System.Windows.Forms.Label LabelSeperator = new System.Windows.Forms.Label();
                LabelSeperator.AutoSize = true;
                LabelSeperator.Location = DeviceControl.ScalePoint(new System.Drawing.Point(55, 140 + j * 13));
                LabelSeperator.Text = "::";
                GBDataStreamSetup.Controls.Add(LabelSeperator);

                System.Windows.Forms.Label labelRowLowChannel = new System.Windows.Forms.Label();
                labelRowLowChannel.AutoSize = true;
                labelRowLowChannel.Location = DeviceControl.ScalePoint(new System.Drawing.Point(70, 140 + j * 13));
                labelRowLowChannel.Text = (j * 32).ToString();

                GBDataStreamSetup.Controls.Add(labelRowLowChannel);


                // x = 100 + (31 - i) * 13 puts bit 31 leftmost at x = 100 and bit 0 rightmost at x
                // = 503. This matches the high-to-low labels on each row.
                for (int i = 0; i < 32; i++)
                {
                    ChannelEnableStatus[i][j] = new System.Windows.Forms.FlowLayoutPanel();
                    // 
                    // ChannelEnableStatus
                    // 
                    ChannelEnableStatus[i][j].BackColor = System.Drawing.Color.LightGray;
                    ChannelEnableStatus[i][j].Location = DeviceControl.ScalePoint(new System.Drawing.Point(100 + (31 - i) * 13, 140 + j * 13));
                    // The name "i, j" is the only link from a clicked panel back to its bit and
                    // row. ChannelEnableStatus_Click parses it, so it must stay an integer, a
                    // comma and an integer.
                    ChannelEnableStatus[i][j].Name = i.ToString() + ", " + j.ToString();
                    ChannelEnableStatus[i][j].Size = DeviceControl.ScaleSize(new System.Drawing.Size(10, 10));
                    ChannelEnableStatus[i][j].TabIndex = 2;
                    // All 512 cells share one click handler, which finds its bit and row through
                    // the panel's Name.
                    ChannelEnableStatus[i][j].Click += new System.EventHandler(ChannelEnableStatus_Click);

                    GBDataStreamSetup.Controls.Add(ChannelEnableStatus[i][j]);
                }
            }

            // The layout rows sit at y 353 and 378, below the grid. The grid's last row ends at
            // 140 + 15 * 13 + 10 = 345.
            System.Windows.Forms.Label LabelAnalogChannels = new System.Windows.Forms.Label();
            LabelAnalogChannels.AutoSize = true;
            LabelAnalogChannels.Location = DeviceControl.ScalePoint(new System.Drawing.Point(30, 353));
            LabelAnalogChannels.Name = "LabelAnalogChannels";
            LabelAnalogChannels.Size = DeviceControl.ScaleSize(new System.Drawing.Size(78, 13));
            LabelAnalogChannels.TabIndex = 4;
            LabelAnalogChannels.Text = "Analog Channels:";
            // 
            // TBAnalogChannels
            // 
            TBAnalogChannels.Location = DeviceControl.ScalePoint(new System.Drawing.Point(120, 350));
            TBAnalogChannels.Tag = 0;
            TBAnalogChannels.Size = DeviceControl.ScaleSize(new System.Drawing.Size(30, 21));
            TBAnalogChannels.TabIndex = 0;
            // The placeholder stays until ReadDevice writes the count from GetChannelLayout.
            TBAnalogChannels.Text = "100";
            TBAnalogChannels.Enabled = false;
            TBAnalogChannels.BackColor = System.Drawing.Color.White;

            System.Windows.Forms.Label LabelDigitalChannels = new System.Windows.Forms.Label();
            LabelDigitalChannels.AutoSize = true;
            LabelDigitalChannels.Location = DeviceControl.ScalePoint(new System.Drawing.Point(155, 353));
            LabelDigitalChannels.Name = "LabelDigitalChannels";
            LabelDigitalChannels.Size = DeviceControl.ScaleSize(new System.Drawing.Size(78, 13));
            LabelDigitalChannels.TabIndex = 4;
            LabelDigitalChannels.Text = "Digital Channels:";
            // 
            // TBDigitalChannels
            // 
            TBDigitalChannels.Location = DeviceControl.ScalePoint(new System.Drawing.Point(245, 350));
            TBDigitalChannels.Tag = 0;
            TBDigitalChannels.Size = DeviceControl.ScaleSize(new System.Drawing.Size(30, 21));
            TBDigitalChannels.TabIndex = 0;
            TBDigitalChannels.Text = "100";
            TBDigitalChannels.Enabled = false;
            TBDigitalChannels.BackColor = System.Drawing.Color.White;

            System.Windows.Forms.Label LabelChecksumChannels = new System.Windows.Forms.Label();
            LabelChecksumChannels.AutoSize = true;
            LabelChecksumChannels.Location = DeviceControl.ScalePoint(new System.Drawing.Point(280, 353));
            LabelChecksumChannels.Name = "LabelChecksumChannels";
            LabelChecksumChannels.Size = DeviceControl.ScaleSize(new System.Drawing.Size(78, 13));
            LabelChecksumChannels.TabIndex = 4;
            LabelChecksumChannels.Text = "Checksum Channels:";
            // 
            // TBChecksumChannels
            // 
            TBChecksumChannels.Location = DeviceControl.ScalePoint(new System.Drawing.Point(390, 350));
            TBChecksumChannels.Tag = 0;
            TBChecksumChannels.Size = DeviceControl.ScaleSize(new System.Drawing.Size(30, 21));
            TBChecksumChannels.TabIndex = 0;
            TBChecksumChannels.Text = "100";
            TBChecksumChannels.Enabled = false;
            TBChecksumChannels.BackColor = System.Drawing.Color.White;

            System.Windows.Forms.Label LabelTimestampChannels = new System.Windows.Forms.Label();
            LabelTimestampChannels.AutoSize = true;
            LabelTimestampChannels.Location = DeviceControl.ScalePoint(new System.Drawing.Point(30, 378));
            LabelTimestampChannels.Name = "LabelTimestampChannels";
            LabelTimestampChannels.Size = DeviceControl.ScaleSize(new System.Drawing.Size(78, 13));
            LabelTimestampChannels.TabIndex = 4;
            LabelTimestampChannels.Text = "Timestamp Channels:";
            // 
            // TBTimestampChannels
            // 
            TBTimestampChannels.Location = DeviceControl.ScalePoint(new System.Drawing.Point(140, 375));
            TBTimestampChannels.Tag = 0;
            TBTimestampChannels.Size = DeviceControl.ScaleSize(new System.Drawing.Size(30, 21));
            TBTimestampChannels.TabIndex = 0;
            TBTimestampChannels.Text = "100";
            TBTimestampChannels.Enabled = false;
            TBTimestampChannels.BackColor = System.Drawing.Color.White;

            System.Windows.Forms.Label LabelChannelsInBlock = new System.Windows.Forms.Label();
            LabelChannelsInBlock.AutoSize = true;
            LabelChannelsInBlock.Location = DeviceControl.ScalePoint(new System.Drawing.Point(180, 378));
            LabelChannelsInBlock.Name = "LabelChannelsInBlock";
            LabelChannelsInBlock.Size = DeviceControl.ScaleSize(new System.Drawing.Size(78, 13));
            LabelChannelsInBlock.TabIndex = 4;
            LabelChannelsInBlock.Text = "Channels in Block:";
            // 
            // TBChannelsInBlock
            // 
            TBChannelsInBlock.Location = DeviceControl.ScalePoint(new System.Drawing.Point(275, 375));
            TBChannelsInBlock.Tag = 0;
            TBChannelsInBlock.Size = DeviceControl.ScaleSize(new System.Drawing.Size(30, 21));
            TBChannelsInBlock.TabIndex = 0;
            TBChannelsInBlock.Text = "100";
            TBChannelsInBlock.Enabled = false;
            TBChannelsInBlock.BackColor = System.Drawing.Color.White;

            //
            //ParityStatus

            ParityStatus.AutoSize = true;
            ParityStatus.Location = DeviceControl.ScalePoint(new System.Drawing.Point(320, 375));
            ParityStatus.Tag = 0;
            ParityStatus.Size = DeviceControl.ScaleSize(new System.Drawing.Size(250, 17));
            ParityStatus.TabIndex = 0;
            ParityStatus.Text = "checked if odd number of channels";
            ParityStatus.UseVisualStyleBackColor = true;
            ParityStatus.Enabled = false;

            GBDataStreamSetup.Controls.Add(LabelAnalogChannels);
            GBDataStreamSetup.Controls.Add(TBAnalogChannels);
            GBDataStreamSetup.Controls.Add(LabelDigitalChannels);
            GBDataStreamSetup.Controls.Add(TBDigitalChannels);
            GBDataStreamSetup.Controls.Add(LabelChecksumChannels);
            GBDataStreamSetup.Controls.Add(TBChecksumChannels);
            GBDataStreamSetup.Controls.Add(LabelTimestampChannels);
            GBDataStreamSetup.Controls.Add(TBTimestampChannels);
            GBDataStreamSetup.Controls.Add(LabelChannelsInBlock);
            GBDataStreamSetup.Controls.Add(TBChannelsInBlock);
            GBDataStreamSetup.Controls.Add(ParityStatus);

            // 
            // GBGatedStreamSetup
            // 
            GBGatedStreamSetup.SuspendLayout();
            // Relative to GBDataStreamSetup: at y = 400 with height 150, it ends at 550 inside
            // that box's height of 560.
            GBGatedStreamSetup.Location = DeviceControl.ScalePoint(new System.Drawing.Point(25, 400));
            GBGatedStreamSetup.Name = "GBGatedStreamSetup";
            GBGatedStreamSetup.Size = DeviceControl.ScaleSize(new System.Drawing.Size(280, 150));
            GBGatedStreamSetup.TabIndex = 1;
            GBGatedStreamSetup.TabStop = false;
            GBGatedStreamSetup.Text = "Gated Mode Control Setup";
            // Nested in the data stream group box, so it is shown and positioned together with it.
            GBDataStreamSetup.Controls.Add(GBGatedStreamSetup);

            System.Windows.Forms.Label LabelTriggerMask = new System.Windows.Forms.Label();
            LabelTriggerMask.AutoSize = true;
            LabelTriggerMask.Location = DeviceControl.ScalePoint(new System.Drawing.Point(10, 23));
            LabelTriggerMask.Name = "LabelTriggerMask";
            LabelTriggerMask.Size = DeviceControl.ScaleSize(new System.Drawing.Size(78, 13));
            LabelTriggerMask.TabIndex = 4;
            LabelTriggerMask.Text = "Trigger Mask:  0x";
            // 
            // TBTriggerMask
            // 
            TBTriggerMask.Location = DeviceControl.ScalePoint(new System.Drawing.Point(100, 20));
            TBTriggerMask.Tag = 0;
            TBTriggerMask.Size = DeviceControl.ScaleSize(new System.Drawing.Size(60, 21));
            TBTriggerMask.TabIndex = 0;
            // Because the bound formatter and parser are decimal, this default text parses as 0.
            TBTriggerMask.Text = "00000000";
            TBTriggerMask.BackColor = System.Drawing.Color.White;
            // 
            // BtSetTriggerMask
            // 
            BtSetTriggerMask.Location = DeviceControl.ScalePoint(new System.Drawing.Point(165, 18));
            BtSetTriggerMask.Name = "BtSetTriggerMask";
            BtSetTriggerMask.Size = DeviceControl.ScaleSize(new System.Drawing.Size(35, 23));
            BtSetTriggerMask.TabIndex = 3;
            BtSetTriggerMask.Text = "Set";
            BtSetTriggerMask.UseVisualStyleBackColor = true;

            GBGatedStreamSetup.Controls.Add(LabelTriggerMask);
            GBGatedStreamSetup.Controls.Add(TBTriggerMask);
            GBGatedStreamSetup.Controls.Add(BtSetTriggerMask);

            System.Windows.Forms.Label LabelTriggerValue = new System.Windows.Forms.Label();
            LabelTriggerValue.AutoSize = true;
            LabelTriggerValue.Location = DeviceControl.ScalePoint(new System.Drawing.Point(10, 48));
            LabelTriggerValue.Name = "LabelTriggerValue";
            LabelTriggerValue.Size = DeviceControl.ScaleSize(new System.Drawing.Size(78, 13));
            LabelTriggerValue.TabIndex = 4;
            LabelTriggerValue.Text = "Trigger Value:  0x";
            // 
            // TBTriggerValue
            // 
            TBTriggerValue.Location = DeviceControl.ScalePoint(new System.Drawing.Point(100, 45));
            TBTriggerValue.Tag = 0;
            TBTriggerValue.Size = DeviceControl.ScaleSize(new System.Drawing.Size(60, 21));
            TBTriggerValue.TabIndex = 0;
            TBTriggerValue.Text = "00000000";
            TBTriggerValue.BackColor = System.Drawing.Color.White;
            // 
            // BtSetTriggerValue
            // 
            BtSetTriggerValue.Location = DeviceControl.ScalePoint(new System.Drawing.Point(165, 43));
            BtSetTriggerValue.Name = "BtSetTriggerValue";
            BtSetTriggerValue.Size = DeviceControl.ScaleSize(new System.Drawing.Size(35, 23));
            BtSetTriggerValue.TabIndex = 3;
            BtSetTriggerValue.Text = "Set";
            BtSetTriggerValue.UseVisualStyleBackColor = true;

            GBGatedStreamSetup.Controls.Add(LabelTriggerValue);
            GBGatedStreamSetup.Controls.Add(TBTriggerValue);
            GBGatedStreamSetup.Controls.Add(BtSetTriggerValue);

            System.Windows.Forms.Label LabelTriggerPeriod = new System.Windows.Forms.Label();
            LabelTriggerPeriod.AutoSize = true;
            LabelTriggerPeriod.Location = DeviceControl.ScalePoint(new System.Drawing.Point(10, 73));
            LabelTriggerPeriod.Name = "LabelTriggerPeriod";
            LabelTriggerPeriod.Size = DeviceControl.ScaleSize(new System.Drawing.Size(78, 13));
            LabelTriggerPeriod.TabIndex = 4;
            LabelTriggerPeriod.Text = "Samples to Send:";
            // 
            // TBTriggerPeriod
            // 
            TBTriggerPeriod.Location = DeviceControl.ScalePoint(new System.Drawing.Point(100, 70));
            TBTriggerPeriod.Tag = 0;
            TBTriggerPeriod.Size = DeviceControl.ScaleSize(new System.Drawing.Size(60, 21));
            TBTriggerPeriod.TabIndex = 0;
            // The sample count starts at 0 until the bound register is read.
            TBTriggerPeriod.Text = "0";
            TBTriggerPeriod.BackColor = System.Drawing.Color.White;
            // 
            // BtSetTriggerPeriod
            // 
            BtSetTriggerPeriod.Location = DeviceControl.ScalePoint(new System.Drawing.Point(165, 68));
            BtSetTriggerPeriod.Name = "BtSetTriggerPeriod";
            BtSetTriggerPeriod.Size = DeviceControl.ScaleSize(new System.Drawing.Size(35, 23));
            BtSetTriggerPeriod.TabIndex = 3;
            BtSetTriggerPeriod.Text = "Set";
            BtSetTriggerPeriod.UseVisualStyleBackColor = true;

            GBGatedStreamSetup.Controls.Add(LabelTriggerPeriod);
            GBGatedStreamSetup.Controls.Add(TBTriggerPeriod);
            GBGatedStreamSetup.Controls.Add(BtSetTriggerPeriod);
            
            System.Windows.Forms.Label LabelRemainingSamples = new System.Windows.Forms.Label();
            LabelRemainingSamples.AutoSize = true;
            LabelRemainingSamples.Location = DeviceControl.ScalePoint(new System.Drawing.Point(10, 98));
            LabelRemainingSamples.Name = "LabelRemainingSamples";
            LabelRemainingSamples.Size = DeviceControl.ScaleSize(new System.Drawing.Size(78, 13));
            LabelRemainingSamples.TabIndex = 4;
            LabelRemainingSamples.Text = "Remain. Samp.:";
            // 
            // TBRemaingSamples
            // 
            TBRemaingSamples.Location = DeviceControl.ScalePoint(new System.Drawing.Point(100, 95));
            TBRemaingSamples.Tag = 0;
            TBRemaingSamples.Size = DeviceControl.ScaleSize(new System.Drawing.Size(60, 21));
            TBRemaingSamples.TabIndex = 0;
            TBRemaingSamples.Text = "0";
            // Disabled because it only shows the device value of the register it shares with
            // TBTriggerPeriod.
            TBRemaingSamples.Enabled = false;
            TBRemaingSamples.BackColor = System.Drawing.Color.White;

            GBGatedStreamSetup.Controls.Add(LabelRemainingSamples);
            GBGatedStreamSetup.Controls.Add(TBRemaingSamples);
        }

        /// <summary>
        /// Runs when the panel is first shown. It reads the product id, fixes the base addresses,
        /// builds the runtime controls, adapts the designer checkboxes and then registers every
        /// binding. Each step depends on the one before: the layout needs the product id, and every
        /// binding address is computed from the base addresses.
        /// </summary>
        private void FirstShown()
        {
            // The product id comes from the device entry of the framework's connector and drives
            // all product branches below.
            productIdEnumNet = DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct;
            // The stimulation unit uses base addresses 0x8500 and 0x8900 in place of 0x600 and
            // 0x800. Everything below, and every channel row address in UpdateDataStreamRegister,
            // is computed from these, so they must be set before any Add call.
            if (productIdEnumNet == Mcs.Usb.ProductIdEnumNet.StimulationUnit)
            {
                SweepStreamBaseAddress = 0x8500u;
                DataIFBaseAddress = 0x8900u;
            }

            // Runs only after productIdEnumNet and the base addresses are known, because its
            // layout branches on the product.
            InitializeDACQControl();

            // On the stimulation unit, only stream sources 11 and 13 are visible and bound; the
            // other twelve are hidden and never registered.
            if (productIdEnumNet == Mcs.Usb.ProductIdEnumNet.StimulationUnit)
            {
                cBStreamSource1.Visible = false;
                cBStreamSource2.Visible = false;
                cBStreamSource3.Visible = false;
                cBStreamSource4.Visible = false;
                cBStreamSource5.Visible = false;
                cBStreamSource6.Visible = false;
                cBStreamSource7.Visible = false;
                cBStreamSource8.Visible = false;
                cBStreamSource9.Visible = false;
                cBStreamSource10.Visible = false;
                cBStreamSource11.Text =  "DAC Analog Stimulus Data";
                cBStreamSource12.Visible = false;
                cBStreamSource13.Text = "Digital Data Stream";
                cBStreamSource14.Visible = false;

                // The checkbox number is the bit index within the SweepStreamBaseAddress register;
                // for example, cBStreamSource13 maps to bit 13.
                registerList.AddCheckBox(cBStreamSource11, SweepStreamBaseAddress, 11, true);
                registerList.AddCheckBox(cBStreamSource13, SweepStreamBaseAddress, 13, true);
            }
            else
            {
                // Sources 1 and 5 stay visible but disabled. They are still bound at 910 and 911,
                // so they show the device bit without letting the user change it.
                cBStreamSource1.Enabled = false;
                cBStreamSource2.Visible = false;
                cBStreamSource3.Visible = false;
                cBStreamSource4.Visible = false;
                cBStreamSource5.Enabled = false;
                cBStreamSource6.Visible = false;
                cBStreamSource7.Visible = false;
                cBStreamSource8.Visible = false;
                cBStreamSource9.Text = "IFB Analog Data Stream";
                cBStreamSource10.Text = "EU Analog Data Stream";
                cBStreamSource11.Text = "DAC Analog Stimulus Data";
                cBStreamSource12.Text = "DSP Data Stream";
                cBStreamSource13.Text = "Digital Data Stream";
                cBStreamSource14.Visible = false;

                registerList.AddCheckBox(cBStreamSource1, SweepStreamBaseAddress, 1, true);
                registerList.AddCheckBox(cBStreamSource5, SweepStreamBaseAddress, 5, true);
                registerList.AddCheckBox(cBStreamSource9, SweepStreamBaseAddress, 9, true);
                registerList.AddCheckBox(cBStreamSource10, SweepStreamBaseAddress, 10, true);
                registerList.AddCheckBox(cBStreamSource11, SweepStreamBaseAddress, 11, true);
                registerList.AddCheckBox(cBStreamSource12, SweepStreamBaseAddress, 12, true);
                registerList.AddCheckBox(cBStreamSource13, SweepStreamBaseAddress, 13, true);
            }
            // Sampling value at DataIFBaseAddress + 0. The text is shown by SampleSpeedFormatter,
            // turned back into a number by SampleSpeedParser and sent with the SetSampleSpeed
            // button.
            registerList.AddTextBox(SamplingSpeed, DataIFBaseAddress, SampleSpeedFormatter, SetSampleSpeed, SampleSpeedParser, true);
            // Run status is bit 0 of DataIFBaseAddress + 4.
            registerList.AddCheckBox(CBDeviceRunStatus, DataIFBaseAddress + 4, 0, true);
            // Data mode and voltage range share DataIFBaseAddress + 112, with arguments 0,4 and
            // 4,4.
            registerList.AddComboBox(CBDataMode, DataIFBaseAddress + 112, 0, 4, true);
            registerList.AddComboBox(CBVoltageRange, DataIFBaseAddress + 112, 4, 4, true);
            // Segment and data source share DataIFBaseAddress + 28, with arguments 0,16 and 16,16.
            // UpdateDataStreamRegister reads this same register and ReadDevice writes it back.
            registerList.AddComboBox(CBSegmentSelect, DataIFBaseAddress + 28, 0, 16, true);
            // Choosing a segment or data source calls ReadDevice through btRefresh_Click, so the
            // grid, counts and all bound controls reload after each change. The data source box
            // gets the same handler below.
            CBSegmentSelect.SelectedIndexChanged += btRefresh_Click;
            registerList.AddComboBox(CBDataSource, DataIFBaseAddress + 28, 16, 16, true);
            CBDataSource.SelectedIndexChanged += btRefresh_Click;
            // Parity indicator is bit 0 of DataIFBaseAddress + 20.
            registerList.AddCheckBox(ParityStatus, DataIFBaseAddress + 20, 0, true);

            // The gated trigger boxes reuse the decimal formatter and parser, so their text is
            // read and written as unsigned decimal numbers.
            registerList.AddTextBox(TBTriggerMask, DataIFBaseAddress + 144, SampleSpeedFormatter, BtSetTriggerMask, SampleSpeedParser, true);
            registerList.AddTextBox(TBTriggerValue, DataIFBaseAddress + 148, SampleSpeedFormatter, BtSetTriggerValue, SampleSpeedParser, true);
            registerList.AddTextBox(TBTriggerPeriod, DataIFBaseAddress + 152, SampleSpeedFormatter, BtSetTriggerPeriod, SampleSpeedParser, true);
            // Same address as TBTriggerPeriod, with no set button, so this disabled box shows the
            // register's value after each read.
            registerList.AddTextBox(TBRemaingSamples, DataIFBaseAddress + 152, SampleSpeedFormatter, null, SampleSpeedParser, true);
        }
        /// <summary>
        /// Turns a register value into plain decimal text; for example, 250 becomes "250" and 0
        /// becomes "0".
        /// </summary>
        private string SampleSpeedFormatter(int value, int length)
        {
            return string.Format("{0}", (value == 0) ? 0:value );
        }
        /// <summary>
        /// Turns box text into a register value. It returns the parsed number, or 0 for any text
        /// that does not parse as an unsigned decimal.
        /// </summary>
        private uint SampleSpeedParser(string text)
        {
            uint ud = 0;
            // With the default style, uint.TryParse accepts decimal digits with surrounding
            // whitespace and fails on hex, on negative numbers and on values above uint.MaxValue.
            // So "  42 " gives 42, while "-1", "1F" and "4294967296" all give 0.
            if(uint.TryParse(text, out ud) && ud != 0)
            {
                return ud;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads the 16 row registers and the segment/source register in one Send. It paints each
        /// cell red when its bit is set and light gray when it is clear, then returns the
        /// DataIFBaseAddress + 28 value. The cells must already exist, so this only works after
        /// InitializeDACQControl has run.
        /// </summary>
        private uint UpdateDataStreamRegister()
        {
            uint registervalue = 0;
            // The lambda fills registervalue and ChannelSelect, which are captured locals. The
            // code after Send reads them, so it depends on the delegate having run by then.
            int[] ChannelSelect = new int[16];
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CMcsUsbNet>((uSBDevice) =>
            {
                for (int i = 0; i < 16; i++)
                {
                    // Row i is at DataIFBaseAddress + 32 + 4*i; for example, row 3 at the default
                    // base 0x800 is 0x82C. The cast to int keeps the bit pattern.
                    ChannelSelect[i] = (int)uSBDevice.ReadRegister(DataIFBaseAddress + 32 + 4 * (uint)i);
                }
                // Read in the same Send as the rows, so ReadDevice can later restore this exact
                // value.
                registervalue = uSBDevice.ReadRegister(DataIFBaseAddress + 28);
            });

            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 32; j++)
                {
                    // Bit j of row i colors cell [j][i]. For j = 31, 1 << 31 is int.MinValue and
                    // still isolates the top bit of the cast value. For example, a row 0 value of
                    // 0x5 turns channels 0 and 2 red.
                    if ((ChannelSelect[i] & (1 << j)) == 0)
                    {
                        ChannelEnableStatus[j][i].BackColor = System.Drawing.Color.LightGray;
                    }
                    else
                    {
                        ChannelEnableStatus[j][i].BackColor = System.Drawing.Color.Red;
                    }
                }
            }
            return registervalue;
        }

        /// <summary>
        /// Flips the enable bit of the clicked channel on the device, then repaints the whole grid
        /// from the device.
        /// </summary>
        private void ChannelEnableStatus_Click(object sender, System.EventArgs e)
        {
            // A name such as "5, 3" splits into "5" and " 3". Convert.ToInt32 accepts the leading
            // space, so the result is bit 5, row 3.
            string[] splitStrings = System.Text.RegularExpressions.Regex.Split(((System.Windows.Forms.FlowLayoutPanel)sender).Name, ",");
            int[] Coordinates = splitStrings.Select(x => System.Convert.ToInt32(x)).ToArray();

            DeviceControl.DeviceConnector.Send<Mcs.Usb.CMcsUsbNet>((uSBDevice) =>
            {
                // Row 3 gives DataIFBaseAddress + 44, which is 0x82C at the default base.
                uint ReadAddr = DataIFBaseAddress + 32 + (uint)Coordinates[1] * 4;
                // Read, XOR and write happen inside one Send, so only the clicked bit flips and
                // the other 31 bits keep the value just read. For example, 0x0F ^ (1 << 5) = 0x2F,
                // and a second click clears bit 5 again.
                uint WriteValue = uSBDevice.ReadRegister(ReadAddr);
                WriteValue = WriteValue ^ (1U << Coordinates[0]);
                uSBDevice.WriteRegister(ReadAddr, WriteValue);
            });
            // Repaints from the device instead of recoloring the cell locally, so the grid shows
            // what the register holds after the write. The returned register value is not needed
            // here.
            UpdateDataStreamRegister();
        }

        /// <summary>
        /// Called by the DeviceControlBase framework; reloads the whole panel through ReadDevice.
        /// </summary>
        private void SelectedEvent()
        {
            ReadDevice();
        }

        /// <summary>
        /// The order is: reload all bound controls, repaint the grid and save the segment/source
        /// register, query the channel layout, show the counts, then write the saved register back.
        /// </summary>
        private void ReadDevice()
        {
            // Do reading from registers
            registerList.ReadFromDevice();
            // Repaints the grid and returns the DataIFBaseAddress + 28 value read before
            // GetChannelLayout is called.
            uint registervalue = UpdateDataStreamRegister();

            // Receives the five counts, because out arguments must be fields or locals.
            DataStreamChannelLayout DataStreamChannelLayoutValues = new DataStreamChannelLayout();
            // The device comes in as CMeaUSBDeviceNet and is cast to CMcsUsbDacqNet. The cast
            // throws InvalidCastException when the device object is not of that type.
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CMeaUSBDeviceNet>((device) =>
            {
                    ((Mcs.Usb.CMcsUsbDacqNet)device).GetChannelLayout(out DataStreamChannelLayoutValues.AnalogChannels,
                                                                        out DataStreamChannelLayoutValues.DigitalChannels,
                                                                        out DataStreamChannelLayoutValues.ChecksumChannels,
                                                                        out DataStreamChannelLayoutValues.TimestampChannels,
                                                                        out DataStreamChannelLayoutValues.ChannelsInBlock);
                });

            // Replaces the "100" placeholders with the counts just read.
            TBAnalogChannels.Text = DataStreamChannelLayoutValues.AnalogChannels.ToString();
            TBDigitalChannels.Text = DataStreamChannelLayoutValues.DigitalChannels.ToString();
            TBChecksumChannels.Text = DataStreamChannelLayoutValues.ChecksumChannels.ToString();
            TBTimestampChannels.Text = DataStreamChannelLayoutValues.TimestampChannels.ToString();
            TBChannelsInBlock.Text = DataStreamChannelLayoutValues.ChannelsInBlock.ToString();

            // Writes back the value saved by UpdateDataStreamRegister. The register then ends at
            // its value from before the GetChannelLayout call, whatever happened to it in between.
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CMcsUsbNet>((uSBDevice) =>
            {
                uSBDevice.WriteRegister(DataIFBaseAddress + 28, registervalue);
            });
        }
        /// <summary>
        /// Handles the Refresh button and, through FirstShown's subscriptions, segment and data
        /// source changes. Each one reloads the full panel.
        /// </summary>
        private void btRefresh_Click(object sender, System.EventArgs e)
        {
            ReadDevice();
        }

        /// <summary>
        /// Plain holder for the GetChannelLayout results. It uses public fields because C# allows
        /// out arguments on fields and locals but not on properties.
        /// </summary>
        public class DataStreamChannelLayout
        {
            public int AnalogChannels;
            public int DigitalChannels;
            public int ChecksumChannels;
            public int TimestampChannels;
            public int ChannelsInBlock;

            public DataStreamChannelLayout()
            {
            }
        }
    }
}
