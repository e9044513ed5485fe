/*
 * Builds a panel of programmable-logic flash rows. On first show it asks the device connector for
 * firmware code entries and, for each one, stacks a flash configuration line and then a firmware
 * row, all reporting into one shared status and progress bar. Selecting the panel or pressing
 * Refresh rereads every row from the device. Bulk writes through the firmware rows only, with the
 * main form disabled. The two lists are filled only in FirstShown, so reading and Bulk depend on
 * it having run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalvoTro.DataStructures;
using TalvoTro.HelperFunctions;
using TalvoTro.UserControls;

namespace TalvoTro.DeviceControls
{
    public partial class FPGA_Flash : UserControl, IDeviceControlBase
    {
        /// <summary>
        /// Kept so ReadDevice can still reach the configuration lines after they become child
        /// controls.
        /// </summary>
        private readonly List<FlashConfigurationLine> flashConfigurationLines = new List<FlashConfigurationLine>();
        /// <summary>
        /// Holds the firmware rows in the same entry order as the configuration lines; these are
        /// the only rows that take part in Bulk.
        /// </summary>
        private readonly List<FPGAFirmware> fpgaFirmwares = new List<FPGAFirmware>();

        public DeviceControlBase DeviceControl { get; }

        /// <summary>
        /// Flash line and image rows of every destination with a programmable-logic flash.
        /// </summary>
        public FPGA_Flash(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();
            // Registers the panel as "Flash" for devices matching "FPGA" in the FPGA group; the
            // two callbacks wired below drive all later work.
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "Flash", new[] { "FPGA" }, GroupIdentifier.Groups.FPGA_Group);
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;
        }

        private void FirstShown()
        {
            int offset = 0;
            // Each entry yields two rows in turn, so two entries give line, firmware, line,
            // firmware from top to bottom. With no entries, offset stays 0 and nothing is moved.
            foreach (FirmwareCodeEntry firmwareCodeEntry in DeviceControl.DeviceConnector.GetFirmwareCodeEntriesFromFPGA())
            {
                var flashConfigurationLine = new FlashConfigurationLine(DeviceControl, firmwareCodeEntry);
                flashConfigurationLine.StatusTextChange += statusAndProgress.SetStatusText;
                flashConfigurationLine.Progress += statusAndProgress.SetProgress;
                flashConfigurationLines.Add(flashConfigurationLine);
                offset = AddRow(flashConfigurationLine, offset);

                var fpgaFirmware = new FPGAFirmware(DeviceControl, firmwareCodeEntry);
                // All four images of a firmware row share the single status bar, so the image that
                // reported most recently sets the text shown.
                fpgaFirmware.fpgaFirmwareImageNormal.OnUpdateFirmwareStatusChangeEvent += statusAndProgress.SetStatusText;
                fpgaFirmware.fpgaFirmwareImageNormal.OnUpdateFirmwareProgressEvent += statusAndProgress.SetProgress;
                fpgaFirmware.fpgaFirmwareImageGolden.OnUpdateFirmwareStatusChangeEvent += statusAndProgress.SetStatusText;
                fpgaFirmware.fpgaFirmwareImageGolden.OnUpdateFirmwareProgressEvent += statusAndProgress.SetProgress;
                fpgaFirmware.fpgaFirmwareBoot.OnUpdateFirmwareStatusChangeEvent += statusAndProgress.SetStatusText;
                fpgaFirmware.fpgaFirmwareBoot.OnUpdateFirmwareProgressEvent += statusAndProgress.SetProgress;
                fpgaFirmware.fpgaFirmwareMultiBoot.OnUpdateFirmwareStatusChangeEvent += statusAndProgress.SetStatusText;
                fpgaFirmware.fpgaFirmwareMultiBoot.OnUpdateFirmwareProgressEvent += statusAndProgress.SetProgress;
                fpgaFirmwares.Add(fpgaFirmware);
                offset = AddRow(fpgaFirmware, offset);
            }

            // The rows sit above the status, which is moved down by their height.
            DeviceControl.MoveYByOffset(statusAndProgress, offset);
            DeviceControl.MoveYByOffset(btRefresh, offset);
            DeviceControl.MoveYByOffset(btBulk, offset);
            DeviceControl.HeightByOffset(this, offset);
            statusAndProgress.FixWidth();
        }

        /// <summary>
        /// Places the row at offset and returns the next free y; a 30-pixel row at offset 0 lands
        /// at 0 and yields 30.
        /// </summary>
        private int AddRow(Control row, int offset)
        {
            row.Top = offset;
            Controls.Add(row);
            return offset + row.Height;
        }

        private void SelectedEvent()
        {
            ReadDevice();
        }

        private void ReadDevice()
        {
            // All configuration lines are read before any firmware row, not interleaved per entry.
            foreach (FlashConfigurationLine flashConfigurationLine in flashConfigurationLines)
            {
                flashConfigurationLine.ReadFromDevice();
            }
            foreach (FPGAFirmware fpgaFirmware in fpgaFirmwares)
            {
                fpgaFirmware.ReadDevice();
            }
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }

        /// <summary>
        /// Writes every ticked boot block and image of all destinations.
        /// </summary>
        private void btBulk_Click(object sender, EventArgs e)
        {
            DeviceControl.FireEnableMainForm(false);
            // The finally block re-enables the main form even if a DoBulk call throws. Such a
            // throw ends the loop, so the firmware rows after it are not written.
            try
            {
                foreach (FPGAFirmware fpgaFirmware in fpgaFirmwares)
                {
                    fpgaFirmware.DoBulk();
                }
            }
            finally
            {
                DeviceControl.FireEnableMainForm(true);
            }
        }
    }
}
