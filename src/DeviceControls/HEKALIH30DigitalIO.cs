/*
 * A panel that shows 16 digital outputs and 16 digital inputs as check boxes, each tied through
 * registerList to one bit: outputs to register 0x9888, inputs to 0x8400. The boxes are created on
 * FirstShown, not in the constructor, and are laid out against the designer labels. The All '1'
 * and All '0' buttons write the whole output register directly and then read the device again;
 * selecting the panel or pressing Refresh reads as well.
 */
using Mcs.Usb;
using TalvoTro.DataStructures;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TalvoTro.DeviceControls
{
    public partial class HEKALIH30DigitalIO : UserControl, IDeviceControlBase
    {
        /// <summary>
        /// Filled in FirstShown and keyed by bit number 0–15.
        /// </summary>
        private Dictionary<int, CheckBox> digIOOutCheckBoxes;
        private Dictionary<int, CheckBox> digIOInCheckBoxes;
        private readonly RegisterList registerList;

        public DeviceControlBase DeviceControl { get; }

        public HEKALIH30DigitalIO(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "DigitalIO", new[] { "LIH30" });
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;

            registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector);

        }

        #region IDeviceControl
        private void FirstShown()
        {
            Point digOutLabelLoc = DigOutLabel.Location;
            Point digInLabelLoc = DigInLabel.Location;

            this.digIOOutCheckBoxes = new Dictionary<int, CheckBox>();
            for (int c = 0; c < 16; c++)
            {
                CheckBox anIOOutChkBox = new CheckBox();
                this.digIOOutCheckBoxes.Add(c, anIOOutChkBox);
                DigIOCTRLGroupBox.Controls.Add(anIOOutChkBox);

                // Bit c of output register 0x9888; the final argument is true here and false for
                // the inputs.
                registerList.AddCheckBox(anIOOutChkBox, 0x9888, c, true);

                anIOOutChkBox.AutoSize = false;
                anIOOutChkBox.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
                // Bit 0 sits at x=370 and each higher bit sits 19 px to its left, so bit 15 lands
                // at x=85; the row is 10 px above the Dig Out label.
                anIOOutChkBox.Location = new System.Drawing.Point(370 - (c * 19), digOutLabelLoc.Y - 10);
                anIOOutChkBox.Size = new System.Drawing.Size(23, 31);
                anIOOutChkBox.TabIndex = 25;
                anIOOutChkBox.Enabled = true;
                anIOOutChkBox.Text = c.ToString();
                anIOOutChkBox.TextAlign = ContentAlignment.TopCenter;
                anIOOutChkBox.UseVisualStyleBackColor = true;
            }

            this.digIOInCheckBoxes = new Dictionary<int, CheckBox>();
            for (int c = 0; c < 16; c++)
            {
                CheckBox anIOInChkBox = new CheckBox();
                this.digIOInCheckBoxes.Add(c, anIOInChkBox);
                this.DigIOCTRLGroupBox.Controls.Add(anIOInChkBox);

                registerList.AddCheckBox(anIOInChkBox, 0x8400, c, false);


                anIOInChkBox.AutoSize = false;
                anIOInChkBox.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
                anIOInChkBox.Location = new System.Drawing.Point(370 - (c * 19), digInLabelLoc.Y - 10);
                anIOInChkBox.Size = new System.Drawing.Size(23, 31);
                anIOInChkBox.TabIndex = 25;
                // Disabled, so the user cannot toggle the input bits by clicking.
                anIOInChkBox.Enabled = false;
                anIOInChkBox.Text = c.ToString();
                anIOInChkBox.TextAlign = ContentAlignment.TopCenter;
                anIOInChkBox.UseVisualStyleBackColor = true;
            }
        }

        private void SelectedEvent()
        {
            ReadDevice();
        }

        private void ReadDevice()
        {
            registerList.ReadFromDevice();
        }
        #endregion

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }

        private void DigIOAllOneButton_Click(object sender, EventArgs e)
        {
            DeviceControl.DeviceConnector.Send<CMeaUSBDeviceNet>(uSBDevice =>
            {
                // 0xFFFF sets all 16 output bits in one write rather than one check box at a time.
                uSBDevice.WriteRegister(0x9888, 0xFFFF);
            });
            // Reading afterwards lets registerList pick up the value just written.
            ReadDevice();
        }

        private void DigIOAllZeroButton_Click(object sender, EventArgs e)
        {
            DeviceControl.DeviceConnector.Send<CMeaUSBDeviceNet>(uSBDevice =>
            {
                // Clears all 16 output bits.
                uSBDevice.WriteRegister(0x9888, 0);
            });
            ReadDevice();
        }
    }
}
