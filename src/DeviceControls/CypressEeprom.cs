/*
 * A panel that dumps a Cypress EEPROM to a file. FirstShown fills in the file name, the address
 * and the size list; Read downloads the chosen size in 4 KiB blocks and writes them in order to
 * the file. FirstShown must populate the size list before Read runs, because the handler casts the
 * combo box's selected value to int. Selecting the panel or pressing Refresh reads registers
 * through registerList.
 */
using Mcs.Usb;
using TalvoTro.DataStructures;
using System;
using System.IO;
using System.Windows.Forms;

namespace TalvoTro.DeviceControls
{
    public partial class CypressEeprom : UserControl, IDeviceControlBase
    {
        private readonly RegisterList registerList;

        public DeviceControlBase DeviceControl { get; }

        public CypressEeprom(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "CypressEeprom", new[] { "FPGA" });
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;

            registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector);

        }

        #region IDeviceControl
        private void FirstShown()
        {
            tbFileName.Text = "eeprom.bin";
            tbEepromAddress.Text = "1";

            cbEepromSize.DisplayMember = "Text";
            cbEepromSize.ValueMember = "Value";

            // Each entry binds Text to the shown label and Value to the size in bytes, through
            // DisplayMember and ValueMember.
            var eepromSizes = new[]
            {
                new { Text = "8k (24LC64)", Value = 8192 },
                new { Text = "32k (24LC256)", Value = 32768 },
                new { Text = "64k (24LC512)", Value = 65536 },
                new { Text = "128k (24LC024)", Value = 131072 },
                new { Text = "256k (24LC024)", Value = 262144 },
            };

            cbEepromSize.DataSource = eepromSizes;
        }

        private void SelectedEvent()
        {
            ReadDevice();
        }

        private void ReadDevice()
        {
            registerList.ReadFromDevice();
        }
        #endregion

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            uint blocksize = 4 * 1024;
            var  eepromSize = (int) cbEepromSize.SelectedValue;
            // The result of TryParse is ignored, so a non-numeric address leaves eepromAddress at
            // 0.
            UInt32.TryParse(tbEepromAddress.Text, out var eepromAddress);


            DeviceControl.DeviceConnector.Send<CMcsUsbFactoryNet>(usbDevice =>
            {
                // FileMode.Create truncates an existing file; the writer and the file are closed
                // when the callback ends.
                using (var binWriter = new BinaryWriter(File.Open(tbFileName.Text, FileMode.Create, FileAccess.Write, FileShare.None)))
                {
                    // Reads start at offset 0 and step by blocksize while the offset is below
                    // eepromSize; for 8192 bytes that is two reads, at 0 and at 4096.
                    for (UInt32 i = 0; i < eepromSize; i += blocksize)
                    {
                        var data = usbDevice.DownloadFirmware((CFirmwareDestinationNet)eepromAddress, i, blocksize);
                        binWriter.Write(data);
                    }
                }
            });


        }

        private void bntFileSelect_Click(object sender, EventArgs e)
        {
            // The chosen path only fills tbFileName; nothing is written until Read is pressed.
            var saveFile = new SaveFileDialog() { Filter = "bin files (*.bin)|*.bin|All files (*.*)|*.*", FilterIndex = 2, RestoreDirectory = true };
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                tbFileName.Text = saveFile.FileName;
            }
        }
    }
}
