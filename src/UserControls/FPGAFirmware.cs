/*
 * Shows one firmware target as two image rows, Default ("Normal") and Golden, plus two boot
 * selectors, and passes reads and bulk actions on to those four child controls. The constructor
 * gives each image control the entry resolved for its destination, and ReadDevice then refreshes
 * all four.
 */
using TalvoTro.DataStructures;
using TalvoTro.HelperFunctions;
using System.Windows.Forms;

namespace TalvoTro.UserControls
{
    public partial class FPGAFirmware : UserControl
    {
        /// <summary>
        /// Set only by the two-argument constructor; ReadDevice dereferences firmwareCodeEntry, so
        /// it needs that constructor.
        /// </summary>
        readonly DeviceControlBase deviceControl;
        readonly FirmwareCodeEntry firmwareCodeEntry;
        public FPGAFirmware()
        {
            InitializeComponent();
        }

        public FPGAFirmware(DeviceControlBase deviceControl, FirmwareCodeEntry firmwareCodeEntry)
        {
            InitializeComponent();
            this.deviceControl = deviceControl;
            this.firmwareCodeEntry = firmwareCodeEntry;
            // Only the second element of the returned tuple is passed on; the Normal and Golden
            // rows differ only in the destination asked for.
            fpgaFirmwareImageNormal.FirstShown(deviceControl, deviceControl.DeviceConnector.GetFirmwareCodeEntryFromOffset(firmwareCodeEntry, Mcs.Usb.CFirmwareDestinationNet.Default).Item2);
            fpgaFirmwareImageGolden.FirstShown(deviceControl, deviceControl.DeviceConnector.GetFirmwareCodeEntryFromOffset(firmwareCodeEntry, Mcs.Usb.CFirmwareDestinationNet.Golden).Item2);
            panelGolden.BackColor = Colors.GoldenImage;
        }

        public void ReadDevice()
        {
            lbTarget.Text = firmwareCodeEntry.nice_destinationname;
            fpgaFirmwareImageNormal.ReadDevice();
            fpgaFirmwareImageGolden.ReadDevice();
            // The boot selector gets Default first and Golden with TestBit second; the multi-boot
            // selector gets the same pair swapped.
            fpgaFirmwareBoot.ReadDevice(deviceControl, firmwareCodeEntry, Mcs.Usb.CFirmwareDestinationNet.Default, Mcs.Usb.CFirmwareDestinationNet.Golden | Mcs.Usb.CFirmwareDestinationNet.TestBit);
            fpgaFirmwareMultiBoot.ReadDevice(deviceControl, firmwareCodeEntry, Mcs.Usb.CFirmwareDestinationNet.Golden | Mcs.Usb.CFirmwareDestinationNet.TestBit, Mcs.Usb.CFirmwareDestinationNet.Default);
        }
        public void DoBulk()
        {
            fpgaFirmwareBoot.DoBulk();
            fpgaFirmwareMultiBoot.DoBulk();
            fpgaFirmwareImageGolden.DoBulk();
            fpgaFirmwareImageNormal.DoBulk();
        }

    }
}
