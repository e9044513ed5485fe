/*
 * A Windows Forms user control that shows and edits the trigger and config-ID registers of two
 * units, EU1 and EU2, over a USB device connection. The register block for EU1 starts at 0x100 and
 * the one for EU2 at 0x200, and every read or write helper adds a fixed offset to one of these
 * bases. Nothing is built in the constructor beyond hooking events. On FirstShown, the rows are
 * created from the supported-trigger count read from the device, and the rows for both units are
 * stored in parallel lists indexed by trigger number or by config-ID slot 0..15. SelectedEvent and
 * the Refresh button then call RefreshFromDevice, which reads every register again and writes the
 * values into those lists by index. The lists therefore have to exist before any refresh runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using TalvoTro.DataStructures;
using Mcs.Usb;

namespace TalvoTro.DeviceControls
{

    /// <summary>
    /// Hosts one column of rows per unit. On the left are per-trigger status and segment ID rows;
    /// on the right are 16 config-ID slot rows with start, current and end values. Trigger rows and
    /// slot rows share a row index, so row i of each column sits at the same height.
    /// </summary>
    public class STGTriggerControl : UserControl, IDeviceControlBase
    {
        /// <summary>
        /// Binds EU1 config-ID text boxes and Set2End check boxes to register addresses and to the
        /// Set button of their row. It is created in the constructor from the collection's
        /// connector.
        /// </summary>
        private readonly RegisterList registerList;
        /// <summary>
        /// Supplies the device connector used by every register helper and raises the FirstShown
        /// and SelectedEvent callbacks hooked in the constructor.
        /// </summary>
        public DeviceControlBase DeviceControl { get; }

        private IContainer components;

        /// <summary>
        /// Items are "is Off" (index 0) and "is Enabled" (index 1), so the selected index equals
        /// bit 0 of the control register at 0x100.
        /// </summary>
        ComboBox TriggerControlCB = new ComboBox();
        Label TriggerControlLabel = new Label();

        GroupBox EU1TriggerCTRLGB = new GroupBox();
        Label EU1SetTriggerLabel = new Label();
        Label EU1TriggerStatrusLabel = new Label();
        /// <summary>
        /// Entry i of each per-trigger list belongs to trigger i. Each list ends up holding
        /// NumberOfSupportetTrigger entries once InitializeSTGTriggerTab has run.
        /// </summary>
        List<CheckBox> EU1SetTriggerCB = new List<CheckBox>();
        /// <summary>
        /// Read-only combo boxes whose selected index is the two-bit status decoded from the two
        /// status words.
        /// </summary>
        List<ComboBox> EU1TriggerStatusCB = new List<ComboBox>();

        Label EU1SegmIDLabel = new Label();
        /// <summary>
        /// Each box shows that trigger's segment ID register as at least two hex digits, for
        /// example 0x0A becomes "0A".
        /// </summary>
        List<TextBox> EU1SegmID = new List<TextBox>();

        Label EU1ConfIDIncrEnLabel = new Label();
        Label EU1ConfIDStartLabel = new Label();
        Label EU1ConfIDCurLabel = new Label();
        Label EU1ConfIDEndLabel = new Label();
        Label EU1ConfIDSet2EndLabel = new Label();

        /// <summary>
        /// These config-ID lists always hold 16 entries, one per slot, independent of the trigger
        /// count.
        /// </summary>
        List<CheckBox> EU1ConfIDIncrEnCB = new List<CheckBox>();
        List<TextBox> EU1ConfigIDStart = new List<TextBox>();
        List<TextBox> EU1ConfigIDCur = new List<TextBox>();
        List<TextBox> EU1ConfigIDEnd = new List<TextBox>();

        /// <summary>
        /// One Set button per EU1 slot. registerList receives it together with the Start, Current
        /// and End boxes of the same row.
        /// </summary>
        List<Button> EU1ConfigIDsSetButton = new List<Button>();

        List<CheckBox> EU1ConfIDSet2EndCB = new List<CheckBox>();

        GroupBox EU2TriggerCTRLGB = new GroupBox();
        Label EU2SetTriggerLabel = new Label();
        Label EU2TriggerStatrusLabel = new Label();
        List<CheckBox> EU2SetTriggerCB = new List<CheckBox>();
        List<ComboBox> EU2TriggerStatusCB = new List<ComboBox>();

        Label EU2SegmIDLabel = new Label();
        List<TextBox> EU2SegmID = new List<TextBox>();

        Label EU2ConfIDIncrEnLabel = new Label();
        Label EU2ConfIDStartLabel = new Label();
        Label EU2ConfIDCurLabel = new Label();
        Label EU2ConfIDEndLabel = new Label();
        Label EU2ConfIDSet2EndLabel = new Label();

        List<CheckBox> EU2ConfIDIncrEnCB = new List<CheckBox>();
        List<TextBox> EU2ConfigIDStart = new List<TextBox>();
        List<TextBox> EU2ConfigIDCur = new List<TextBox>();
        List<TextBox> EU2ConfigIDEnd = new List<TextBox>();

        List<CheckBox> EU2ConfIDSet2EndCB = new List<CheckBox>();

        /// <summary>
        /// Bases of the two register blocks. The EUSelect parameter of the helpers picks 0x100 for
        /// values below 2 and 0x200 otherwise.
        /// </summary>
        const ushort eu1TriggerConfigRegOffset = 0x100;
        const ushort eu2TriggerConfigRegOffset = 0x200;
        /// <summary>
        /// Bounds every per-trigger loop, both when building rows and when refreshing them. It is
        /// replaced by the device value in InitializeSTGTriggerTab.
        /// </summary>
        int NumberOfSupportetTrigger;

        public STGTriggerControl(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            // Default used until FirstShown reads the real count from the device.
            // RefreshFromDevice indexes the per-trigger lists up to this count.
            NumberOfSupportetTrigger = 32;
            // Sets only the empty 282 x 277 starting size. All real controls are added later, on
            // FirstShown.
            InitializeComponent();
            // Registers this control under the name "STG Trigger Control", with "STG Control"
            // passed in the string array.
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "STG Trigger Control", new[] { "STG Control" });
            // Row creation is deferred to the first showing, which reads from the device. The
            // device connection is therefore needed only at that point, not at construction.
            DeviceControl.FirstShown += FirstShown;
            // Each selection of the control triggers a full re-read of the registers into the
            // existing rows.
            DeviceControl.SelectedEvent += SelectedEvent;
            // The second argument is passed as null. Addresses added to this list later come from
            // GetBase, which adds zero.
            registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector, null);
        }

        /// <summary>
        /// Always returns zero, so the addresses given to registerList are the literal offsets:
        /// 0x1c0 + i for the boundary and 0x1a0 + i for the current ID. These match the EU1 block
        /// (0x100) plus 0xc0 or 0xa0 used by the read helpers.
        /// </summary>
        private uint GetBase()
        {
            return 0;
        }

        /// <summary>
        /// Builds the whole layout in one pass. First come the Refresh button and the enable combo.
        /// Then the EU1 group box gets its per-trigger rows and 16 slot rows, and the EU2 group box
        /// follows with the same rows. Several device reads happen here, so it must run with a
        /// connected device.
        /// </summary>
        private void InitializeSTGTriggerTab()
        {
            // The device count replaces the default of 32 before any loop uses it. If the device
            // returns 0, no trigger rows are created.
            NumberOfSupportetTrigger = ReadSupportedTrigger();
            // Clicking re-reads all registers through ReadDevice, the same path the SelectedEvent
            // callback uses.
            Button btRefresh = new Button();
            btRefresh.Location = new Point(575, 8);
            btRefresh.Name = "RefreshButton";
            btRefresh.Size = new Size(80, 23);
            btRefresh.TabIndex = 10;
            btRefresh.Text = "Refresh";
            btRefresh.UseVisualStyleBackColor = true;
            btRefresh.Click += btRefresh_Click;
            Controls.Add(btRefresh);

            TriggerControlLabel.AutoSize = true;
            TriggerControlLabel.Location = new Point(10, 11);
            TriggerControlLabel.Name = "EU1TriggerControlLabel";
            TriggerControlLabel.Size = new Size(28, 13);
            TriggerControlLabel.TabIndex = 8;
            TriggerControlLabel.Text = "Trigger Transceive Control Logic:";
            Controls.Add(TriggerControlLabel);

            TriggerControlCB.FormattingEnabled = true;
            TriggerControlCB.Location = new Point(175, 8);
            TriggerControlCB.Name = "EU1TriggerControlCB";
            TriggerControlCB.Size = new Size(75, 21);
            TriggerControlCB.TabIndex = 1;
            TriggerControlCB.Items.Add("is Off");
            TriggerControlCB.Items.Add("is Enabled");
            // The index is set from the device before SelectedIndexChanged is subscribed, so
            // filling in the start value does not write the control register back.
            TriggerControlCB.SelectedIndex = ReadTriggerCTRLRegister();
            TriggerControlCB.Tag = 1;
            TriggerControlCB.SelectedIndexChanged += new EventHandler(TriggerControl_IndexChanged);
            Controls.Add(TriggerControlCB);

            // The group box is placed at (10, 40) with a provisional height of 740. That height is
            // replaced after the rows are added.
            EU1TriggerCTRLGB.SuspendLayout();
            EU1TriggerCTRLGB.Location = new Point(10, 40);
            EU1TriggerCTRLGB.Name = "EU1TriggerCTRLGB";
            EU1TriggerCTRLGB.Size = new Size(600, 740);
            EU1TriggerCTRLGB.TabIndex = 1;
            EU1TriggerCTRLGB.TabStop = false;
            EU1TriggerCTRLGB.Text = "Trigger Control for EU 1";
            Controls.Add(EU1TriggerCTRLGB);

            // Both units' status words are read once, before either column is built, and are only
            // used to pick each row's starting status.
            int[] TriggerStatusRegisterDataEU1 = ReadTriggerStatusRegister(1);
            int[] TriggerStatusRegisterDataEU2 = ReadTriggerStatusRegister(2);

            EU1SetTriggerLabel.AutoSize = true;
            EU1SetTriggerLabel.Location = new Point(10, 20);
            EU1SetTriggerLabel.Name = "SetTriggerLabel";
            EU1SetTriggerLabel.Size = new Size(28, 13);
            EU1SetTriggerLabel.TabIndex = 8;
            EU1SetTriggerLabel.Text = "Set Trigger:";
            EU1TriggerCTRLGB.Controls.Add(EU1SetTriggerLabel);

            EU1TriggerStatrusLabel.AutoSize = true;
            EU1TriggerStatrusLabel.Location = new Point(80, 20);
            EU1TriggerStatrusLabel.Name = "TriggerStatrusLabel";
            EU1TriggerStatrusLabel.Size = new Size(28, 13);
            EU1TriggerStatrusLabel.TabIndex = 8;
            EU1TriggerStatrusLabel.Text = "Status:";
            EU1TriggerCTRLGB.Controls.Add(EU1TriggerStatrusLabel);

            EU1SegmIDLabel.AutoSize = true;
            EU1SegmIDLabel.Location = new Point(165, 20);
            EU1SegmIDLabel.Name = "EU1SegmIDLabel";
            EU1SegmIDLabel.Size = new Size(28, 13);
            EU1SegmIDLabel.TabIndex = 8;
            EU1SegmIDLabel.Text = "Segment ID:";
            EU1TriggerCTRLGB.Controls.Add(EU1SegmIDLabel);

            // Creates one row per supported trigger. Rows are 21 pixels apart, so row 3 has its
            // check box at Y 100 and its combo box and text box at Y 98.
            for (int i = 0; i < NumberOfSupportetTrigger; i++)
            {
                int rowYOffset = i * 21;
                int TriggerStatus = 0;
                // Two bits form the status of trigger i: bit i of word 0 and bit i of word 1. With
                // word 0 = 0x5 and word 1 = 0x6, trigger 0 is Armed (1, 0), trigger 1 is Running
                // (0, 1), trigger 2 is Reserved (1, 1) and trigger 3 is Idle (0, 0).
                if ((TriggerStatusRegisterDataEU1[0] & (1 << i)) != 0)
                {
                    if ((TriggerStatusRegisterDataEU1[1] & (1 << i)) != 0)
                    {
                        TriggerStatus = 3;  // Reserved
                    }
                    else
                    {
                        TriggerStatus = 1;  // Armed
                    }
                }
                else if ((TriggerStatusRegisterDataEU1[1] & (1 << i)) != 0)
                {
                    TriggerStatus = 2;  // Running;
                }
                else
                {
                    TriggerStatus = 0;  //Idle;
                }
                EU1SetTriggerCB.Add(new CheckBox());
                EU1SetTriggerCB.Last().AutoSize = true;
                EU1SetTriggerCB.Last().Location = new Point(25, 37 + rowYOffset);
                EU1SetTriggerCB.Last().Name = "SetTriggerCB";
                EU1SetTriggerCB.Last().Size = new Size(50, 17);
                EU1SetTriggerCB.Last().TabIndex = 5;
                EU1SetTriggerCB.Last().Text = i.ToString();
                EU1SetTriggerCB.Last().UseVisualStyleBackColor = true;
                EU1TriggerCTRLGB.Controls.Add(EU1SetTriggerCB.Last());

                EU1TriggerStatusCB.Add(new ComboBox());
                EU1TriggerStatusCB.Last().FormattingEnabled = true;
                EU1TriggerStatusCB.Last().Location = new Point(80, 35 + rowYOffset);
                EU1TriggerStatusCB.Last().Name = "TriggerStatusCB";
                EU1TriggerStatusCB.Last().Size = new Size(75, 21);
                EU1TriggerStatusCB.Last().TabIndex = 1;
                EU1TriggerStatusCB.Last().Items.Add("Idle");
                EU1TriggerStatusCB.Last().Items.Add("Armed");
                EU1TriggerStatusCB.Last().Items.Add("Running");
                EU1TriggerStatusCB.Last().Items.Add("Reserved");
                // The decoded number is used directly as the item index, so the item order Idle,
                // Armed, Running, Reserved must stay in step with the values 0 to 3 chosen above.
                EU1TriggerStatusCB.Last().SelectedIndex = TriggerStatus;
                // Disabled because the status is only displayed. Changes come from
                // RefreshFromDevice setting the index.
                EU1TriggerStatusCB.Last().Enabled = false;
                EU1TriggerCTRLGB.Controls.Add(EU1TriggerStatusCB.Last());

                EU1SegmID.Add(new TextBox());
                EU1SegmID.Last().Location = new Point(185, 35 + rowYOffset);
                // The text "00" is shown until the first refresh writes the device value in hex.
                EU1SegmID.Last().Tag = 0;
                EU1SegmID.Last().Size = new Size(20, 21);
                EU1SegmID.Last().TabIndex = 0;
                EU1SegmID.Last().Text = "00";
                EU1SegmID.Last().Enabled = true;
                EU1SegmID.Last().BackColor = Color.White;
                EU1TriggerCTRLGB.Controls.Add(EU1SegmID.Last());
            }
            EU1ConfIDIncrEnLabel.AutoSize = true;
            EU1ConfIDIncrEnLabel.Location = new Point(260, 20);
            EU1ConfIDIncrEnLabel.Name = "EU1ConfIDIncrEnLabel";
            EU1ConfIDIncrEnLabel.Size = new Size(28, 13);
            EU1ConfIDIncrEnLabel.TabIndex = 8;
            EU1ConfIDIncrEnLabel.Text = "Config IDs:  Incr. En.:";
            EU1TriggerCTRLGB.Controls.Add(EU1ConfIDIncrEnLabel);

            EU1ConfIDStartLabel.AutoSize = true;
            EU1ConfIDStartLabel.Location = new Point(375, 20);
            EU1ConfIDStartLabel.Name = "EU1ConfIDStartLabel";
            EU1ConfIDStartLabel.Size = new Size(28, 13);
            EU1ConfIDStartLabel.TabIndex = 8;
            EU1ConfIDStartLabel.Text = "Start:";
            EU1TriggerCTRLGB.Controls.Add(EU1ConfIDStartLabel);

            EU1ConfIDCurLabel.AutoSize = true;
            EU1ConfIDCurLabel.Location = new Point(410, 20);
            EU1ConfIDCurLabel.Name = "EU1ConfIDCurLabel";
            EU1ConfIDCurLabel.Size = new Size(28, 13);
            EU1ConfIDCurLabel.TabIndex = 8;
            EU1ConfIDCurLabel.Text = "Current:";
            EU1TriggerCTRLGB.Controls.Add(EU1ConfIDCurLabel);

            EU1ConfIDEndLabel.AutoSize = true;
            EU1ConfIDEndLabel.Location = new Point(457, 20);
            EU1ConfIDEndLabel.Name = "EU1ConfIDEndLabel";
            EU1ConfIDEndLabel.Size = new Size(28, 13);
            EU1ConfIDEndLabel.TabIndex = 8;
            EU1ConfIDEndLabel.Text = "End:";
            EU1TriggerCTRLGB.Controls.Add(EU1ConfIDEndLabel);

            EU1ConfIDSet2EndLabel.AutoSize = true;
            EU1ConfIDSet2EndLabel.Location = new Point(490, 20);
            EU1ConfIDSet2EndLabel.Name = "EU1ConfIDSet2EndLabel";
            EU1ConfIDSet2EndLabel.Size = new Size(28, 13);
            EU1ConfIDSet2EndLabel.TabIndex = 8;
            EU1ConfIDSet2EndLabel.Text = "Set2End:";
            EU1TriggerCTRLGB.Controls.Add(EU1ConfIDSet2EndLabel);

            // The 16 config-ID slots are a fixed count here and in RefreshFromDevice, unlike the
            // trigger rows above.
            for (int i = 0; i < 16; i++)
            {
                int rowYOffset = i * 21;
                EU1ConfIDIncrEnCB.Add(new CheckBox());
                EU1ConfIDIncrEnCB.Last().AutoSize = true;
                EU1ConfIDIncrEnCB.Last().Location = new Point(330, 37 + rowYOffset);
                EU1ConfIDIncrEnCB.Last().Name = "EU1ConfIDIncrEnCB";
                EU1ConfIDIncrEnCB.Last().Size = new Size(50, 17);
                EU1ConfIDIncrEnCB.Last().TabIndex = 5;
                EU1ConfIDIncrEnCB.Last().Text = i.ToString();
                EU1ConfIDIncrEnCB.Last().UseVisualStyleBackColor = true;
                // Any change to one of these boxes rewrites the whole 16-bit increment-enable mask
                // for EU1.
                EU1ConfIDIncrEnCB.Last().CheckedChanged += EU1ConfIDIncrEnCB_CheckedChanged;
                EU1TriggerCTRLGB.Controls.Add(EU1ConfIDIncrEnCB.Last());

                EU1ConfigIDStart.Add(new TextBox());
                EU1ConfigIDStart.Last().Location = new Point(380, 35 + rowYOffset);
                EU1ConfigIDStart.Last().Tag = 0;
                EU1ConfigIDStart.Last().Size = new Size(20, 21);
                EU1ConfigIDStart.Last().TabIndex = 0;
                EU1ConfigIDStart.Last().Text = "00";
                EU1ConfigIDStart.Last().Enabled = true;
                EU1ConfigIDStart.Last().BackColor = Color.White;
                EU1TriggerCTRLGB.Controls.Add(EU1ConfigIDStart.Last());

                EU1ConfigIDCur.Add(new TextBox());
                EU1ConfigIDCur.Last().Location = new Point(420, 35 + rowYOffset);
                EU1ConfigIDCur.Last().Tag = 0;
                EU1ConfigIDCur.Last().Size = new Size(20, 21);
                EU1ConfigIDCur.Last().TabIndex = 0;
                EU1ConfigIDCur.Last().Text = "00";
                EU1ConfigIDCur.Last().Enabled = true;
                EU1ConfigIDCur.Last().BackColor = Color.White;
                EU1TriggerCTRLGB.Controls.Add(EU1ConfigIDCur.Last());

                EU1ConfigIDEnd.Add(new TextBox());
                EU1ConfigIDEnd.Last().Location = new Point(460, 35 + rowYOffset);
                EU1ConfigIDEnd.Last().Tag = 0;
                EU1ConfigIDEnd.Last().Size = new Size(20, 21);
                EU1ConfigIDEnd.Last().TabIndex = 0;
                EU1ConfigIDEnd.Last().Text = "00";
                EU1ConfigIDEnd.Last().Enabled = true;
                EU1ConfigIDEnd.Last().BackColor = Color.White;
                EU1TriggerCTRLGB.Controls.Add(EU1ConfigIDEnd.Last());

                EU1ConfigIDsSetButton.Add(new Button());
                EU1ConfigIDsSetButton.Last().Location = new Point(540, 35 + rowYOffset);
                EU1ConfigIDsSetButton.Last().Name = "EU1ConfigIDsSetButton";
                EU1ConfigIDsSetButton.Last().Size = new Size(35, 23);
                EU1ConfigIDsSetButton.Last().TabIndex = 10;
                EU1ConfigIDsSetButton.Last().Text = "Set";
                EU1ConfigIDsSetButton.Last().UseVisualStyleBackColor = true;
                // Start and End both map to the boundary register 0x1c0 + i. Start uses 16, 8 and
                // End uses 0, 8, matching the fields RefreshFromDevice takes from bits 23..16 and
                // 7..0. Current maps to 0x1a0 + i. All three share the row's Set button.
                registerList.AddTextBox(EU1ConfigIDStart.Last(), GetBase() + 0x1c0 + (uint)i, 16, 8, null, EU1ConfigIDsSetButton.Last());
                registerList.AddTextBox(EU1ConfigIDCur.Last(), GetBase() + 0x1a0 + (uint)i, null, EU1ConfigIDsSetButton.Last());
                registerList.AddTextBox(EU1ConfigIDEnd.Last(), GetBase() + 0x1c0 + (uint)i, 0, 8, null, EU1ConfigIDsSetButton.Last());
                EU1TriggerCTRLGB.Controls.Add(EU1ConfigIDsSetButton.Last());

                EU1ConfIDSet2EndCB.Add(new CheckBox());
                EU1ConfIDSet2EndCB.Last().AutoSize = true;
                EU1ConfIDSet2EndCB.Last().Location = new Point(500, 37 + rowYOffset);
                EU1ConfIDSet2EndCB.Last().Name = "EU1ConfIDSet2EndCB";
                EU1ConfIDSet2EndCB.Last().Size = new Size(50, 17);
                EU1ConfIDSet2EndCB.Last().TabIndex = 5;
                EU1ConfIDSet2EndCB.Last().Text = i.ToString();
                EU1ConfIDSet2EndCB.Last().Tag = i;
                EU1ConfIDSet2EndCB.Last().UseVisualStyleBackColor = true;
                EU1TriggerCTRLGB.Controls.Add(EU1ConfIDSet2EndCB.Last());
                // Binds the row's Set2End box to bit 31 of the same boundary register, the bit
                // RefreshFromDevice tests with 0x80000000.
                registerList.AddCheckBox(EU1ConfIDSet2EndCB.Last(), GetBase() + 0x1c0 + (uint)i, 31);
            }
            // With more than 16 triggers, the segment column is longer than the 16 slot rows, so
            // the last segment box sets the bottom. Otherwise the 16th Set2End box does. Either
            // way the box ends 10 pixels below that control.
            if (NumberOfSupportetTrigger > 16)
            {
                EU1TriggerCTRLGB.Height = EU1SegmID.Last().Top + EU1SegmID.Last().Height + 10;
            }
            else
            {
                EU1TriggerCTRLGB.Height = EU1ConfIDSet2EndCB.Last().Top + EU1ConfIDSet2EndCB.Last().Height + 10;
            }
            EU2TriggerCTRLGB.SuspendLayout();
            EU2TriggerCTRLGB.Location = new Point(620, 40);
            EU2TriggerCTRLGB.Name = "EU2TriggerCTRLGB";
            // Copied after EU1's height has been fixed, so both group boxes have the same size.
            // Moving this line above the height calculation would give EU2 the provisional 740
            // height.
            EU2TriggerCTRLGB.Size = EU1TriggerCTRLGB.Size;
            EU2TriggerCTRLGB.TabIndex = 1;
            EU2TriggerCTRLGB.TabStop = false;
            EU2TriggerCTRLGB.Text = "Trigger Control for EU 2";
            Controls.Add(EU2TriggerCTRLGB);

            EU2SetTriggerLabel.AutoSize = true;
            EU2SetTriggerLabel.Location = new Point(10, 20);
            EU2SetTriggerLabel.Name = "SetTriggerLabel";
            EU2SetTriggerLabel.Size = new Size(28, 13);
            EU2SetTriggerLabel.TabIndex = 8;
            EU2SetTriggerLabel.Text = "Set Trigger:";
            EU2TriggerCTRLGB.Controls.Add(EU2SetTriggerLabel);

            EU2TriggerStatrusLabel.AutoSize = true;
            EU2TriggerStatrusLabel.Location = new Point(80, 20);
            EU2TriggerStatrusLabel.Name = "TriggerStatrusLabel";
            EU2TriggerStatrusLabel.Size = new Size(28, 13);
            EU2TriggerStatrusLabel.TabIndex = 8;
            EU2TriggerStatrusLabel.Text = "Status:";
            EU2TriggerCTRLGB.Controls.Add(EU2TriggerStatrusLabel);

            EU2SegmIDLabel.AutoSize = true;
            EU2SegmIDLabel.Location = new Point(165, 20);
            EU2SegmIDLabel.Name = "EU2SegmIDLabel";
            EU2SegmIDLabel.Size = new Size(28, 13);
            EU2SegmIDLabel.TabIndex = 8;
            EU2SegmIDLabel.Text = "Segment ID:";
            EU2TriggerCTRLGB.Controls.Add(EU2SegmIDLabel);

            // Same layout and status decode as the EU1 loop, but driven by the status words read
            // for EU2.
            for (int i = 0; i < NumberOfSupportetTrigger; i++)
            {
                int rowYOffset = i * 21;
                int TriggerStatus = 0;
                if ((TriggerStatusRegisterDataEU2[0] & (1 << i)) != 0)
                {
                    if ((TriggerStatusRegisterDataEU2[1] & (1 << i)) != 0)
                    {
                        TriggerStatus = 3;  // Reserved
                    }
                    else
                    {
                        TriggerStatus = 1;  // Armed
                    }
                }
                else if ((TriggerStatusRegisterDataEU2[1] & (1 << i)) != 0)
                {
                    TriggerStatus = 2;  // Running;
                }
                else
                {
                    TriggerStatus = 0;  //Idle;
                }
                EU2SetTriggerCB.Add(new CheckBox());
                EU2SetTriggerCB.Last().AutoSize = true;
                EU2SetTriggerCB.Last().Location = new Point(25, 37 + rowYOffset);
                EU2SetTriggerCB.Last().Name = "SetTriggerCB";
                EU2SetTriggerCB.Last().Size = new Size(50, 17);
                EU2SetTriggerCB.Last().TabIndex = 5;
                EU2SetTriggerCB.Last().Text = i.ToString();
                EU2SetTriggerCB.Last().UseVisualStyleBackColor = true;
                EU2TriggerCTRLGB.Controls.Add(EU2SetTriggerCB.Last());

                EU2TriggerStatusCB.Add(new ComboBox());
                EU2TriggerStatusCB.Last().FormattingEnabled = true;
                EU2TriggerStatusCB.Last().Location = new Point(80, 35 + rowYOffset);
                EU2TriggerStatusCB.Last().Name = "TriggerStatusCB";
                EU2TriggerStatusCB.Last().Size = new Size(75, 21);
                EU2TriggerStatusCB.Last().TabIndex = 1;
                EU2TriggerStatusCB.Last().Items.Add("Idle");
                EU2TriggerStatusCB.Last().Items.Add("Armed");
                EU2TriggerStatusCB.Last().Items.Add("Running");
                EU2TriggerStatusCB.Last().Items.Add("Reserved");
                EU2TriggerStatusCB.Last().SelectedIndex = TriggerStatus;
                EU2TriggerStatusCB.Last().Enabled = false;
                EU2TriggerCTRLGB.Controls.Add(EU2TriggerStatusCB.Last());

                EU2SegmID.Add(new TextBox());
                EU2SegmID.Last().Location = new Point(185, 35 + rowYOffset);
                EU2SegmID.Last().Tag = 0;
                EU2SegmID.Last().Size = new Size(20, 21);
                EU2SegmID.Last().TabIndex = 0;
                EU2SegmID.Last().Text = "00";
                EU2SegmID.Last().Enabled = true;
                EU2SegmID.Last().BackColor = Color.White;
                EU2TriggerCTRLGB.Controls.Add(EU2SegmID.Last());
            }
            EU2ConfIDIncrEnLabel.AutoSize = true;
            EU2ConfIDIncrEnLabel.Location = new Point(260, 20);
            EU2ConfIDIncrEnLabel.Name = "EU2ConfIDIncrEnLabel";
            EU2ConfIDIncrEnLabel.Size = new Size(28, 13);
            EU2ConfIDIncrEnLabel.TabIndex = 8;
            EU2ConfIDIncrEnLabel.Text = "Config IDs:  Incr. En.:";
            EU2TriggerCTRLGB.Controls.Add(EU2ConfIDIncrEnLabel);

            EU2ConfIDStartLabel.AutoSize = true;
            EU2ConfIDStartLabel.Location = new Point(375, 20);
            EU2ConfIDStartLabel.Name = "EU2ConfIDStartLabel";
            EU2ConfIDStartLabel.Size = new Size(28, 13);
            EU2ConfIDStartLabel.TabIndex = 8;
            EU2ConfIDStartLabel.Text = "Start:";
            EU2TriggerCTRLGB.Controls.Add(EU2ConfIDStartLabel);

            EU2ConfIDCurLabel.AutoSize = true;
            EU2ConfIDCurLabel.Location = new Point(410, 20);
            EU2ConfIDCurLabel.Name = "EU2ConfIDCurLabel";
            EU2ConfIDCurLabel.Size = new Size(28, 13);
            EU2ConfIDCurLabel.TabIndex = 8;
            EU2ConfIDCurLabel.Text = "Current:";
            EU2TriggerCTRLGB.Controls.Add(EU2ConfIDCurLabel);

            EU2ConfIDEndLabel.AutoSize = true;
            EU2ConfIDEndLabel.Location = new Point(457, 20);
            EU2ConfIDEndLabel.Name = "EU2ConfIDEndLabel";
            EU2ConfIDEndLabel.Size = new Size(28, 13);
            EU2ConfIDEndLabel.TabIndex = 8;
            EU2ConfIDEndLabel.Text = "End:";
            EU2TriggerCTRLGB.Controls.Add(EU2ConfIDEndLabel);

            EU2ConfIDSet2EndLabel.AutoSize = true;
            EU2ConfIDSet2EndLabel.Location = new Point(490, 20);
            EU2ConfIDSet2EndLabel.Name = "EU2ConfIDSet2EndLabel";
            EU2ConfIDSet2EndLabel.Size = new Size(28, 13);
            EU2ConfIDSet2EndLabel.TabIndex = 8;
            EU2ConfIDSet2EndLabel.Text = "Set2End:";
            EU2TriggerCTRLGB.Controls.Add(EU2ConfIDSet2EndLabel);

            for (int i = 0; i < 16; i++)
            {
                int rowYOffset = i * 21;
                EU2ConfIDIncrEnCB.Add(new CheckBox());
                EU2ConfIDIncrEnCB.Last().AutoSize = true;
                EU2ConfIDIncrEnCB.Last().Location = new Point(330, 37 + rowYOffset);
                EU2ConfIDIncrEnCB.Last().Name = "EU2ConfIDIncrEnCB";
                EU2ConfIDIncrEnCB.Last().Size = new Size(50, 17);
                EU2ConfIDIncrEnCB.Last().TabIndex = 5;
                EU2ConfIDIncrEnCB.Last().Text = i.ToString();
                EU2ConfIDIncrEnCB.Last().UseVisualStyleBackColor = true;
                // Rewrites the whole EU2 increment-enable mask, through the 0x200 block, whenever
                // one of these boxes changes.
                EU2ConfIDIncrEnCB.Last().CheckedChanged += EU2ConfIDIncrEnCB_CheckedChanged;
                EU2TriggerCTRLGB.Controls.Add(EU2ConfIDIncrEnCB.Last());

                EU2ConfigIDStart.Add(new TextBox());
                EU2ConfigIDStart.Last().Location = new Point(380, 35 + rowYOffset);
                EU2ConfigIDStart.Last().Tag = 0;
                EU2ConfigIDStart.Last().Size = new Size(20, 21);
                EU2ConfigIDStart.Last().TabIndex = 0;
                EU2ConfigIDStart.Last().Text = "00";
                EU2ConfigIDStart.Last().Enabled = true;
                EU2ConfigIDStart.Last().BackColor = Color.White;
                EU2TriggerCTRLGB.Controls.Add(EU2ConfigIDStart.Last());

                EU2ConfigIDCur.Add(new TextBox());
                EU2ConfigIDCur.Last().Location = new Point(420, 35 + rowYOffset);
                EU2ConfigIDCur.Last().Tag = 0;
                EU2ConfigIDCur.Last().Size = new Size(20, 21);
                EU2ConfigIDCur.Last().TabIndex = 0;
                EU2ConfigIDCur.Last().Text = "00";
                EU2ConfigIDCur.Last().Enabled = true;
                EU2ConfigIDCur.Last().BackColor = Color.White;
                EU2TriggerCTRLGB.Controls.Add(EU2ConfigIDCur.Last());

                EU2ConfigIDEnd.Add(new TextBox());
                EU2ConfigIDEnd.Last().Location = new Point(460, 35 + rowYOffset);
                EU2ConfigIDEnd.Last().Tag = 0;
                EU2ConfigIDEnd.Last().Size = new Size(20, 21);
                EU2ConfigIDEnd.Last().TabIndex = 0;
                EU2ConfigIDEnd.Last().Text = "00";
                EU2ConfigIDEnd.Last().Enabled = true;
                EU2ConfigIDEnd.Last().BackColor = Color.White;
                EU2TriggerCTRLGB.Controls.Add(EU2ConfigIDEnd.Last());

                // The Set2End box keeps its slot number in Tag. In RefreshFromDevice, its checked
                // state comes from bit 31 of EU2's boundary register.
                EU2ConfIDSet2EndCB.Add(new CheckBox());
                EU2ConfIDSet2EndCB.Last().AutoSize = true;
                EU2ConfIDSet2EndCB.Last().Location = new Point(500, 37 + rowYOffset);
                EU2ConfIDSet2EndCB.Last().Name = "EU2ConfIDSet2EndCB";
                EU2ConfIDSet2EndCB.Last().Size = new Size(50, 17);
                EU2ConfIDSet2EndCB.Last().TabIndex = 5;
                EU2ConfIDSet2EndCB.Last().Text = i.ToString();
                EU2ConfIDSet2EndCB.Last().Tag = i;
                EU2ConfIDSet2EndCB.Last().UseVisualStyleBackColor = true;
                EU2TriggerCTRLGB.Controls.Add(EU2ConfIDSet2EndCB.Last());
            }
            // The control is resized to reach the right and bottom edges of the EU2 box. This
            // replaces the 282 x 277 size from InitializeComponent.
            Size = new Size(EU2TriggerCTRLGB.Left + EU2TriggerCTRLGB.Width, EU2TriggerCTRLGB.Top + EU2TriggerCTRLGB.Height);
        }
        /// <summary>
        /// Chooses the base of the block holding the supported-trigger count. It returns 0x5000
        /// when the connected device's product ID equals 0xc248 and 0x9000 for any other ID.
        /// </summary>
        private uint GetStgBaseAddress()
        {
            if ((int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xc248)
            {
                return 0x5000;
            }
            else
            {
                return 0x9000;
            }
        }

        /// <summary>
        /// Runs on the first showing, which is the only point where the rows and lists are created.
        /// </summary>
        private void FirstShown()
        {
            InitializeSTGTriggerTab();
        }

        /// <summary>
        /// Re-reads every register into the rows whenever this control is selected.
        /// </summary>
        private void SelectedEvent()
        {
            ReadDevice();
        }

        private void ReadDevice()
        {
            RefreshFromDevice();
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }

        /// <summary>
        /// Refreshes every row from the device. First registerList reads its bound controls. Then
        /// the status and segment ID registers are read for all triggers, and the increment-enable,
        /// current-ID and boundary registers for all 16 slots of both units, and each value is
        /// written into the matching list entry by index.
        /// </summary>
        private void RefreshFromDevice()
        {
            // registerList does its own read before the explicit reads below. Those reads then set
            // the same EU1 Start, Current, End and Set2End controls again.
            registerList.ReadFromDevice();
            
            // Status words are read fresh on each refresh, so the combo boxes follow the device
            // rather than the values seen at build time.
            int[] TriggerStatusRegisterDataEU1 = ReadTriggerStatusRegister(1);
            int[] TriggerStatusRegisterDataEU2 = ReadTriggerStatusRegister(2);
            // One value per supported trigger, shown with at least two hex digits.
            int[] TriggerSegmentIDRegisterDataEU1 = ReadTriggerSegmentIDRegister(1, NumberOfSupportetTrigger);
            int[] TriggerSegmentIDRegisterDataEU2 = ReadTriggerSegmentIDRegister(2, NumberOfSupportetTrigger);

            // Indexes the per-trigger lists with the current count, so the lists must already hold
            // that many entries from InitializeSTGTriggerTab.
            for (int i = 0; i < NumberOfSupportetTrigger; i++)
            {
                // A single variable carries the decoded status, first for EU1 and then again for
                // EU2 in the same iteration.
                int TriggerStatus = 0;
                if ((TriggerStatusRegisterDataEU1[0] & (1 << i)) != 0)
                {
                    if ((TriggerStatusRegisterDataEU1[1] & (1 << i)) != 0)
                    {
                        TriggerStatus = 3;  // Reserved
                    }
                    else
                    {
                        TriggerStatus = 1;  // Armed
                    }
                } else if ((TriggerStatusRegisterDataEU1[1] & (1 << i)) != 0)
                {
                    TriggerStatus = 2;  // Running;
                } else
                {
                    TriggerStatus = 0;  //Idle;
                }
                EU1TriggerStatusCB[i].SelectedIndex = TriggerStatus;
                // "X2" pads to at least two uppercase hex digits. A value of 5 shows as "05", and
                // values above 0xFF show more digits.
                EU1SegmID[i].Text = TriggerSegmentIDRegisterDataEU1[i].ToString("X2");
                
                if ((TriggerStatusRegisterDataEU2[0] & (1 << i)) != 0)
                {
                    if ((TriggerStatusRegisterDataEU2[1] & (1 << i)) != 0)
                    {
                        TriggerStatus = 3;  // Reserved
                    }
                    else
                    {
                        TriggerStatus = 1;  // Armed
                    }
                }
                else if ((TriggerStatusRegisterDataEU2[1] & (1 << i)) != 0)
                {
                    TriggerStatus = 2;  // Running;
                }
                else
                {
                    TriggerStatus = 0;  //Idle;
                }
                EU2TriggerStatusCB[i].SelectedIndex = TriggerStatus;
                EU2SegmID[i].Text = TriggerSegmentIDRegisterDataEU2[i].ToString("X2");
            }
            // One 16-bit mask per unit, plus 16 current-ID values and 16 boundary words per unit,
            // are all read before the slot loop starts.
            int ElectrodeConfigIDsIncEnRegisterDataEU1 = ReadElectrConfigIDIncEnRegister(1);
            int ElectrodeConfigIDsIncEnRegisterDataEU2 = ReadElectrConfigIDIncEnRegister(2);
            int[] ElectrConfigIDCurDataEU1 = ReadElectrodeConfigIDRegister(1);
            int[] ElectrConfigIDCurDataEU2 = ReadElectrodeConfigIDRegister(2);
            int[] ElectrConfigIDBoundaryDataEU1 = ReadElectrodeConfigIDBoundaryRegister(1);
            int[] ElectrConfigIDBoundaryDataEU2 = ReadElectrodeConfigIDBoundaryRegister(2);

            // Fills slot i of both units in the same iteration.
            for (int i = 0; i < 16; i++)
            {
                int tempData = 0;
                // Bit i of the mask sets slot i's increment-enable box. Setting Checked raises
                // CheckedChanged when the value differs, which runs the mask write handler.
                tempData = ElectrodeConfigIDsIncEnRegisterDataEU1 & (1 << i);
                if (tempData != 0)
                {
                    EU1ConfIDIncrEnCB[i].Checked = true;
                } else
                {
                    EU1ConfIDIncrEnCB[i].Checked = false;
                }
                EU1ConfigIDCur[i].Text = ElectrConfigIDCurDataEU1[i].ToString("X2");
                // Splits the boundary word into its fields. For 0x80120034, End shows "34", Start
                // shows "12" after the shift by 16, and bit 31 checks Set2End.
                tempData = ElectrConfigIDBoundaryDataEU1[i] & 0x000000ff;
                EU1ConfigIDEnd[i].Text = tempData.ToString("X2");
                tempData = ElectrConfigIDBoundaryDataEU1[i] & 0x00ff0000;
                tempData >>= 16;
                EU1ConfigIDStart[i].Text = tempData.ToString("X2");
                // Set2End reflects only bit 31. The remaining upper bits, 30..24, are not
                // displayed.
                if ((ElectrConfigIDBoundaryDataEU1[i] & 0x80000000) == 0x80000000)
                {
                    EU1ConfIDSet2EndCB[i].Checked = true;
                } else
                {
                    EU1ConfIDSet2EndCB[i].Checked = false;
                }

                tempData = ElectrodeConfigIDsIncEnRegisterDataEU2 & (1 << i);
                if (tempData != 0)
                {
                    EU2ConfIDIncrEnCB[i].Checked = true;
                }
                else
                {
                    EU2ConfIDIncrEnCB[i].Checked = false;
                }
                EU2ConfigIDCur[i].Text = ElectrConfigIDCurDataEU2[i].ToString("X2");
                tempData = ElectrConfigIDBoundaryDataEU2[i] & 0x000000ff;
                EU2ConfigIDEnd[i].Text = tempData.ToString("X2");
                tempData = ElectrConfigIDBoundaryDataEU2[i] & 0x00ff0000;
                tempData >>= 16;
                EU2ConfigIDStart[i].Text = tempData.ToString("X2");
                if ((ElectrConfigIDBoundaryDataEU2[i] & 0x80000000) == 0x80000000)
                {
                    EU2ConfIDSet2EndCB[i].Checked = true;
                }
                else
                {
                    EU2ConfIDSet2EndCB[i].Checked = false;
                }
            }
        }

        /// <summary>
        /// Writes the chosen enable bit to the control register, then re-reads everything so the
        /// status rows show the effect.
        /// </summary>
        private void TriggerControl_IndexChanged(object sender, EventArgs e)
        {
            WriteTriggerCTRLRegister(((ComboBox)sender).SelectedIndex);
            // Calls the Refresh button handler directly, which takes the same path as a click.
            btRefresh_Click(sender, e);
        }

        /// <summary>
        /// Rebuilds the EU1 mask from all 16 boxes rather than from the sender alone. For example,
        /// boxes 0 and 2 checked give 0x5.
        /// </summary>
        private void EU1ConfIDIncrEnCB_CheckedChanged(object sender, EventArgs e)
        {
            int tempData = 0;
            for (int i = 0; i < 16; i++)
            {
                // Bit i corresponds to the box of slot i, the same bit RefreshFromDevice reads
                // back.
                if (EU1ConfIDIncrEnCB[i].Checked) tempData |= (1 << i);
            }
            // The selector 1 routes the write to the EU1 block at 0x100.
            WriteElectrConfigIDIncEnRegister(1, tempData);
        }

        /// <summary>
        /// Same as the EU1 handler, but the mask goes to the EU2 block at 0x200.
        /// </summary>
        private void EU2ConfIDIncrEnCB_CheckedChanged(object sender, EventArgs e)
        {
            int tempData = 0;
            for (int i = 0; i < 16; i++)
            {
                if (EU2ConfIDIncrEnCB[i].Checked) tempData |= (1 << i);
            }
            WriteElectrConfigIDIncEnRegister(2, tempData);
        }

        /// <summary>
        /// Reads the number of supported triggers from the STG base plus 0x120. It returns 0 if the
        /// callback does not assign a value.
        /// </summary>
        private int ReadSupportedTrigger()
        {
            int SupportedTrigger = 0;
            DeviceControl.DeviceConnector.Send<CMcsUsbNet>((uSBDevice) =>
            {
                // The raw register value is cast to int and used without limits as the trigger row
                // count.
                SupportedTrigger = (int)uSBDevice.ReadRegister(GetStgBaseAddress() + 0x120);
            });
            return SupportedTrigger;
        }

        /// <summary>
        /// Returns 0 or 1 from bit 0 of the control register at 0x100, which is the form the enable
        /// combo's SelectedIndex expects.
        /// </summary>
        public int ReadTriggerCTRLRegister()
        {
            int TriggerCTRLRegisterData = 0;
            DeviceControl.DeviceConnector.Send<CMcsUsbNet>((uSBDevice) =>
            {
                // Masks with 0x01, so the upper bits are ignored and cannot push the combo index
                // out of range.
                TriggerCTRLRegisterData = (int)uSBDevice.ReadRegister(eu1TriggerConfigRegOffset) & 0x01;
            });
            return TriggerCTRLRegisterData;
        }

        // TriggerStatus_0/1: Bits 31 .. 0: [TriggerStatus (31 <= i <= 0)] EU1
        // for EUSelect = 1 --> EU1
        // for EUSelect = 2 --> EU2
        public int[] ReadTriggerStatusRegister(int EUSelect)
        {
            // Holds the two status words whose matching bit i together give trigger i's status.
            int[] TriggerStatusRegisterData = new int[2];
            uint RegAddress = 0;
            // Any value below 2, including 0 or a negative number, selects EU1. Any value of 2 or
            // above selects EU2.
            if (EUSelect < 2)
            {
                RegAddress = eu1TriggerConfigRegOffset;
            }
            else
            {
                RegAddress = eu2TriggerConfigRegOffset;
            }
            DeviceControl.DeviceConnector.Send<CMcsUsbNet>((uSBDevice) =>
            {
                // The two status words sit at offsets 0x20 and 0x24 of the selected block, for
                // example 0x220 and 0x224 for EU2.
                TriggerStatusRegisterData[0] = (int)uSBDevice.ReadRegister(RegAddress + 0x20);
                TriggerStatusRegisterData[1] = (int)uSBDevice.ReadRegister(RegAddress + 0x24);
            });
            return TriggerStatusRegisterData;
        }

        // TriggerSegmentID_31 .. 0: Bits 7 .. 0: SegmentID_31 .. SegmentID_0
        // for EUSelect = 1 --> EU1
        // for EUSelect = 2 --> EU2
        public int[] ReadTriggerSegmentIDRegister(int EUSelect, int NumberOfSupportetTrigger)
        {
            // The array length comes from the parameter, which here shadows the field of the same
            // name.
            int[] TriggerSegmentIDRegisterData = new int[NumberOfSupportetTrigger];
            uint RegAddress = 0;
            if (EUSelect < 2)
            {
                RegAddress = eu1TriggerConfigRegOffset;
            }
            else
            {
                RegAddress = eu2TriggerConfigRegOffset;
            }
            DeviceControl.DeviceConnector.Send<CMcsUsbNet>((uSBDevice) =>
            {
                for (int i = 0; i < NumberOfSupportetTrigger; i++)
                {
                    // One register per trigger starting at offset 0x30. For EU2, trigger 5 is read
                    // from 0x200 + 0x30 + 5 = 0x235.
                    TriggerSegmentIDRegisterData[i] = (int)uSBDevice.ReadRegister(RegAddress + 0x30 + (ushort)i);
                }
            });
            return TriggerSegmentIDRegisterData;
        }

        // ElectrodeConfigIDIncEn: Bits 31..0: Enables the automatic incrementation of the ElcetrodeConfigIDCurrent (31 <= 1 <= 0)
        // for EUSelect = 1 --> EU1
        // for EUSelect = 2 --> EU2
        public int ReadElectrConfigIDIncEnRegister(int EUSelect)
        {
            // Initialised to 0, which is returned if the callback does not assign the register
            // value.
            int ElectrodeConfigIDIncEnRegisterData = 0;
            uint RegAddress = 0;
            if (EUSelect < 2)
            {
                RegAddress = eu1TriggerConfigRegOffset;
            }
            else
            {
                RegAddress = eu2TriggerConfigRegOffset;
            }
            DeviceControl.DeviceConnector.Send<CMcsUsbNet>((uSBDevice) =>
            {
                // The increment-enable mask sits at offset 0x80, so it is read from 0x180 for EU1
                // and from 0x280 for EU2.
                ElectrodeConfigIDIncEnRegisterData = (int)uSBDevice.ReadRegister(RegAddress + 0x80);
            });
            return ElectrodeConfigIDIncEnRegisterData;
        }

        // ElectrodeConfigIDIncEn: Bits 31..0: Enables the automatic incrementation of the ElctrodeConfigIDCurrent (31 <= 1 <= 0)
        // for EUSelect = 1 --> EU1
        // for EUSelect = 2 --> EU2
        public void WriteElectrConfigIDIncEnRegister(int EUSelect, int ElectrodeConfigIDIncEnRegisterData)
        {
            // Selects the same block as the read helper, so a mask written with a given EUSelect
            // is read back by ReadElectrConfigIDIncEnRegister with the same EUSelect.
            uint RegAddress = 0;
            if (EUSelect < 2)
            {
                RegAddress = eu1TriggerConfigRegOffset;
            }
            else
            {
                RegAddress = eu2TriggerConfigRegOffset;
            }
            DeviceControl.DeviceConnector.Send<CMcsUsbNet>((uSBDevice) =>
            {
                // Writes the mask to offset 0x80 and its bitwise complement to the next address,
                // 0x81. For a mask of 0x5, 0x80 gets 0x00000005 and 0x81 gets 0xFFFFFFFA.
                uSBDevice.WriteRegister(RegAddress + 0x80, (uint)ElectrodeConfigIDIncEnRegisterData);
                uSBDevice.WriteRegister(RegAddress + 0x81, (uint)~ElectrodeConfigIDIncEnRegisterData);
            });
        }

        // CurentConfigID_15 .. 0: Bits 7 .. 0: CurentConfigID_15 .. CurentConfigID_0
        // for EUSelect = 1 --> EU1
        // for EUSelect = 2 --> EU2
        public int[] ReadElectrodeConfigIDRegister(int EUSelect)
        {
            // Always reads 16 current-ID registers, one per slot.
            int[] ElectrodeConfigIDRegisterData = new int[16];
            uint RegAddress = 0;
            if (EUSelect < 2)
            {
                RegAddress = eu1TriggerConfigRegOffset;
            }
            else
            {
                RegAddress = eu2TriggerConfigRegOffset;
            }
            DeviceControl.DeviceConnector.Send<CMcsUsbNet>((uSBDevice) =>
            {
                for (int i = 0; i < 16; i++)
                {
                    // The current IDs start at offset 0xa0, so slot i of EU1 is read from 0x1a0 +
                    // i, the same address registerList binds to that row's Current box.
                    ElectrodeConfigIDRegisterData[i] = (int)uSBDevice.ReadRegister(RegAddress + 0xa0 + (ushort)i);
                }
            });
            return ElectrodeConfigIDRegisterData;
        }

        // ConfigIDBoundary_15 .. 0: Bits 7 .. 0: End, Bits 23 .. 16: Start, Bit 31: Set2End
        // for EUSelect = 1 --> EU1
        // for EUSelect = 2 --> EU2
        public int[] ReadElectrodeConfigIDBoundaryRegister(int EUSelect)
        {
            // Always reads 16 boundary words. Each packs End, Start and Set2End as described
            // above.
            int[] ElectrodeConfigIDBoundaryRegisterData = new int[16];
            uint RegAddress = 0;
            if (EUSelect < 2)
            {
                RegAddress = eu1TriggerConfigRegOffset;
            }
            else
            {
                RegAddress = eu2TriggerConfigRegOffset;
            }
            DeviceControl.DeviceConnector.Send<CMcsUsbNet>((uSBDevice) =>
            {
                for (int i = 0; i < 16; i++)
                {
                    // The boundary words start at offset 0xc0, so slot i of EU1 is at 0x1c0 + i,
                    // matching the address used for the Start, End and Set2End bindings.
                    ElectrodeConfigIDBoundaryRegisterData[i] = (int)uSBDevice.ReadRegister(RegAddress + 0xc0 + (ushort)i);
                }
            });
            return ElectrodeConfigIDBoundaryRegisterData;
        }

        // TriggerControl: Trigger Control
        // Bit 0: 1 = Trigger System is enabled; Bits 31 .. 16 are kept
        public void WriteTriggerCTRLRegister(int TriggerCTRLRegisterData)
        {
            // Assigned inside the callback before it is used, as part of the read-modify-write
            // below.
            uint TriggerCTRLRegisterDataOld;
            DeviceControl.DeviceConnector.Send<CMcsUsbNet>((uSBDevice) =>
            {
                TriggerCTRLRegisterDataOld = uSBDevice.ReadRegister(eu1TriggerConfigRegOffset);
                // Keeps bits 31..16, places bit 0 of the argument and clears bits 15..1. For an
                // old value of 0x00030006 and an argument of 1, the result is 0x00030001.
                uSBDevice.WriteRegister(eu1TriggerConfigRegOffset, (uint)(TriggerCTRLRegisterData & 0x01) | (TriggerCTRLRegisterDataOld & 0xffff0000));
            });
        }

        /// <summary>
        /// Disposes the components container when it exists, then lets the base class release the
        /// control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets font-based auto-scaling and a 282 x 277 size that InitializeSTGTriggerTab later
        /// replaces with the size of both group boxes.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "STGTriggerControl";
            Size = new Size(282, 277);
            ResumeLayout(false);
        }
    }
}
