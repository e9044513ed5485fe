/*
 * Shows one row per multiboot slot of an interface board's flash, each row holding an FPGA image
 * and a Cypress image that report into a shared status and progress bar. The rows are built once
 * on first show. Selecting the panel or pressing Refresh rereads every row. Bulk clears and writes
 * slot by slot with the main form disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.HelperFunctions;
using TalvoTro.UserControls;

namespace TalvoTro.DeviceControls
{
    public partial class IFB1_Multiboot : UserControl, IDeviceControlBase
    {
        /// <summary>
        /// Holds the rows in slot order for ReadDevice and Bulk; it stays empty until FirstShown
        /// has run.
        /// </summary>
        private readonly List<IFB1MultibootEntry> multibootEntries = new List<IFB1MultibootEntry>();

        public DeviceControlBase DeviceControl { get; }

        /// <summary>
        /// One row per multiboot slot of the interface board.
        /// </summary>
        public IFB1_Multiboot(DataStructures.DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "Multiboot", new[] { "IFB1" }, GroupIdentifier.Groups.IFB1_Multiboot_Group);
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;
        }

        private void FirstShown()
        {
            int offset = 0;
            // The slot list is fixed at three flash indices, so the panel always has three rows
            // regardless of the device.
            foreach (CFirmwareDestinationNet slot in new[] { CFirmwareDestinationNet.CFIRMW_FLASH1_ALTERA_INDEX0, CFirmwareDestinationNet.CFIRMW_FLASH1_ALTERA_INDEX1, CFirmwareDestinationNet.CFIRMW_FLASH1_ALTERA_INDEX2 })
            {
                var multibootEntry = new IFB1MultibootEntry();
                // The row is initialised before it is positioned and added, so the Height used for
                // the next offset is the one it has after its own FirstShown.
                multibootEntry.FirstShown(DeviceControl, slot);
                multibootEntry.fpgaFirmwareImage.OnUpdateFirmwareStatusChangeEvent += statusAndProgress.SetStatusText;
                multibootEntry.fpgaFirmwareImage.OnUpdateFirmwareProgressEvent += statusAndProgress.SetProgress;
                multibootEntry.cypressFirmwareImage.OnUpdateFirmwareStatusChangeEvent += statusAndProgress.SetStatusText;
                multibootEntry.cypressFirmwareImage.OnUpdateFirmwareProgressEvent += statusAndProgress.SetProgress;
                multibootEntry.Top = offset;
                Controls.Add(multibootEntry);
                // Offsets accumulate, so rows of heights a and b put the third row at a+b. The
                // final total is the shift applied to the status and buttons.
                offset += multibootEntry.Height;
                multibootEntries.Add(multibootEntry);
            }

            // The rows sit above the status, which is moved down by their height.
            DeviceControl.MoveYByOffset(statusAndProgress, offset);
            DeviceControl.MoveYByOffset(btRefresh, offset);
            DeviceControl.MoveYByOffset(btBulk, offset);
            DeviceControl.HeightByOffset(this, offset);
            statusAndProgress.FixWidth();
        }

        private void SelectedEvent()
        {
            ReadDevice();
        }

        private void ReadDevice()
        {
            foreach (IFB1MultibootEntry multibootEntry in multibootEntries)
            {
                multibootEntry.ReadDevice();
            }
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }

        /// <summary>
        /// Writes the ticked images of all slots; a slot whose image type changes loses its part
        /// of the config memory first, while the flash still holds the old image id.
        /// </summary>
        private void btBulk_Click(object sender, EventArgs e)
        {
            DeviceControl.FireEnableMainForm(false);
            // The main form is enabled again even if a clear or write throws; the throw also ends
            // the loop for the remaining slots.
            try
            {
                foreach (IFB1MultibootEntry multibootEntry in multibootEntries)
                {
                    // Each slot is cleared right before its own writes, not all slots up front, so
                    // slot 0 is cleared and written before slot 1 is examined.
                    multibootEntry.ClearIFB1ConfigEepromIfNecessary();
                    multibootEntry.DoBulk();
                }
            }
            finally
            {
                DeviceControl.FireEnableMainForm(true);
            }
        }
    }
}
