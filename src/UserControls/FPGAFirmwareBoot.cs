/*
 * Shows and rewrites the boot block that sits in flash beside an FPGA image. ReadDevice must be
 * called first: it stores the device, entry and destination codes that UpdateBootBlock and DoBulk
 * later use. It also sets the control's visibility, offset box and check boxes from what the flash
 * reports. UpdateBootBlock fetches the boot block bytes through the eeprom programming callback,
 * writes them to a temporary file, programs that file to the boot block destination and then calls
 * ReadDevice again so the display follows the new flash state. Status text from the update is
 * prefixed with "Init Block: " before it is raised.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DataStructures;
using TalvoTro.HelperFunctions;

namespace TalvoTro.UserControls
{
    public partial class FPGAFirmwareBoot : UserControl
    {
        /// <summary>
        /// Second destination code handed to CheckBootBlock; it stays none until ReadDevice sets
        /// it.
        /// </summary>
        private CFirmwareDestinationNet otherDestinationCode = CFirmwareDestinationNet.none;
        private DeviceControlBase deviceControl;
        private FirmwareCodeEntry firmwareCodeEntry;
        /// <summary>
        /// Used both to test whether the image has a flash offset and to choose which boot block
        /// GetBootBlock returns.
        /// </summary>
        private CFirmwareDestinationNet normalDestinationCode;

        public FPGAFirmwareBoot()
        {
            InitializeComponent();
        }

        public void ReadDevice(DeviceControlBase deviceControl, FirmwareCodeEntry firmwareCodeEntry, CFirmwareDestinationNet normalDestinationCode, CFirmwareDestinationNet otherDestinationCode)
        {
            this.otherDestinationCode = otherDestinationCode;
            this.deviceControl = deviceControl;
            this.firmwareCodeEntry = firmwareCodeEntry;
            this.normalDestinationCode = normalDestinationCode;

            // Only the MSRAM destination changes the caption from the designer's "B"; it is not
            // set back on later calls.
            if (normalDestinationCode == CFirmwareDestinationNet.FpgaIfMSRAM)
            {
                btWrite.Text = "M";
            }

            deviceControl.DeviceConnector.SendEepromProgrammingFunctions(firmwareCodeEntry, EepromProgrammingFunctions.DeviceType.Flash, (device, eepromProgrammingFunctions) =>
            {
                var flashDeviceInfo = new EepromProgrammingFunctions.FlashDeviceInfo(eepromProgrammingFunctions);
                if (flashDeviceInfo.FlashFound)
                {
                    // A negative offset for the entry's destination combined with the normal code
                    // means there is no flash region for it, so the control is hidden.
                    if (device.GetXilinxFlashOffset(firmwareCodeEntry.destinationcode | normalDestinationCode) >= 0)
                    {
                        Visible = true;

                        CFirmwareDestinationNet realDestinationCode = firmwareCodeEntry.destinationcode | CFirmwareDestinationNet.BootBlock;
                        int offset = device.GetXilinxFlashOffset(realDestinationCode);

                        if (offset >= 0)
                        {
                            // Shows the offset in 64 KiB units: 0x00A50000 >> 16 is 0xA5, shown as
                            // "00A5".
                            tbOffset.Text = (offset >> 16).ToString("X4");

                            bool[] oks = eepromProgrammingFunctions.CheckBootBlock(normalDestinationCode, otherDestinationCode);
                            cbOk.Checked = oks[0];
                            // Bulk is ticked only when both flags are false; {false, true} leaves
                            // it cleared, and a true first flag ticks the OK box instead.
                            cbBulk.Checked = !oks[0] && !oks[1];
                        }
                        else
                        {
                            Visible = false;
                        }
                    }
                    else
                    {
                        Visible = false;
                    }
                }
                else
                {
                    Visible = false;
                }
            });
        }

        public event OnUpdateFirmwareStatusChange OnUpdateFirmwareStatusChangeEvent;
        public event OnUpdateFirmwareProgress OnUpdateFirmwareProgressEvent;

        private void OnUpdateFirmwareStatusChange(string text)
        {
            OnUpdateFirmwareStatusChangeEvent?.Invoke("Init Block: " + text);
        }

        private void OnUpdateFirmwareProgress(int progress)
        {
            OnUpdateFirmwareProgressEvent?.Invoke(progress);
        }

        public void UpdateBootBlock()
        {
            // When CheckOverlay returns true nothing is written and the display is not refreshed.
            if (!deviceControl.DeviceConnector.CheckOverlay(firmwareCodeEntry))
            {
                var realDestinationCode = firmwareCodeEntry.destinationcode | CFirmwareDestinationNet.BootBlock;

                // GetTempFileName creates an empty file, so the OpenWrite below starts at position
                // zero with no old bytes left past the boot block.
                string filename = Path.GetTempFileName();
                // The update below reads this file after this call returns, so it relies on the
                // callback having written the boot block by then.
                deviceControl.DeviceConnector.SendEepromProgrammingFunctions(firmwareCodeEntry, EepromProgrammingFunctions.DeviceType.Flash, (device, eepromProgrammingFunctions) =>
                {
                    var bootblock = eepromProgrammingFunctions.GetBootBlock(normalDestinationCode);
                    using (var bw = new BinaryWriter(File.OpenWrite(filename)))
                    {
                        bw.Write(bootblock);
                    }
                });

                var factory = new CMcsUsbFactoryNet();
                // Status and progress go through the wrappers above, so every status line from the
                // update carries the "Init Block: " prefix.
                if (factory.UpdateFirmware(filename, deviceControl.DeviceConnector.DeviceEntry, realDestinationCode, OnUpdateFirmwareStatusChange, OnUpdateFirmwareProgress, false))
                {
                    OnUpdateFirmwareStatusChange("OK");
                }
                else
                {
                    OnUpdateFirmwareStatusChange("Failed");
                }

                // The temporary file is removed after either outcome; ReadDevice then re-reads the
                // offset and check boxes.
                File.Delete(filename);

                ReadDevice(deviceControl, firmwareCodeEntry, normalDestinationCode, otherDestinationCode);
            }
        }

        private void btWrite_Click(object sender, EventArgs e)
        {
            // The main form stays disabled during the write and the finally block re-enables it
            // even if the update throws; the progress reset after it runs only when no exception
            // escapes.
            deviceControl.FireEnableMainForm(false);
            try
            {
                UpdateBootBlock();
            }
            finally
            {
                deviceControl.FireEnableMainForm(true);
            }

            OnUpdateFirmwareProgress(0);
        }

        public void DoBulk()
        {
            // Runs only what ReadDevice decided: the box is ticked when neither boot block flag
            // was set.
            if (cbBulk.Checked)
            {
                UpdateBootBlock();
            }
        }
    }
}
