using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DataStructures;
using TalvoTro.HelperFunctions;

namespace TalvoTro.UserControls
{
    /// <summary>
    /// One firmware destination: the version in the device next to the version of its firmware
    /// file, coloured by FirmwareVersions.CompareFirmware, and the update from that file.
    /// </summary>
    public partial class FirmwareVersionAndUpdateLine : UserControl
    {
        private DeviceControlBase deviceControl;
        public FirmwareCodeEntry firmwareCodeEntry;

        public delegate void UpdateLineDelegate(FirmwareVersionAndUpdateLine line);

        public event OnUpdateFirmwareStatusChange OnUpdateFirmwareStatusChangeEvent;
        public event OnUpdateFirmwareProgress OnUpdateFirmwareProgressEvent;
        public event UpdateLineDelegate UpdateLine;

        public FirmwareVersionAndUpdateLine()
        {
            InitializeComponent();
        }

        public FirmwareVersionAndUpdateLine(DeviceControlBase deviceControl, FirmwareCodeEntry firmwareCodeEntry) : this()
        {
            this.deviceControl = deviceControl;
            this.firmwareCodeEntry = firmwareCodeEntry;
            lbName.Text = firmwareCodeEntry.nice_destinationname;
        }

        private void OnUpdateFirmwareStatusChange(string text)
        {
            OnUpdateFirmwareStatusChangeEvent?.Invoke(text);
        }

        private void OnUpdateFirmwareProgress(int progress)
        {
            OnUpdateFirmwareProgressEvent?.Invoke(progress);
        }

        public void ReadDevice()
        {
            UpdateFileVersion(true);
        }

        /// <summary>
        /// Shows the versions of the device and of the file. With readDevice false only the file is
        /// read again and the device version is the one last read. A file chosen with "..." keeps
        /// its equal-version colour apart (normalcolors false). A file without a version can't be
        /// written.
        /// </summary>
        public void UpdateFileVersion(bool readDevice)
        {
            if (readDevice)
            {
                deviceControl.DeviceConnector.UpdateFirmwareCodeEntryVersionAndSerialNumber(firmwareCodeEntry);
            }

            tbDeviceVersion.Text = firmwareCodeEntry.versionstatus == 0 ? DriverVersionNet.FormatVersion(firmwareCodeEntry.version) : "";
            if (firmwareCodeEntry.hasSerialNumber != FirmwareCodeEntry.SerialNumberType.None)
            {
                tbDeviceVersion.Text += " " + firmwareCodeEntry.SerialNumber;
            }

            tbFileName.Text = Path.GetFileName(firmwareCodeEntry.filename);
            bool fileFound = FirmwareFileVersionCache.GetFirmwareVersionFromFileCache(firmwareCodeEntry.filename, out uint fileVersion);
            if (fileFound)
            {
                tbFileVersion.Text = DriverVersionNet.FormatVersion(fileVersion);
            }
            else
            {
                tbFileVersion.Text = File.Exists(firmwareCodeEntry.filename) ? "invalid" : "missing";
            }
            btUpdate.Enabled = fileFound;

            (Color deviceColor, Color fileColor) = FirmwareVersions.CompareFirmware(firmwareCodeEntry.version, fileVersion, !firmwareCodeEntry.custom_file);
            tbDeviceVersion.BackColor = deviceColor;
            tbFileVersion.BackColor = fileColor;
        }

        private void btSelectFile_Click(object sender, EventArgs e)
        {
            var openFile = new OpenFileDialog() { FileName = firmwareCodeEntry.filename };
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                firmwareCodeEntry.filename = openFile.FileName;
                firmwareCodeEntry.custom_file = firmwareCodeEntry.filename != firmwareCodeEntry.orig_filename;
                UpdateFileVersion(false);
            }
        }

        /// <summary>
        /// Writes the file with the main form disabled. UpdateLine lets the host read the new
        /// version into firmwareCodeEntry, which is then shown.
        /// </summary>
        private void btUpdate_Click(object sender, EventArgs e)
        {
            deviceControl.FireEnableMainForm(false);
            try
            {
                new CMcsUsbFactoryNet().UpdateFirmware(firmwareCodeEntry.filename, deviceControl.DeviceConnector.DeviceEntry, firmwareCodeEntry.destinationcode, OnUpdateFirmwareStatusChange, OnUpdateFirmwareProgress, ((int)firmwareCodeEntry.destinationcode & ~0xFF) != 0);
                UpdateLine?.Invoke(this);
                UpdateFileVersion(false);
                OnUpdateFirmwareProgress(0);
            }
            finally
            {
                deviceControl.FireEnableMainForm(true);
            }
        }
    }
}
