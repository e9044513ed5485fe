/*
 * Shows one FPGA multiboot slot of an IFB-2 device and forwards reading to the embedded
 * FPGAFirmwareImage. FirstShown must run before ReadDevice: it labels the slot, finds the "FPGA
 * IF" entry, resolves the code entry for the given flash offset and hands that entry to
 * fpgaFirmwareImage.
 */
using Mcs.Usb;
using TalvoTro.DataStructures;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace TalvoTro.UserControls
{
    public partial class IFB2FPGAMultiBootEntry : UserControl
    {
        DeviceControlBase deviceControl;
        FirmwareCodeEntry ifbFirmwareCodeEntry;
        FirmwareCodeEntry firmwareCodeEntry;

        public IFB2FPGAMultiBootEntry()
        {
            InitializeComponent();
        }

        public void FirstShown(DeviceControlBase deviceControl, CFirmwareDestinationNet firmwareDestinationOffset)
        {
            // The FlashArea2FPGAFirmware slot gets no number; the others show their image position
            // in decimal.
            if (firmwareDestinationOffset == CFirmwareDestinationNet.FlashArea2FPGAFirmware)
                label.Text = "";
            else
                label.Text = deviceControl.DeviceConnector.GetImagePositionFromDestinationOffset(firmwareDestinationOffset).ToString();

            this.deviceControl = deviceControl;
            // find out about some firmwareselection
            foreach (FirmwareCodeEntry entry in deviceControl.DeviceConnector.GetFirmwareCodeEntries())
            {
                if (entry.nice_destinationname == "FPGA IF") ifbFirmwareCodeEntry = entry;
            }

            (string docfilename, FirmwareCodeEntry firmwareCodeEntry) = deviceControl.DeviceConnector.GetFirmwareCodeEntryFromOffset(ifbFirmwareCodeEntry, firmwareDestinationOffset);
            this.firmwareCodeEntry = firmwareCodeEntry;
            tbMultiBootImage.Text = docfilename;

            // A slot whose user-section bits mark it as gold is tinted with the golden image
            // color.
            if((firmwareCodeEntry.destinationcode & CFirmwareDestinationNet.UserSectionMask) == CFirmwareDestinationNet.UserSectionGold)
                this.BackColor = Colors.GoldenImage;

            fpgaFirmwareImage.FirstShown(deviceControl, firmwareCodeEntry);
        }



        public void ReadDevice()
        {
            fpgaFirmwareImage.ReadDevice();
        }
    }
}
