/*
 * Shows one Cypress multiboot slot of an IFB-2 device together with the FPGA image it boots, and
 * lets the user mark that slot as the one selected at startup. FirstShown must run first: it
 * stores the device control and flash offset and picks the USB (or Bootloader) and "FPGA IF" code
 * entries that ReadDevice, SelectImage and the EEPROM clear all use. ReadDevice fills the text
 * boxes from the embedded CypressFirmwareImage and reads global EEPROM word 0 to tick the radio
 * button. Checking the button, or reflashing a slot that is already selected, rewrites that word
 * through SelectImage.
 */
using Mcs.Usb;
using TalvoTro.DataStructures;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;
using System.Runtime.CompilerServices;

namespace TalvoTro.UserControls
{
    public partial class IFB2CypressMultiBootEntry : UserControl
    {
        CFirmwareDestinationNet firmwareDestinationOffset;
        DeviceControlBase deviceControl;
        /// <summary>
        /// USB-side code entry chosen in FirstShown and passed to the offset lookup in ReadDevice.
        /// </summary>
        FirmwareCodeEntry usbFirmwareCodeEntry;
        /// <summary>
        /// The "FPGA IF" entry; every EEPROM and flash access in this control goes through it.
        /// </summary>
        FirmwareCodeEntry ifbFirmwareCodeEntry;
        FirmwareCodeEntry firmwareCodeEntry;
        public string CypressMultibootSection { get; set; }
        /// <summary>
        /// Set in ReadDevice; compared with the bits above the low byte of global EEPROM word 0,
        /// and written back there by SelectImage.
        /// </summary>
        uint imagePosition;
        /// <summary>
        /// Device id cached at the last ReadDevice, so a later read event can tell whether the
        /// flashed image changed.
        /// </summary>
        uint DeviceIdInFlash;
        /// <summary>
        /// True while ReadDevice sets rbSelected, so rbSelected_CheckedChanged does not treat that
        /// change as a user selection.
        /// </summary>
        bool inwrite;

        public IFB2CypressMultiBootEntry()
        {
            InitializeComponent();
            cypressFirmwareImage.ReadDeviceEvent += CypressFirmwareImage_ReadDeviceEvent;
            cypressFirmwareImage.BeforeWriteActionEvent += CypressFirmwareImage_BeforeWriteActionEvent;
        }

        public void FirstShown(DeviceControlBase deviceControl, CFirmwareDestinationNet firmwareDestinationOffset)
        {
            this.firmwareDestinationOffset = firmwareDestinationOffset;
            this.deviceControl = deviceControl;
            label.Text = deviceControl.DeviceConnector.GetImagePositionFromDestinationOffsetUSB(firmwareDestinationOffset).ToString("X2");


            // find out about some firmwareselection
            foreach (FirmwareCodeEntry firmwareCodeEntry in deviceControl.DeviceConnector.GetFirmwareCodeEntries())
            {
                // A "Bootloader" entry is kept only if nothing was picked yet, and a "USB" entry
                // always replaces it, so USB wins whichever order the entries come in.
                if (firmwareCodeEntry.nice_destinationname == "Bootloader" && usbFirmwareCodeEntry == null) usbFirmwareCodeEntry = firmwareCodeEntry;
                if (firmwareCodeEntry.nice_destinationname == "USB") usbFirmwareCodeEntry = firmwareCodeEntry;
                if (firmwareCodeEntry.nice_destinationname == "FPGA IF") ifbFirmwareCodeEntry = firmwareCodeEntry;
            }

        }

        public bool IsFlashEmpty()
        {
            string inFlashText = cypressFirmwareImage.GetInFlashText();
            // Text shorter than five characters, or starting with "0.00", counts as an empty slot.
            return inFlashText.Length < 5 || inFlashText.Substring(0, 4) == "0.00";
        }

        public void ReadDevice()
        {
            (string docfilename, FirmwareCodeEntry firmwareCodeEntry) = deviceControl.DeviceConnector.GetIFB2USBFirmwareCodeEntryFromOffset(usbFirmwareCodeEntry, firmwareDestinationOffset, CypressMultibootSection);
            this.firmwareCodeEntry = firmwareCodeEntry;
            // Strips the " (IFB-2)" suffix for display; a null name stays null.
            tbMultibootImage.Text = docfilename?.Replace(" (IFB-2)", "");
            cypressFirmwareImage.ReadDevice(deviceControl, ifbFirmwareCodeEntry, firmwareCodeEntry);
            tbFPGAMultibootImage.Text = cypressFirmwareImage.FPGAImage;
            DeviceIdInFlash = cypressFirmwareImage.DeviceIdInFlash;

            imagePosition = deviceControl.DeviceConnector.GetImagePositionFromDestinationOffsetUSB(firmwareDestinationOffset) - 17;

            uint selectedimage = uint.MaxValue;
            deviceControl.DeviceConnector.SendEepromProgrammingFunctions(ifbFirmwareCodeEntry, HelperFunctions.EepromProgrammingFunctions.DeviceType.Eeprom, delegate (CMcsUsbFactoryNet device, HelperFunctions.EepromProgrammingFunctions eepromProgrammingFunctions)
            {
                uint[] codeLocations = eepromProgrammingFunctions.ReadIFBGlobalEeprom(0);
                selectedimage = codeLocations[0];
            });
            // The selected Cypress position lies above the low byte, which SelectImage fills with
            // the FPGA slot index; if the callback never set it, uint.MaxValue shifts to 0xFFFFFF
            // and matches no position.
            selectedimage = selectedimage >> 8;
            inwrite = true;
            rbSelected.Checked = selectedimage == imagePosition;
            inwrite = false;
            // An empty slot cannot be selected.
            rbSelected.Enabled = !IsFlashEmpty();
        }

        public uint GetOrdinalPosition()
        {
            return GetOrdinalPositionFromImagePosition(imagePosition);
        }

        public static uint GetOrdinalPositionFromImagePosition(uint imagePosition)
        {
            // Reads the two low nibbles as decimal digits: 0x23 gives 2*10+3 = 23; bits above the
            // low byte are ignored.
            return ((imagePosition >> 4) & 0xf) * 10 + (imagePosition & 0xf);
        }

        public bool IsSelected()
        {
            return rbSelected.Checked;
        }

        #region Button actions (ReadDeviceAllEvent)
        //-------------------------------------------
        public delegate void ReadDeviceAllDelegate();
        public event ReadDeviceAllDelegate ReadDeviceAllEvent;
        private void FireReadDeviceAllEvent()
        {
            ReadDeviceAllEvent?.Invoke();
        }
        #endregion

        private void CypressFirmwareImage_ReadDeviceEvent()
        {
            if (rbSelected.Checked)
            {
                // Compares with the id cached before this refresh; if a selected slot now holds a
                // different image, the global selection is rewritten so its FPGA slot index
                // matches again.
                if (DeviceIdInFlash != cypressFirmwareImage.DeviceIdInFlash) SelectImage();
            }
            ReadDevice();
        }

        private void CypressFirmwareImage_BeforeWriteActionEvent(CancelEventArgs cancelEventArgs)
        {
            // Only a change of image type needs confirmation: OK clears this slot's config EEPROM
            // before the write, Cancel stops the write.
            if (cypressFirmwareImage.IsDifferentImageType())
            {
                if (MessageBox.Show("The image type is changing, therefore the config memory portion for this image will be deleted!", "The image type is changing", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    ClearIFB2ConfigEeprom();
                else
                    cancelEventArgs.Cancel = true;
            }
        }

        private void ClearIFB2ConfigEeprom()
        {
            deviceControl.DeviceConnector.SendEepromProgrammingFunctions(ifbFirmwareCodeEntry, HelperFunctions.EepromProgrammingFunctions.DeviceType.Eeprom, delegate (CMcsUsbFactoryNet device, HelperFunctions.EepromProgrammingFunctions eepromProgrammingFunctions)
            {
                // Clears the config block at the ordinal position plus one; for image position
                // 0x12 that is 13.
                eepromProgrammingFunctions.ClearIFBConfigEeprom(GetOrdinalPosition() + 1);
            });
        }

        public void ClearIFB2ConfigEepromIfNecessary()
        {
            if (cypressFirmwareImage.IsDifferentImageType()) ClearIFB2ConfigEeprom();
        }

        private void rbSelected_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while ReadDevice sets the button; a user change rewrites the selection and
            // raises ReadDeviceAllEvent so listeners refresh.
            if (!inwrite)
            {
                SelectImage();
                FireReadDeviceAllEvent();
            }
        }

        public void SelectImage()
        {
            bool found = false;
            int i = 1;
            // Probes FPGA flash slots 1 to 10, reading each slot's image id at destination (i <<
            // 12) plus the FPGA IF destination code, and stops at the first whose id equals this
            // entry's FPGAImage.
            for (; i <= 10; i++)
            {
                string flashImageId = "x";
                // read imageidhex from flash to check that they match...
                deviceControl.DeviceConnector.SendEepromProgrammingFunctions(ifbFirmwareCodeEntry, HelperFunctions.EepromProgrammingFunctions.DeviceType.Flash, delegate (CMcsUsbFactoryNet device, HelperFunctions.EepromProgrammingFunctions eepromProgrammingFunctions)
                {
                    flashImageId = eepromProgrammingFunctions.GetImageIdFromFlash((CFirmwareDestinationNet)((i << 12) + (int)ifbFirmwareCodeEntry.destinationcode));
                });
                if (flashImageId == cypressFirmwareImage.FPGAImage)
                {
                    found = true;
                    break;
                }
            }
            // With no match nothing is written and the previous selection stays.
            if (found)
            {
                deviceControl.DeviceConnector.SendEepromProgrammingFunctions(ifbFirmwareCodeEntry, HelperFunctions.EepromProgrammingFunctions.DeviceType.Eeprom, delegate (CMcsUsbFactoryNet device, HelperFunctions.EepromProgrammingFunctions eepromProgrammingFunctions)
                {
                    // Packs the Cypress position above the zero-based FPGA slot: position 0x02
                    // with a match at i = 3 gives 0x202.
                    eepromProgrammingFunctions.WriteIFBGlobalEEprom(0, imagePosition << 8 | ((uint)i - 1));
                });
            }
        }
    }
}
