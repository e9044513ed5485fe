/*
 * One row of the multiboot table, pairing an FPGA image and a USB image that share a slot
 * position. FirstShown must run first: it finds the device's USB and FPGA IF entries, derives the
 * per-slot entries from the destination offset, fills the image list and hands the FPGA entry to
 * its child control. Choosing an image in the list writes its file names into both slot entries,
 * refreshes the children and raises ImageChanged. Before the FPGA child writes, a changed image
 * type prompts the user and, on OK, clears this position's part of the IFB config EEPROM.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DataStructures;
using TalvoTro.HelperFunctions;

namespace TalvoTro.UserControls
{
    public partial class IFB1MultibootEntry : UserControl
    {
        private DeviceControlBase deviceControl;
        private FirmwareCodeEntry usbFirmwareCodeEntry;
        private FirmwareCodeEntry ifbFirmwareCodeEntry;
        private FirmwareCodeEntry cypressFirmwareCodeEntry;
        private FirmwareCodeEntry fpgaFirmwareCodeEntry;
        /// <summary>
        /// Slot number derived from the destination offset; shown in the label and used to pick
        /// which config EEPROM portion is cleared.
        /// </summary>
        private uint Position;
        /// <summary>
        /// True while FirstShown sets the first selection, so the change handler neither overwrites
        /// filenames nor raises ImageChanged.
        /// </summary>
        private bool inReadDevice;

        public IFB1MultibootEntry()
        {
            InitializeComponent();
        }

        public void FirstShown(DeviceControlBase deviceControl, CFirmwareDestinationNet firmwareDestinationOffset)
        {
            fpgaFirmwareImage.BeforeWriteActionEvent += FpgaFirmwareImage_BeforeWriteActionEvent;
            Position = deviceControl.DeviceConnector.GetImagePositionFromDestinationOffset(firmwareDestinationOffset);
            label.Text = Position.ToString();
            this.deviceControl = deviceControl;

            foreach (var firmwareCodeEntry in deviceControl.DeviceConnector.GetFirmwareCodeEntries())
            {
                // "Bootloader" is only a fallback taken when nothing is set yet, while a "USB"
                // entry always replaces it whatever the order; for "FPGA IF" the last match wins.
                if (firmwareCodeEntry.nice_destinationname == "Bootloader" && usbFirmwareCodeEntry == null)
                {
                    usbFirmwareCodeEntry = firmwareCodeEntry;
                }
                if (firmwareCodeEntry.nice_destinationname == "USB")
                {
                    usbFirmwareCodeEntry = firmwareCodeEntry;
                }
                if (firmwareCodeEntry.nice_destinationname == "FPGA IF")
                {
                    ifbFirmwareCodeEntry = firmwareCodeEntry;
                }
            }

            // Item2 of the returned pair is the entry for this slot, derived from the base entry
            // and the offset.
            cypressFirmwareCodeEntry = deviceControl.DeviceConnector.GetFirmwareCodeEntryFromOffset(usbFirmwareCodeEntry, firmwareDestinationOffset).Item2;
            fpgaFirmwareCodeEntry = deviceControl.DeviceConnector.GetFirmwareCodeEntryFromOffset(ifbFirmwareCodeEntry, firmwareDestinationOffset).Item2;

            var multibootEntries = deviceControl.DeviceConnector.GetMultibootEntries();
            cbImageSelection.Items.Clear();
            cbImageSelection.Items.AddRange(multibootEntries);
            inReadDevice = true;
            // Selects the list entry that matches the FPGA destination, with the guard flag set so
            // the handler skips its work.
            cbImageSelection.SelectedItem = deviceControl.DeviceConnector.GetMultibootEntry(fpgaFirmwareCodeEntry.destinationcode);
            inReadDevice = false;
            fpgaFirmwareImage.FirstShown(deviceControl, fpgaFirmwareCodeEntry);
        }

        private void ClearIFB1ConfigEeprom()
        {
            deviceControl.DeviceConnector.SendEepromProgrammingFunctions(ifbFirmwareCodeEntry, EepromProgrammingFunctions.DeviceType.Eeprom, (device, eepromProgrammingFunctions) =>
            {
                eepromProgrammingFunctions.ClearIFBConfigEeprom(Position);
            }
            );
        }

        public void ClearIFB1ConfigEepromIfNecessary()
        {
            // The same image-type check as before a button write, but it clears without asking the
            // user.
            if (fpgaFirmwareImage.IsDifferentImageType())
            {
                ClearIFB1ConfigEeprom();
            }
        }

        private void FpgaFirmwareImage_BeforeWriteActionEvent(CancelEventArgs cancelEventArgs)
        {
            if (fpgaFirmwareImage.IsDifferentImageType())
            {
                // OK clears the config portion before the write proceeds; Cancel sets the flag so
                // FPGAFirmwareImage skips the write.
                if (MessageBox.Show("The image type is changing, therefore the config memory portion for this image will be deleted!", "The image type is changing", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    ClearIFB1ConfigEeprom();
                }
                else
                {
                    cancelEventArgs.Cancel = true;
                    return;
                }
            }
        }

        public void ReadDevice()
        {
            fpgaFirmwareImage.ReadDevice();
            // The Cypress child gets the FPGA IF entry together with its own slot entry on each
            // refresh.
            cypressFirmwareImage.ReadDevice(deviceControl, ifbFirmwareCodeEntry, cypressFirmwareCodeEntry);
        }

        public void DoBulk()
        {
            fpgaFirmwareImage.DoBulk();
            cypressFirmwareImage.DoBulk();
        }

        public delegate void ImageChangedDelegate();

        public event ImageChangedDelegate ImageChanged;

        private void FireImageChanged()
        {
            ImageChanged?.Invoke();
        }

        private void cbImageSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inReadDevice)
            {
                var multibootEntry = (DataStructures.IFB1MultibootEntry)cbImageSelection.SelectedItem;
                // A null selection, as after Remove sets the index to -1, gives empty filenames,
                // which makes the FPGA child erase instead of program.
                fpgaFirmwareCodeEntry.filename = multibootEntry?.AlteraFilename ?? "";
                cypressFirmwareCodeEntry.filename = multibootEntry?.UsbFilename ?? "";
                ReadDevice();
                FireImageChanged();
            }
        }

        public DataStructures.IFB1MultibootEntry ImageSelection
        {
            get => (DataStructures.IFB1MultibootEntry)cbImageSelection.SelectedItem;
            // Setting the selection outside FirstShown runs the change handler, so it also updates
            // filenames, refreshes and raises ImageChanged.
            set => cbImageSelection.SelectedItem = value;
        }

        private void btRemove_Click(object sender, EventArgs e)
        {
            // Clearing the selection runs the change handler first, which empties both filenames
            // and raises ImageChanged; the updates below then run with those empty names, and
            // ImageChanged is raised a second time.
            cbImageSelection.SelectedIndex = -1;
            fpgaFirmwareImage.UpdateFirmware();
            cypressFirmwareImage.UpdateFirmware();
            FireImageChanged();
        }
    }
}
