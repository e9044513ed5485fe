/*
 * Shows an EPC10/LIH30 EEPROM page as a hex dump and exposes the digital I/O registers as check
 * boxes. The constructor builds the layout, registers the panel with DeviceControlBase and creates
 * a RegisterList on the shared device connector. FirstShown then fills the bus combo box and
 * creates check boxes bound to register bits. Selecting the panel or pressing Refresh calls
 * ReadDevice, which has the RegisterList pull register values into its bound controls. Read
 * fetches 256 EEPROM bytes on the chosen bus and formats them, and the All '1'/All '0' buttons
 * write the whole output register and then re-read.
 */
namespace TalvoTro.DeviceControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using Mcs.Usb;

    public class HEKALIH30EPC10Eeprom : UserControl, IDeviceControlBase
    {
        /// <summary>
        /// Output check boxes keyed by bit number 0..15; created in FirstShown, so null before the
        /// panel is first shown.
        /// </summary>
        private Dictionary<int, CheckBox> digIOOutCheckBoxes;
        /// <summary>
        /// Input check boxes keyed 0..4; keys 0..3 are bits of one register, key 4 is bit 0 of a
        /// separate register at digInBase + 4.
        /// </summary>
        private Dictionary<int, CheckBox> digIOInCheckBoxes;

        /// <summary>
        /// Declare the control info
        /// </summary>
        public DeviceControlBase DeviceControl { get; }

        /// <summary>
        /// Holds the control-to-register-bit bindings made in FirstShown; ReadDevice and both write
        /// buttons depend on them to refresh the check boxes.
        /// </summary>
        private readonly RegisterList registerList;
        private IContainer components;
        private Button btRefresh;
        private TextBox tbEepromText;
        private TextBox tbEepromValues;
        private Button btRead;
        private TextBox textBox1;
        private ComboBox cbBoxDigitalBus;
        private GroupBox DigIOCTRLGroupBox;
        private Button DigIOAllZeroButton;
        private Button DigIOAllOneButton;
        private Label DigInLabel;
        private Label DigOutLabel;

        public HEKALIH30EPC10Eeprom(TalvoTro.DataStructures.DeviceControlBaseCollection deviceControlBaseCollection)
        {
            this.InitializeComponent();

            // Display name and the device names this panel belongs to; FirstShown and
            // SelectedEvent only run through the events subscribed below.
            this.DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "EPC10 Eeprom", new string[] { "LIH30", "EPC10" });
            this.DeviceControl.FirstShown += new DeviceControlBase.FirstShownEventDelegate(this.FirstShown);
            this.DeviceControl.SelectedEvent += new DeviceControlBase.SelectedEventDelegate(this.SelectedEvent);

            this.registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector);
        }

        /// <summary>
        /// Called at first 'OnShown'
        /// </summary>
        private void FirstShown()
        {
            this.cbBoxDigitalBus.Items.Add(LIH30_EPC10_Bus_EnumNet.DigitalIND);
            this.cbBoxDigitalBus.Items.Add(LIH30_EPC10_Bus_EnumNet.DigitalMCS);
            // Index 0 is DigitalIND, so Read uses that bus until the user picks another; the cast
            // in btRead_Click relies on an item being selected.
            this.cbBoxDigitalBus.SelectedIndex = 0;

            Point digOutLBPosit = this.DigOutLabel.Location;
            Point digInLBPosit = this.DigInLabel.Location;

            this.digIOOutCheckBoxes = new Dictionary<int, CheckBox>();

            const int digOutBase = 0x8A00; // Base address of digout reg

            // Bit i sits at x = 370 - i*19, so bit 0 is rightmost (x 370) and bit 15 leftmost (x
            // 85), reading from bit 15 down to bit 0 left to right.
            for (int i = 0; i < 16; i++)
            {
                CheckBox checkBox = new CheckBox();
                this.digIOOutCheckBoxes.Add(i, checkBox);
                this.DigIOCTRLGroupBox.Controls.Add(checkBox);

                this.registerList.AddCheckBox(checkBox, digOutBase, i, true);
                checkBox.AutoSize = false;
                checkBox.CheckAlign = ContentAlignment.BottomCenter;
                checkBox.Location = new Point(370 - (i * 19), digOutLBPosit.Y - 10);
                checkBox.Size = new Size(23, 31);
                checkBox.TabIndex = 25;
                // Output bits stay enabled so the user can toggle them; the input boxes below are
                // disabled and only mirror the device.
                checkBox.Enabled = true;
                checkBox.Text = i.ToString();
                checkBox.TextAlign = ContentAlignment.TopCenter;
                checkBox.UseVisualStyleBackColor = true;
            }

            this.digIOInCheckBoxes = new Dictionary<int, CheckBox>();

            const int digInBase = 0x8A10; // Base address of digin reg

            // Inputs 0..3 are bits 0..3 of the register at 0x8A10, drawn right to left in the row
            // set by the Dig In label.
            for (int i = 0; i < 4; i++)
            {
                CheckBox checkBox = new CheckBox();
                this.digIOInCheckBoxes.Add(i, checkBox);
                this.DigIOCTRLGroupBox.Controls.Add(checkBox);

                this.registerList.AddCheckBox(checkBox, digInBase, i, true);
                checkBox.AutoSize = false;
                checkBox.CheckAlign = ContentAlignment.BottomCenter;
                checkBox.Location = new Point(370 - (i * 19), digInLBPosit.Y - 10);
                checkBox.Size = new Size(23, 31);
                checkBox.TabIndex = 25;
                checkBox.Enabled = false;
                checkBox.Text = i.ToString();
                checkBox.TextAlign = ContentAlignment.TopCenter;
                checkBox.UseVisualStyleBackColor = true;
            }
            // The box with key 4 is bound to bit 0 of register 0x8A14 rather than bit 4 of 0x8A10,
            // yet it is drawn at x 294, next to input bit 3 in the same row.
            for (int i = 4; i < 5; i++)
            {
                CheckBox checkBox = new CheckBox();
                this.digIOInCheckBoxes.Add(i, checkBox);
                this.DigIOCTRLGroupBox.Controls.Add(checkBox);

                this.registerList.AddCheckBox(checkBox, digInBase+4, 0, true);
                checkBox.AutoSize = false;
                checkBox.CheckAlign = ContentAlignment.BottomCenter;
                checkBox.Location = new Point(370 - (i * 19), digInLBPosit.Y - 10);
                checkBox.Size = new Size(23, 31);
                checkBox.TabIndex = 25;
                checkBox.Enabled = false;
                checkBox.Text = i.ToString();
                checkBox.TextAlign = ContentAlignment.TopCenter;
                checkBox.UseVisualStyleBackColor = true;
            }
        }

        /// <summary>
        /// Called after control is changed to Selected
        /// </summary>
        private void SelectedEvent()
        {
            this.ReadDevice();
        }

        /// <summary>
        /// Read all registers and set the controlValues
        /// </summary>
        private void ReadDevice()
        {
            this.registerList.ReadFromDevice();
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            this.ReadDevice();
        }

        private void btRead_Click(object sender, EventArgs e)
        {
            this.DeviceControl.DeviceConnector.Send<CLIH3DeviceNet>(delegate (CLIH3DeviceNet device)
            {
                sbyte[] values = device.GetEEpromPage(0, 256, (LIH30_EPC10_Bus_EnumNet)this.cbBoxDigitalBus.SelectedItem);
                this.tbEepromValues.Text = "";
                this.tbEepromText.Text = "";
                // Builds 16 rows of 16 bytes that line up with the 0x00..0xF0 offsets in textBox1.
                // After byte 7 of a row, the hex side gets a double gap and the text side one
                // space. After byte 15, both sides get a line break; otherwise only the hex side
                // gets a single space.
                for (int i = 0; i < 256; i++)
                {
                    this.tbEepromValues.Text += values[i].ToString("X2");
                    // Bytes 0..31 print as '.', while bytes from 32 up and negative sbytes become
                    // characters; e.g. 0x41 shows 'A' and -1 casts to byte 255 and shows 'ÿ'.
                    this.tbEepromText.Text += ((values[i] >= 32) || (values[i] < 0) ? System.Convert.ToChar((byte)values[i]) : '.');
                    if ((i % 16) == 7)
                    {
                        this.tbEepromValues.Text += "  ";
                        this.tbEepromText.Text += " ";
                        continue;
                    }
                    if ((i % 16) == 15)
                    {
                        this.tbEepromValues.Text += "\r\n";
                        this.tbEepromText.Text += "\r\n";
                        continue;
                    }
                    this.tbEepromValues.Text += " ";
                    continue;
                }
            });
        }

        private void DigIOAllOneButton_Click(object sender, EventArgs e)
        {
            this.DeviceControl.DeviceConnector.Send<CMeaUSBDeviceNet>(delegate (CMeaUSBDeviceNet uSBDevice)
            {
                // Sets all 16 output bits of the register the digout check boxes are bound to; the
                // ReadDevice that follows updates those boxes.
                uSBDevice.WriteRegister(0x8A00, 0xFFFF);  //digout;
            });
            this.ReadDevice();
        }

        private void DigIOAllZeroButton_Click(object sender, EventArgs e)
        {
            this.DeviceControl.DeviceConnector.Send<CMeaUSBDeviceNet>(delegate (CMeaUSBDeviceNet uSBDevice)
            {
                // Clears all 16 output bits; as with All '1', ReadDevice then redraws the check
                // boxes.
                uSBDevice.WriteRegister(0x8A00, 0);  //digout;
            });
            this.ReadDevice();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three monospaced text boxes share top 85 and height 232, so the offset column, hex
        /// dump and text dump line up row for row; the bit check boxes are added later in
        /// FirstShown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HEKALIH30EPC10Eeprom));
            this.btRefresh = new System.Windows.Forms.Button();
            this.tbEepromText = new System.Windows.Forms.TextBox();
            this.tbEepromValues = new System.Windows.Forms.TextBox();
            this.btRead = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.cbBoxDigitalBus = new System.Windows.Forms.ComboBox();
            this.DigIOCTRLGroupBox = new System.Windows.Forms.GroupBox();
            this.DigIOAllZeroButton = new System.Windows.Forms.Button();
            this.DigIOAllOneButton = new System.Windows.Forms.Button();
            this.DigInLabel = new System.Windows.Forms.Label();
            this.DigOutLabel = new System.Windows.Forms.Label();
            this.DigIOCTRLGroupBox.SuspendLayout();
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
            // tbEepromText
            // 
            this.tbEepromText.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEepromText.Location = new System.Drawing.Point(410, 85);
            this.tbEepromText.Multiline = true;
            this.tbEepromText.Name = "tbEepromText";
            this.tbEepromText.Size = new System.Drawing.Size(131, 232);
            this.tbEepromText.TabIndex = 1;
            this.tbEepromText.Text = resources.GetString("tbEepromText.Text");
            // 
            // tbEepromValues
            // 
            this.tbEepromValues.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbEepromValues.Location = new System.Drawing.Point(57, 85);
            this.tbEepromValues.Multiline = true;
            this.tbEepromValues.Name = "tbEepromValues";
            this.tbEepromValues.Size = new System.Drawing.Size(347, 232);
            this.tbEepromValues.TabIndex = 2;
            this.tbEepromValues.Text = resources.GetString("tbEepromValues.Text");
            // 
            // btRead
            // 
            this.btRead.Location = new System.Drawing.Point(10, 323);
            this.btRead.Name = "btRead";
            this.btRead.Size = new System.Drawing.Size(75, 23);
            this.btRead.TabIndex = 3;
            this.btRead.Text = "Read";
            this.btRead.UseVisualStyleBackColor = true;
            this.btRead.Click += new System.EventHandler(this.btRead_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(10, 85);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(41, 232);
            this.textBox1.TabIndex = 4;
            this.textBox1.Text = "0x00\r\n0x10\r\n0x20\r\n0x30\r\n0x40\r\n0x50\r\n0x60\r\n0x70\r\n0x80\r\n0x90\r\n0xA0\r\n0xB0\r\n0xC0\r\n0xD0" +
    "\r\n0xE0\r\n0xF0\r\n";
            // 
            // cbBoxDigitalBus
            // 
            this.cbBoxDigitalBus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxDigitalBus.FormattingEnabled = true;
            this.cbBoxDigitalBus.Location = new System.Drawing.Point(10, 58);
            this.cbBoxDigitalBus.Name = "cbBoxDigitalBus";
            this.cbBoxDigitalBus.Size = new System.Drawing.Size(121, 21);
            this.cbBoxDigitalBus.TabIndex = 5;
            // 
            // DigIOCTRLGroupBox
            // 
            this.DigIOCTRLGroupBox.Controls.Add(this.DigIOAllZeroButton);
            this.DigIOCTRLGroupBox.Controls.Add(this.DigIOAllOneButton);
            this.DigIOCTRLGroupBox.Controls.Add(this.DigInLabel);
            this.DigIOCTRLGroupBox.Controls.Add(this.DigOutLabel);
            this.DigIOCTRLGroupBox.Location = new System.Drawing.Point(57, 371);
            this.DigIOCTRLGroupBox.Name = "DigIOCTRLGroupBox";
            this.DigIOCTRLGroupBox.Size = new System.Drawing.Size(409, 156);
            this.DigIOCTRLGroupBox.TabIndex = 18;
            this.DigIOCTRLGroupBox.TabStop = false;
            this.DigIOCTRLGroupBox.Text = "EPC10 Dig IO Control Registers";
            // 
            // DigIOAllZeroButton
            // 
            this.DigIOAllZeroButton.Location = new System.Drawing.Point(227, 118);
            this.DigIOAllZeroButton.Name = "DigIOAllZeroButton";
            this.DigIOAllZeroButton.Size = new System.Drawing.Size(50, 23);
            this.DigIOAllZeroButton.TabIndex = 6;
            this.DigIOAllZeroButton.Text = "All \'0\'";
            this.DigIOAllZeroButton.UseVisualStyleBackColor = true;
            this.DigIOAllZeroButton.Click += new System.EventHandler(this.DigIOAllZeroButton_Click);
            // 
            // DigIOAllOneButton
            // 
            this.DigIOAllOneButton.Location = new System.Drawing.Point(167, 118);
            this.DigIOAllOneButton.Name = "DigIOAllOneButton";
            this.DigIOAllOneButton.Size = new System.Drawing.Size(50, 23);
            this.DigIOAllOneButton.TabIndex = 5;
            this.DigIOAllOneButton.Text = "All \'1\'";
            this.DigIOAllOneButton.UseVisualStyleBackColor = true;
            this.DigIOAllOneButton.Click += new System.EventHandler(this.DigIOAllOneButton_Click);
            // 
            // DigInLabel
            // 
            this.DigInLabel.AutoSize = true;
            this.DigInLabel.Location = new System.Drawing.Point(20, 80);
            this.DigInLabel.Name = "DigInLabel";
            this.DigInLabel.Size = new System.Drawing.Size(35, 13);
            this.DigInLabel.TabIndex = 1;
            this.DigInLabel.Text = "Dig In";
            // 
            // DigOutLabel
            // 
            this.DigOutLabel.AutoSize = true;
            this.DigOutLabel.Location = new System.Drawing.Point(20, 40);
            this.DigOutLabel.Name = "DigOutLabel";
            this.DigOutLabel.Size = new System.Drawing.Size(43, 13);
            this.DigOutLabel.TabIndex = 0;
            this.DigOutLabel.Text = "Dig Out";
            // 
            // HEKALIH30EPC10Eeprom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DigIOCTRLGroupBox);
            this.Controls.Add(this.cbBoxDigitalBus);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btRead);
            this.Controls.Add(this.tbEepromValues);
            this.Controls.Add(this.tbEepromText);
            this.Controls.Add(this.btRefresh);
            this.Name = "HEKALIH30EPC10Eeprom";
            this.Size = new System.Drawing.Size(633, 539);
            this.DigIOCTRLGroupBox.ResumeLayout(false);
            this.DigIOCTRLGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
