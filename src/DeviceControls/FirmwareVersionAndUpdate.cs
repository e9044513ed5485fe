/*
 * Firmware tab that lists each firmware image from the device connector as a line inside a titled
 * group and reads versions from the device. The constructor only wires events; groups, lines and a
 * file watcher are built on first showing, and later selections or the Refresh button re-read
 * every line. Each line reports status and progress to the one shared status panel and asks this
 * control to query its version through the device connector. Changes to files in the watched
 * firmware folder refresh the matching line's file version.
 */
namespace TalvoTro.DeviceControls
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using TalvoTro.DataStructures;
    using TalvoTro.UserControls;

    public partial class FirmwareVersionAndUpdate : UserControl, IDeviceControlBase
    {
        private const string DefaultGroupName = "Firmware";

        /// <summary>
        /// Keyed by hierarchy text, so entries with the same hierarchy share one group.
        /// </summary>
        private readonly Dictionary<string, FirmwareVersionAndUpdateGroup> firmwareVersionAndUpdateGroups = new Dictionary<string, FirmwareVersionAndUpdateGroup>();
        /// <summary>
        /// Used both for file-change matching and by ReadDevice; filled only in FirstShown.
        /// </summary>
        private List<FirmwareVersionAndUpdateLine> firmwareVersionAndUpdateLines = new List<FirmwareVersionAndUpdateLine>();
        private System.IO.FileSystemWatcher fileSystemWatcher;

        public DeviceControlBase DeviceControl { get; }

        public FirmwareVersionAndUpdate(DataStructures.DeviceControlBaseCollection deviceControlBaseCollection)
        {
            this.InitializeComponent();

            // Only events are attached here; groups, lines and the watcher wait for FirstShown.
            this.DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, DefaultGroupName);
            this.DeviceControl.FirstShown += this.FirstShown;
            this.DeviceControl.SelectedEvent += this.SelectedEvent;
        }

        private void OnFileSystemChanged(object source, FileSystemEventArgs e)
        {
            // Watcher events arrive off the UI thread, so the handler re-runs itself synchronously
            // on the control's thread before touching any lines.
            if (this.InvokeRequired)
            {
                this.Invoke(new FileSystemEventHandler(this.OnFileSystemChanged), new object[] { source, e });
            }
            else
            {
                foreach (FirmwareVersionAndUpdateLine line in this.firmwareVersionAndUpdateLines)
                {
                    // Full paths are matched case-insensitively, and every matching line is
                    // refreshed, not just the first.
                    if (line.firmwareCodeEntry.filename.ToLower() == e.FullPath.ToLower())
                    {
                        line.UpdateFileVersion(false);
                    }
                }
            }
        }

        private void OnFileRenamed(object source, RenamedEventArgs e)
        {

        }

        private void FirstShown()
        {
            this.DeviceControl.DeviceConnector.GetMcsUsbUpdateIniFileSection();    // needed for firmware folder names.

            // start filesystem watcher.
            try
            {
                // Only last-write changes are reported. Any exception here, such as a missing
                // folder, is swallowed and leaves the tab without file watching.
                this.fileSystemWatcher = new FileSystemWatcher(this.DeviceControl.DeviceConnector.FirmwareFolder)
                {
                    NotifyFilter = NotifyFilters.LastWrite,
                    EnableRaisingEvents = true,
                };
                this.fileSystemWatcher.Changed += this.OnFileSystemChanged;
                this.fileSystemWatcher.Created += this.OnFileSystemChanged;
                this.fileSystemWatcher.Deleted += this.OnFileSystemChanged;
                this.fileSystemWatcher.Renamed += this.OnFileRenamed;
            }
            catch { }

            // Create a group control per firmware heirachy.
            foreach (FirmwareCodeEntry firmwareCodeEntry in this.DeviceControl.DeviceConnector.GetFirmwareCodeEntries())
            {
                string groupChoice = firmwareCodeEntry.hierarchy;
                // Entries with no hierarchy go into the group titled Firmware.
                if (groupChoice == null || groupChoice == "")
                {
                    groupChoice = DefaultGroupName;
                }

                FirmwareVersionAndUpdateGroup firmwareVersionAndUpdateGroup;
                if (this.firmwareVersionAndUpdateGroups.TryGetValue(groupChoice, out firmwareVersionAndUpdateGroup))
                {
                    firmwareVersionAndUpdateGroup = this.firmwareVersionAndUpdateGroups[groupChoice];
                }
                else
                {
                    firmwareVersionAndUpdateGroup = new FirmwareVersionAndUpdateGroup(this.DeviceControl);
                    firmwareVersionAndUpdateGroup.SetTitle(groupChoice);
                    // New groups are added to this control's children in the order they are first
                    // seen.
                    this.Controls.Add(firmwareVersionAndUpdateGroup);
                    this.firmwareVersionAndUpdateGroups.Add(groupChoice, firmwareVersionAndUpdateGroup);
                }

                // Events are wired per line, so status and progress from any line land in the
                // single shared panel.
                FirmwareVersionAndUpdateLine firmwareVersionAndUpdateLine = firmwareVersionAndUpdateGroup.InsertLine(this.DeviceControl, firmwareCodeEntry);
                firmwareVersionAndUpdateLine.OnUpdateFirmwareStatusChangeEvent += this.statusAndProgress.SetStatusText;
                firmwareVersionAndUpdateLine.OnUpdateFirmwareProgressEvent += this.statusAndProgress.SetProgress;
                firmwareVersionAndUpdateLine.UpdateLine += this.UpdateLine_UpdateLine;
                this.firmwareVersionAndUpdateLines.Add(firmwareVersionAndUpdateLine);
            }

            // Layout groups.
            int groupOffset = 0;
            // The group placed by the designer only reserves space and is hidden; the real groups
            // stack from offset 0.
            this.firmwareVersionAndUpdateGroup1.Visible = false;
            foreach (FirmwareVersionAndUpdateGroup firmwareVersionAndUpdateGroup in this.firmwareVersionAndUpdateGroups.Values)
            {
                this.DeviceControl.MoveYByOffset(firmwareVersionAndUpdateGroup, groupOffset);
                groupOffset += firmwareVersionAndUpdateGroup.Height;
            }
            // Status and Refresh sit below the placeholder in the designer, so its height is
            // subtracted: groups of 68 and 100 get offsets 0 and 68, then 168 - 68 = 100 is passed
            // for the height and both moves.
            groupOffset -= this.firmwareVersionAndUpdateGroup1.Height;
            this.DeviceControl.HeightByOffset(this, groupOffset);
            this.DeviceControl.MoveYByOffset(this.statusAndProgress, groupOffset);
            this.DeviceControl.MoveYByOffset(this.btRefresh, groupOffset);

            // Widen status to panel.
            this.statusAndProgress.FixWidth();
        }

        /// <summary>
        /// The query runs as a callback handed to the device connector's Send.
        /// </summary>
        private void UpdateLine_UpdateLine(FirmwareVersionAndUpdateLine line)
        {
            this.DeviceControl.DeviceConnector.Send<Mcs.Usb.CMcsUsbFactoryNet>(device =>
            {
                // Preset to uint.MaxValue so any failure leaves that value; success stores the
                // read version and status 0, a USB exception stores its Status, and other
                // exceptions are not caught here.
                line.firmwareCodeEntry.version = uint.MaxValue;
                try
                {
                    line.firmwareCodeEntry.version = device.GetFirmwareVersion(line.firmwareCodeEntry.destinationcode);
                    line.firmwareCodeEntry.versionstatus = 0;
                }
                catch (Mcs.Usb.CUsbExceptionNet e)
                {
                    line.firmwareCodeEntry.versionstatus = e.Status;
                }
            });
        }

        private void SelectedEvent()
        {
            this.ReadDevice();
        }

        /// <summary>
        /// Both selecting the tab and clicking Refresh end here, asking each line in insertion
        /// order to read from the device.
        /// </summary>
        private void ReadDevice()
        {
            // Do refresh here.
            foreach (FirmwareVersionAndUpdateLine line in this.firmwareVersionAndUpdateLines)
            {
                line.ReadDevice();
            }
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            this.ReadDevice();
        }

    }
}
