/*
 * Shows one firmware row. The image on disk appears as version, checksum and USB device ID read
 * from the file, next to the same data read from the device flash. ReadDevice colours both boxes
 * from their comparison, pre-ticks the bulk box from it and shows the flash offset. ReadDevice
 * must run first, because it stores the device control and code entries that UpdateFirmware and
 * the write button use. An update flashes the file, or erases the target blocks when no file is
 * set, then reads everything again. Status and progress go out through the events.
 */
using TalvoTro.DataStructures;
using TalvoTro.HelperFunctions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalvoTro.UserControls
{
    public class CypressFirmwareImage : UserControl
    {
        DeviceControlBase deviceControl;
        FirmwareCodeEntry memoryFirmwareCodeEntry;
        FirmwareCodeEntry cypressFirmwareCodeEntry;

        /// <summary>
        /// Keeps its last value, 0 at first, when ReadDevice finds no file; IsDifferentImageType
        /// compares against it.
        /// </summary>
        uint DeviceIdOnDisc;

        public string FPGAImage { get; private set; }
        public uint DeviceIdInFlash { get; private set; }
        /// <summary>
        /// 0 means the flash position is not yet known. The first read seeds it from the file
        /// position and then keeps whatever ReadCypressInformationFromFlash settles on.
        /// </summary>
        int cached_cypress_firmwarepos = 0;

        private IContainer components = null;
        private TextBox tbInFlash;
        private TextBox tbOnDisk;
        private Button btWrite;
        private CheckBox cbBulk;
        private TextBox tbOffset;

        public event Mcs.Usb.OnUpdateFirmwareStatusChange OnUpdateFirmwareStatusChangeEvent;
        public event Mcs.Usb.OnUpdateFirmwareProgress OnUpdateFirmwareProgressEvent;
        /// <summary>
        /// Handlers can set Cancel to stop the write button's update.
        /// </summary>
        public event DeviceControlBase.BeforeWriteActionDelegate BeforeWriteActionEvent;
        public event DeviceControlBase.ReadDeviceDelegate ReadDeviceEvent;

        void OnUpdateFirmwareStatusChange(string text)
        {
            OnUpdateFirmwareStatusChangeEvent?.Invoke(text);
        }

        void OnUpdateFirmwareProgress(int progress)
        {
            OnUpdateFirmwareProgressEvent?.Invoke(progress);
        }

        void FireBeforeWriteActionEvent(CancelEventArgs cancelEventArgs)
        {
            BeforeWriteActionEvent?.Invoke(cancelEventArgs);
        }

        void FireReadDevice()
        {
            ReadDeviceEvent?.Invoke();
        }


        public CypressFirmwareImage()
        {
            InitializeComponent();
        }

        public void ReadDevice(DeviceControlBase deviceControl, FirmwareCodeEntry memoryFirmwareCodeEntry, FirmwareCodeEntry cypressFirmwareCodeEntry)
        {
            this.deviceControl = deviceControl;
            this.memoryFirmwareCodeEntry = memoryFirmwareCodeEntry;
            this.cypressFirmwareCodeEntry = cypressFirmwareCodeEntry;

            // position and version stay 0 when no file is set, so the first flash read then seeds
            // the cache with 0.
            uint position = 0;
            uint version = 0;
            if (cypressFirmwareCodeEntry.filename != string.Empty)
            {
                Mcs.Usb.CMcsUsbFactoryNet.GetFirmwareVersionFromFile(cypressFirmwareCodeEntry.filename, ref version, ref position);
                uint checksum = Mcs.Usb.CMcsUsbFactoryNet.GetChecksumFromFX3Image(cypressFirmwareCodeEntry.filename);
                uint deviceid = Mcs.Usb.CMcsUsbFactoryNet.GetUSBDeviceIDFromFX3Image(cypressFirmwareCodeEntry.filename);
                // The format is "version 0x" plus an 8-digit checksum plus " 0x" plus a 4-digit
                // ID, matching the flash box so the two texts can be compared.
                tbOnDisk.Text = Mcs.Usb.DriverVersionNet.FormatVersion(version) + " 0x" +
                    checksum.ToString("X8") + " 0x" +
                    deviceid.ToString("X4");
                DeviceIdOnDisc = deviceid;
            }
            else
            {
                tbOnDisk.Text = "VOID";
            }


            deviceControl.DeviceConnector.SendEepromProgrammingFunctions(memoryFirmwareCodeEntry, EepromProgrammingFunctions.DeviceType.Flash, (Mcs.Usb.CMcsUsbFactoryNet device, EepromProgrammingFunctions eepromProgrammingFunctions) =>
            {
                // Attempt to find NVCONFIG (signature matching) with the help of 
                // the cyfirmwarepos. If we already found the NVCONFIG we remember its pos
                // and pass it to the eeprom programming functions.
                if (cached_cypress_firmwarepos == 0)
                    eepromProgrammingFunctions.cached_cypress_firmwarepos = cached_cypress_firmwarepos = (int)position;
                else
                    eepromProgrammingFunctions.cached_cypress_firmwarepos = cached_cypress_firmwarepos;


                // The tuple fields are used as Item1 checksum, Item2 device ID, Item3 version and
                // Item4 the FPGA image string.
                var flashInfo = eepromProgrammingFunctions.ReadCypressInformationFromFlash(cypressFirmwareCodeEntry.destinationcode);
                cached_cypress_firmwarepos = eepromProgrammingFunctions.cached_cypress_firmwarepos;

                tbInFlash.Text = Mcs.Usb.DriverVersionNet.FormatVersion(flashInfo.Item3) + " 0x" +
                    flashInfo.Item1.ToString("X8") + " 0x" +
                    flashInfo.Item2.ToString("X4");
                DeviceIdInFlash = flashInfo.Item2;
                FPGAImage = flashInfo.Item4;

                // Item2 is one colour for both boxes, and Item1 sets whether this row takes part
                // in DoBulk.
                var result = FirmwareVersions.CompareFPGAFirmware(tbInFlash.Text, tbOnDisk.Text);
                tbInFlash.BackColor = result.Item2;
                tbOnDisk.BackColor = tbInFlash.BackColor;
                cbBulk.Checked = result.Item1;
                
                int offset=device.GetXilinxFlashOffset(cypressFirmwareCodeEntry.destinationcode);
                // Shows the upper 16 bits: an offset of 0x00A00000 displays as "00A0".
                tbOffset.Text = (offset>>16).ToString("X4");
            });
        }

        public bool IsDifferentImageType()
        {
            // True when the device IDs in flash and on disk differ, including when no file was
            // ever read and the disk ID is still 0.
            return DeviceIdInFlash != DeviceIdOnDisc;
        }

        public void UpdateFirmware()
        {
            // With a file, the image is flashed; without one, the target blocks are only erased.
            if (cypressFirmwareCodeEntry.filename != string.Empty)
            {
                new Mcs.Usb.CMcsUsbFactoryNet().UpdateFirmware(cypressFirmwareCodeEntry.filename, deviceControl.DeviceConnector.DeviceEntry, cypressFirmwareCodeEntry.destinationcode,
                    new Mcs.Usb.OnUpdateFirmwareStatusChange(OnUpdateFirmwareStatusChange),
                    new Mcs.Usb.OnUpdateFirmwareProgress(OnUpdateFirmwareProgress), true);
            }
            else
            {
                OnUpdateFirmwareStatusChange("Erasing First Sectors... Please Wait...");
                deviceControl.DeviceConnector.SendEepromProgrammingFunctions(memoryFirmwareCodeEntry, EepromProgrammingFunctions.DeviceType.Flash, (Mcs.Usb.CMcsUsbFactoryNet device, EepromProgrammingFunctions eepromProgrammingFunctions) =>
                {
                    eepromProgrammingFunctions.ClearBlocks(cypressFirmwareCodeEntry.destinationcode);
                });
                // Clears the status text once the erase returns.
                OnUpdateFirmwareStatusChange("");
            }
            // Re-reads so both boxes and the bulk box reflect the new flash, then lets listeners
            // refresh and resets progress.
            ReadDevice(deviceControl, memoryFirmwareCodeEntry, cypressFirmwareCodeEntry);
            FireReadDevice();
            OnUpdateFirmwareProgress(0);
        }

        private void btWrite_Click(object sender, EventArgs e)
        {
            // Cancel starts false; any BeforeWriteActionEvent handler can set it.
            CancelEventArgs cancelEventArgs = new CancelEventArgs(false);
            FireBeforeWriteActionEvent(cancelEventArgs);
            if (!cancelEventArgs.Cancel)
            {
                // The main form is disabled for the duration of the update and enabled again
                // afterwards, even if UpdateFirmware throws.
                deviceControl.FireEnableMainForm(false);
                try
                {
                    UpdateFirmware();
                }
                finally
                {
                    deviceControl.FireEnableMainForm(true);
                }
            }
        }

        /// <summary>
        /// Updates only when the bulk box is ticked. Unlike the write button, it neither raises
        /// BeforeWriteActionEvent nor disables the main form.
        /// </summary>
        public void DoBulk()
        {
            if (cbBulk.Checked)
                UpdateFirmware();
        }

        public string GetInFlashText()
        {
            return tbInFlash.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 396 by 26 pixel row: the read-only flash and disk boxes, the write button,
        /// the bulk check box and the read-only offset box.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbInFlash = new TextBox();
            this.tbOnDisk = new TextBox();
            this.btWrite = new Button();
            this.cbBulk = new CheckBox();
            this.tbOffset = new TextBox();
            this.SuspendLayout();
            // 
            // tbInFlash
            // 
            this.tbInFlash.Location = new Point(3, 3);
            this.tbInFlash.Name = "tbInFlash";
            this.tbInFlash.ReadOnly = true;
            this.tbInFlash.Size = new Size(140, 20);
            this.tbInFlash.TabIndex = 0;
            this.tbInFlash.Text = "0.00 0xAAAAAAAA 0xAAAA";
            // 
            // tbOnDisk
            // 
            this.tbOnDisk.Location = new Point(149, 3);
            this.tbOnDisk.Name = "tbOnDisk";
            this.tbOnDisk.ReadOnly = true;
            this.tbOnDisk.Size = new Size(140, 20);
            this.tbOnDisk.TabIndex = 1;
            // 
            // btWrite
            // 
            this.btWrite.Location = new Point(295, 1);
            this.btWrite.Name = "btWrite";
            this.btWrite.Size = new Size(23, 23);
            this.btWrite.TabIndex = 2;
            this.btWrite.Text = "C";
            this.btWrite.UseVisualStyleBackColor = true;
            this.btWrite.Click += new EventHandler(this.btWrite_Click);
            // 
            // cbBulk
            // 
            this.cbBulk.AutoSize = true;
            this.cbBulk.Location = new Point(329, 5);
            this.cbBulk.Name = "cbBulk";
            this.cbBulk.Size = new Size(15, 14);
            this.cbBulk.TabIndex = 3;
            this.cbBulk.UseVisualStyleBackColor = true;
            // 
            // tbOffset
            // 
            this.tbOffset.Location = new Point(355, 3);
            this.tbOffset.Name = "tbOffset";
            this.tbOffset.ReadOnly = true;
            this.tbOffset.Size = new Size(36, 20);
            this.tbOffset.TabIndex = 4;
            this.tbOffset.Text = "AAAA";
            // 
            // CypressFirmwareImage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tbInFlash);
            this.Controls.Add(this.tbOffset);
            this.Controls.Add(this.cbBulk);
            this.Controls.Add(this.btWrite);
            this.Controls.Add(this.tbOnDisk);
            this.Name = "CypressFirmwareImage";
            this.Size = new Size(396, 26);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
