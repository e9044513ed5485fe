/*
 * Displays and programs one FPGA image slot in flash. FirstShown stores the device and entry and
 * must come before the other calls. ReadDevice compares the version in the entry's bit file with
 * the one read from flash, colours both boxes, ticks bulk and shows the slot's offset.
 * UpdateFirmware either programs the entry's file or, when the filename is empty, clears the
 * slot's blocks, and then refreshes through ReadDevice. The write button first raises
 * BeforeWriteActionEvent so a parent can cancel, and IsDifferentImageType lets a parent compare
 * the image ids of file and flash.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.HelperFunctions;
using TalvoTro.DataStructures;

namespace TalvoTro.UserControls
{
    public partial class FPGAFirmwareImage : UserControl
    {
        private DeviceControlBase deviceControl;
        private FirmwareCodeEntry firmwareCodeEntry;

        public FPGAFirmwareImage()
        {
            InitializeComponent();
        }

        public void FirstShown(DeviceControlBase deviceControl, FirmwareCodeEntry firmwareCodeEntry)
        {
            this.deviceControl = deviceControl;
            this.firmwareCodeEntry = firmwareCodeEntry;

            // Only the user-section bits are compared, so any code whose masked bits equal
            // UserSectionGold gets the "G" caption and the golden background.
            if ((firmwareCodeEntry.destinationcode & CFirmwareDestinationNet.UserSectionMask) == CFirmwareDestinationNet.UserSectionGold)
            {
                btWrite.Text = "G";
                BackColor = Colors.GoldenImage;
            }
        }

        /// <summary>
        /// Compares the version in the file on disk with the version in flash. A version that should
        /// be programmed turns bulk on, and an up-to-date one turns it off.
        /// </summary>
        public void ReadDevice()
        {
            tbOnDisk.Text = EepromProgrammingFunctions.GetVersionFromBitFile(firmwareCodeEntry.filename);

            deviceControl.DeviceConnector.SendEepromProgrammingFunctions(firmwareCodeEntry, EepromProgrammingFunctions.DeviceType.Flash, (device, eepromProgrammingFunctions) =>
                {
                    var flashDeviceInfo = new EepromProgrammingFunctions.FlashDeviceInfo(eepromProgrammingFunctions);
                    // Bulk cannot be toggled when no flash is found, and the else branch below
                    // also forces it off.
                    cbBulk.Enabled = flashDeviceInfo.FlashFound;

                    if (flashDeviceInfo.FlashFound)
                    {
                        tbInFlash.Text = eepromProgrammingFunctions.GetVersionFromFlash(firmwareCodeEntry.destinationcode);
                        (bool enableProgram, Color color) = FirmwareVersions.CompareFPGAFirmware(tbInFlash.Text, tbOnDisk.Text);
                        tbInFlash.BackColor = color;
                        tbOnDisk.BackColor = color;
                        cbBulk.Checked = enableProgram;
                    }
                    else
                    {
                        tbInFlash.Text = "";
                        tbInFlash.BackColor = SystemColors.Control;
                        tbOnDisk.BackColor = SystemColors.Control;
                        cbBulk.Checked = false;
                    }

                    // The offset is read and shown whether or not flash was found; 0x00120000 >>
                    // 16 shows as "0012".
                    int offset = device.GetXilinxFlashOffset(firmwareCodeEntry.destinationcode);
                    tbOffset.Text = (offset >> 16).ToString("X4");


                }
            );
        }

        public event OnUpdateFirmwareStatusChange OnUpdateFirmwareStatusChangeEvent;
        public event OnUpdateFirmwareProgress OnUpdateFirmwareProgressEvent;
        public event DeviceControlBase.BeforeWriteActionDelegate BeforeWriteActionEvent;

        private void OnUpdateFirmwareStatusChange(string text)
        {
            OnUpdateFirmwareStatusChangeEvent?.Invoke(text);
        }

        private void OnUpdateFirmwareProgress(int progress)
        {
            OnUpdateFirmwareProgressEvent?.Invoke(progress);
        }

        private void FireBeforeWriteActionEvent(CancelEventArgs cancelEventArgs)
        {
            BeforeWriteActionEvent?.Invoke(cancelEventArgs);
        }

        public void UpdateFirmware()
        {
            if (!deviceControl.DeviceConnector.CheckOverlay(firmwareCodeEntry))
            {
                // An empty filename means erase rather than program; the status line is shown
                // before the clear and emptied after it.
                if (firmwareCodeEntry.filename != string.Empty)
                {
                    // The final flag is true when any bit above the low byte is set: destination
                    // 0x0105 masks to 0x0100, giving true; 0x0005 masks to 0, giving false.
                    new CMcsUsbFactoryNet().UpdateFirmware(firmwareCodeEntry.filename, deviceControl.DeviceConnector.DeviceEntry, firmwareCodeEntry.destinationcode, OnUpdateFirmwareStatusChange, OnUpdateFirmwareProgress, ((int)firmwareCodeEntry.destinationcode & ~0xFF) != 0);
                }
                else
                {
                    OnUpdateFirmwareStatusChange("Erasing First Sectors... Please Wait...");
                    deviceControl.DeviceConnector.SendEepromProgrammingFunctions(firmwareCodeEntry, EepromProgrammingFunctions.DeviceType.Flash, (device, eepromProgrammingFunctions) =>
                    {
                        eepromProgrammingFunctions.ClearBlocks(firmwareCodeEntry.destinationcode);
                    }
                    );
                    OnUpdateFirmwareStatusChange("");
                }

                // Refreshing after either branch updates the flash version, colours and bulk state
                // before the progress bar is reset.
                ReadDevice();
                OnUpdateFirmwareProgress(0);
            }
        }

        private void btWrite_Click(object sender, EventArgs e)
        {
            // Cancel starts false, so with no subscriber the write goes ahead.
            var args = new CancelEventArgs();
            FireBeforeWriteActionEvent(args);
            if (!args.Cancel)
            {
                // The main form is disabled only once the write is going ahead; finally re-enables
                // it even if UpdateFirmware throws.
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

        public void DoBulk()
        {
            // cbBulk is set by ReadDevice, so bulk programs only slots whose version comparison
            // asked for it.
            if (cbBulk.Checked)
            {
                UpdateFirmware();
            }
        }

        public bool IsDifferentImageType()
        {
            // Starts true, so if the callback never assigns it the image counts as different.
            bool unequal = true;
            string fileImageId = EepromProgrammingFunctions.GetImageIdFromBitFile(firmwareCodeEntry.filename);

            deviceControl.DeviceConnector.SendEepromProgrammingFunctions(firmwareCodeEntry, EepromProgrammingFunctions.DeviceType.Flash, (device, eepromProgrammingFunctions) =>
            {
                var flashImageId = eepromProgrammingFunctions.GetImageIdFromFlash(firmwareCodeEntry.destinationcode);
                // Ids are compared as plain strings, so any difference in text, including case,
                // counts as a different image type.
                unequal = flashImageId != fileImageId;
            });

            return unequal;
        }
    }
}
