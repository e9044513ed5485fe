/*
 * Builds the IFB2 multiboot panel from the connector's multiboot ini. It adds one FPGA row per
 * listed slot plus one fixed flash area, then one Cypress row per USB key of the connected device
 * type, all reporting into a shared status and progress bar. Selecting the panel, pressing Refresh
 * or a request from any Cypress row rereads all rows, FPGA rows first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DataStructures;
using TalvoTro.HelperFunctions;
using TalvoTro.UserControls;

namespace TalvoTro.DeviceControls
{
    public partial class IFB2_Multiboot : UserControl, IDeviceControlBase
    {
        private readonly List<IFB2FPGAMultiBootEntry> fpgaEntries = new List<IFB2FPGAMultiBootEntry>();
        private readonly List<IFB2CypressMultiBootEntry> cypressEntries = new List<IFB2CypressMultiBootEntry>();
        public DeviceControlBase DeviceControl { get; }

        /// <summary>
        /// Panel listed as "Multiboot" for IFB devices within the IFB2 multiboot group.
        /// </summary>
        public IFB2_Multiboot(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "Multiboot", new[] { "IFB" }, GroupIdentifier.Groups.IFB2_Multiboot_Group);
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;
        }

        /// <summary>
        /// One FPGA row per slot of the [Altera] section of Multiboot-IFB2.ini plus the
        /// FlashArea2FPGAFirmware row, then one Cypress row per key of the [USB-section] of the
        /// device type, stacked below the designer controls.
        /// </summary>
        private void FirstShown()
        {
            var ini = DeviceControl.DeviceConnector.IFB2MultiBootIni;
            var offsets = new List<CFirmwareDestinationNet>();
            // Slot keys are decimal and are shifted into a destination value: key "2" gives 2 <<
            // 12 = 0x2000. A key that is not a decimal integer makes int.Parse throw and stops the
            // panel build.
            foreach (var slot in ini["Altera"].AllKeys)
                offsets.Add((CFirmwareDestinationNet)(int.Parse(slot) << 12));
            // The fixed flash area is appended last, so its row sits below all the ini slots.
            offsets.Add(CFirmwareDestinationNet.FlashArea2FPGAFirmware);

            // Rows start 6 pixels below the Refresh button; with the designer's y of 60 and height
            // of 23, the first row begins at 89.
            int y = btRefresh.Bottom + 6;
            foreach (var offset in offsets)
            {
                var entry = new IFB2FPGAMultiBootEntry { Location = new System.Drawing.Point(3, y) };
                Controls.Add(entry);
                entry.FirstShown(DeviceControl, offset);
                entry.fpgaFirmwareImage.OnUpdateFirmwareStatusChangeEvent += statusAndProgress.SetStatusText;
                entry.fpgaFirmwareImage.OnUpdateFirmwareProgressEvent += statusAndProgress.SetProgress;
                fpgaEntries.Add(entry);
                y += entry.Height;
            }

            string section = DeviceControl.DeviceConnector.McsUsbUpdateIniFileSection;
            // Cypress keys are hex and are shifted by 8: key "1A" gives 0x1A << 8 = 0x1A00. The
            // section name is read once and handed to each row as its CypressMultibootSection.
            foreach (var key in ini["USB-" + section].AllKeys)
            {
                var entry = new IFB2CypressMultiBootEntry { Location = new System.Drawing.Point(3, y), CypressMultibootSection = section };
                Controls.Add(entry);
                entry.FirstShown(DeviceControl, (CFirmwareDestinationNet)(Convert.ToInt32(key, 16) << 8));
                entry.cypressFirmwareImage.OnUpdateFirmwareStatusChangeEvent += statusAndProgress.SetStatusText;
                entry.cypressFirmwareImage.OnUpdateFirmwareProgressEvent += statusAndProgress.SetProgress;
                // Lets a single Cypress row trigger a reread of every FPGA and Cypress row, not
                // just itself.
                entry.ReadDeviceAllEvent += ReadDevice;
                cypressEntries.Add(entry);
                y += entry.Height;
            }

            // The panel ends exactly at the bottom of the last row, with no margin below it.
            Height = y;
            statusAndProgress.FixWidth();
        }

        private void SelectedEvent()
        {
            ReadDevice();
        }

        private void ReadDevice()
        {
            foreach (var entry in fpgaEntries)
                entry.ReadDevice();
            foreach (var entry in cypressEntries)
                entry.ReadDevice();
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }
    }
}
