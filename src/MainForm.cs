/*
 * Connects the window to attached USB devices, to a choice of device type and to the settings
 * stored in the ini file's "MainForm" section. At startup the folder settings come from the ini
 * file and then the command line, and RefreshDeviceConnector builds a new DeviceConnector, fills
 * the device-type list and selects a device. USB arrival and removal events, and the device combo,
 * drive RefreshDeviceList and then RefreshDevice, which also picks the device type. Changing the
 * type rebuilds the tab pages of device controls through BuildTabPages. Recent devices and types
 * are kept as ten-slot most-recent-first histories in the ini, and the window bounds are saved on
 * close.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using Mcs.Usb;
using Branelor.ToolsSrc;
using TalvoTro.DataStructures;

namespace TalvoTro
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Size of each history list (keys "DeviceHistory0".."DeviceHistory9" and
        /// "DeviceTypeHistory0".."DeviceTypeHistory9"); CheckLocation also uses it as a pixel
        /// tolerance.
        /// </summary>
        private const int HistoryNumberOfEntries = 10;
        /// <summary>
        /// Owns talvoTroIni, whose "MainForm" section holds window bounds, folder settings and both
        /// histories.
        /// </summary>
        private readonly ConfigurationConnector ConfigurationConnector = new ConfigurationConnector();
        /// <summary>
        /// Device list built with the bootloader custom ID; its arrival and removal events call
        /// DeviceArrivalRemoval.
        /// </summary>
        private readonly CMcsUsbListNet mcsUsbListNet = new CMcsUsbListNet(DeviceEnumNet.DEV_CUSTOM_ID_MCS_BOOTLOADER);
        private readonly FolderSelection folderSelection = new FolderSelection();
        /// <summary>
        /// Device types keyed by SectionName, so a stored section name can be turned back into the
        /// entry shown in cbSelectedDeviceType.
        /// </summary>
        private readonly Dictionary<string, DeviceTypeEntry> deviceTypeEntries = new Dictionary<string, DeviceTypeEntry>();
        /// <summary>
        /// Replaced with a new instance on each RefreshDeviceConnector, so nothing should keep a
        /// reference across a refresh.
        /// </summary>
        private DeviceConnector DeviceConnector;
        /// <summary>
        /// Holds all device-control tab pages; null while no device type is selected.
        /// </summary>
        private DeviceControls.EmptyTabControlOnPanel baseTabPage;
        /// <summary>
        /// Same value as the AutoScaleDimensions set in InitializeComponent.
        /// </summary>
        public SizeF DPIDesigned = new SizeF(6f, 13f);

        /// <summary>
        /// Set when a USB change arrives while the form is disabled; deviceControl_EnableMainForm
        /// acts on it once the form is enabled again.
        /// </summary>
        private bool refreshDeviceNeeded;
        /// <summary>
        /// True while RefreshDeviceList chooses a device itself, so
        /// cbSelectedDevice_SelectedIndexChanged does not add that choice to the history.
        /// </summary>
        private bool automaticDeviceSelection;
        /// <summary>
        /// True while RefreshDevice sets the device type, so the type handler does not add it to
        /// the type history.
        /// </summary>
        private bool selectedDeviceTypeSelectedBySoftware = false;

        public MainForm()
        {

            InitializeComponent();
            // Runs before the form is shown; the designer sets StartPosition to Manual, so the
            // Location read from the ini is kept.
            SetPositionAndSize();
            // Must exist before RefreshDeviceConnector, because
            // UpdateSelectedDeviceTypeHistoryMenu fills this menu's items.
            cbSelectedDeviceType.ContextMenuStrip = new ContextMenuStrip();

            // ToString(3) gives major.minor.build, e.g. "TalvoTro - Version 1.2.3".
            Text += " - Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            
            mcsUsbListNet.DeviceArrival += DeviceArrivalRemoval;
            mcsUsbListNet.DeviceRemoval += DeviceArrivalRemoval;

            // The ini values come first and the command line overrides them; DeviceConnector is
            // only built afterwards, from the final folderSelection.
            ReadFolderConfigurationFromIni();
            OverwriteFolderConfigurationFromCommandlineArgument();
            RefreshDeviceConnector();
        }

        #region MainForm Layout

        /// <summary>
        /// Keeps the stored size from being smaller than the current form size, so zeros from a
        /// first run with no ini entries end up as the designer size.
        /// </summary>
        private void CheckSize(ref int width, ref int height)
        {
            if (width < this.Size.Width)
                width = this.Size.Width;

            if (height < this.Size.Height)
                height = this.Size.Height;
        }

        /// <summary>
        /// Snaps a position back onto the working area of the screen that holds (x, y) or is
        /// nearest to it. A window may stick out up to HistoryNumberOfEntries (10) pixels before it
        /// is moved. With left 0, right 1920 and width 1000: x = -5 stays, x = -20 becomes 0, x =
        /// 930 stays, and x = 931 becomes 920.
        /// </summary>
        private void CheckLocation(ref int x, ref int y, int width, int height)
        {
            Rectangle workingArea = Screen.GetWorkingArea(new Point(x, y));
            
            if (x < workingArea.Left - HistoryNumberOfEntries)
                x = workingArea.Left;
            else if (x > workingArea.Right - width + HistoryNumberOfEntries)
                x = workingArea.Right - width;

            if (y < workingArea.Top - HistoryNumberOfEntries)
                y = workingArea.Top;
            else if (y > workingArea.Bottom - height + HistoryNumberOfEntries)
                y = workingArea.Bottom - height;
        }

        /// <summary>
        /// Missing keys read as 0, which is state Normal and a size that CheckSize raises to the
        /// current form size.
        /// </summary>
        private void SetPositionAndSize()
        {
            IniFileSection iniFileSection = ConfigurationConnector.talvoTroIni["MainForm"];

            FormWindowState windowState = (FormWindowState)iniFileSection.GetInt("WindowState", 0);

            int left = iniFileSection.GetInt("Left", 0);
            int top = iniFileSection.GetInt("Top", 0);
            int width = iniFileSection.GetInt("Width", 0);
            int height = iniFileSection.GetInt("Height", 0);

            // The size is fixed first, because CheckLocation needs the final width and height to
            // test the right and bottom edges.
            CheckSize(ref width, ref height);
            Size = new Size(width, height);

            CheckLocation(ref left, ref top, width, height);
            this.Location = new Point(left, top);

            // Applied last, after the normal bounds are set from the ini.
            WindowState = windowState;
        }

        #endregion

        #region Device Selection

        /// <summary>
        /// Rebuilds everything that depends on the folder settings: the read-only path boxes, a new
        /// DeviceConnector, the device-type list and its dictionary, the type history menu and then
        /// the device list.
        /// </summary>
        private void RefreshDeviceConnector()
        {
            tbFirmwareFolder.Text = folderSelection.FirmwareFolder;
            tbIniFileFolder.Text = folderSelection.IniFileFolder;
            tbIniFileName.Text = folderSelection.McsUsbUpdateIniFileName;

            // Built from folderSelection as it is now, so folderSelection must already hold the
            // final settings.
            DeviceConnector = new DeviceConnector(ConfigurationConnector, folderSelection);

            cbSelectedDeviceType.Items.Clear();
            deviceTypeEntries.Clear();

            DeviceTypeEntry[] entries = DeviceConnector.GetDeviceTypeEntries();
            this.cbSelectedDeviceType.Items.AddRange(entries);

            foreach(var entry in entries)
            {
                // Dictionary.Add throws if two entries share a SectionName.
                deviceTypeEntries.Add(entry.SectionName, entry);
            }

            // Runs after the dictionary is filled, because the menu only shows history section
            // names found in deviceTypeEntries.
            UpdateSelectedDeviceTypeHistoryMenu();

            // true empties the device combo, so the selection starts over from the history.
            RefreshDeviceList(true);
        }

        /// <summary>
        /// While a device control has the form disabled, no refresh is done now; the change is
        /// remembered in refreshDeviceNeeded.
        /// </summary>
        void DeviceArrivalRemoval(CMcsUsbListEntryNet entry)
        {
            if (panel1.Enabled)
                RefreshDeviceList(false);
            else
                refreshDeviceNeeded = true;
        }
        
        /// <summary>
        /// Syncs cbSelectedDevice with the connected devices and selects one. The choice order is
        /// the most recent history entry that is connected, otherwise the current selection if
        /// still present, otherwise the first item. If no device is connected, the handler is
        /// called directly so the device fields get cleared.
        /// </summary>
        private void RefreshDeviceList(bool do_reselection)
        {
            automaticDeviceSelection = true;

            if (do_reselection)
                cbSelectedDevice.Items.Clear();

            CMcsUsbListEntryNet[] usbListEntries = mcsUsbListNet.GetUsbListEntries();

            foreach (CMcsUsbListEntryNet usbListEntry in usbListEntries)
            {
                // Contains compares with Equals, so devices already listed keep their place and
                // their selection.
                if (!cbSelectedDevice.Items.Contains(usbListEntry))
                    cbSelectedDevice.Items.Add(usbListEntry);
            }

            // Copied first, because items cannot be removed from the collection while it is being
            // enumerated.
            List<object> removal_items = new List<object>();
            foreach (var item in cbSelectedDevice.Items)
                removal_items.Add(item);

            // Mono's ComboBox raises SelectedIndexChanged for another item while an earlier one is
            // removed; the selection below decides the device.
            cbSelectedDevice.SelectedIndexChanged -= cbSelectedDevice_SelectedIndexChanged;
            foreach (var item in removal_items)
            {
                if (!usbListEntries.Contains(item))
                    cbSelectedDevice.Items.Remove(item);
            }
            cbSelectedDevice.SelectedIndexChanged += cbSelectedDevice_SelectedIndexChanged;

            // The history is checked even when the current item is still present, so the most
            // recent connected history device wins.
            CMcsUsbListEntryNet historyEntry = GetHistoryEntry(usbListEntries);

            if (historyEntry != null)
                cbSelectedDevice.SelectedItem = historyEntry;

            // The else belongs to the inner if: it runs only when the list is empty, and then
            // RefreshDevice gets a null entry.
            if (cbSelectedDevice.SelectedItem == null)
                if (cbSelectedDevice.Items.Count > 0)
                    cbSelectedDevice.SelectedIndex = 0;
                else
                   cbSelectedDevice_SelectedIndexChanged(null, null);

            automaticDeviceSelection = false;
        }

        /// <summary>
        /// Passes the selected device to DeviceConnector, shows its IDs, speed and hardware
        /// revision, and then selects the device type that DeviceConnector reports.
        /// </summary>
        private void RefreshDevice()
        {
            CMcsUsbListEntryNet deviceEntry = (CMcsUsbListEntryNet)cbSelectedDevice.SelectedItem;

            // A different device (or none) clears the type selection, so the tab pages of the old
            // device's type are not kept.
            if (DeviceConnector.DeviceEntry == null || !DeviceConnector.DeviceEntry.Equals(deviceEntry))
                cbSelectedDeviceType.SelectedItem = null;

            DeviceConnector.SetDeviceEntry(deviceEntry);

            if (deviceEntry != null)
            {
                // Shows hex and decimal, e.g. vendor 4660 gives "0x1234 - 4660".
                tbVendorID.Text = "0x" + ((uint)deviceEntry.DeviceId.IdVendor).ToString("X4") + " - " + deviceEntry.DeviceId.IdVendor.ToString();
                tbProductID.Text = "0x" + ((uint)deviceEntry.DeviceId.IdProduct).ToString("X4") + " - " + deviceEntry.DeviceId.IdProduct.ToString();
                tbDeviceBCD.Text = "0x" + deviceEntry.DeviceId.BcdDevice.ToString("X4");

                // The callback gets the device from DeviceConnector and reads both speeds and the
                // hardware revision from it.
                DeviceConnector.Send<CMcsUsbNet>((device) =>
                {
                    McsUsbSpeedEnumNet deviceSpeed = device.GetDeviceSpeed();
                    McsUsbSpeedEnumNet deviceCapableSpeed = device.GetDeviceCapableSpeed();

                    // The capable speed is added only when its enum value is greater, e.g. "High
                    // (Super available)"; otherwise only the current speed is shown.
                    tbUSBSpeed.Text = deviceSpeed.ToString() +
                        ((int)deviceCapableSpeed > (int)deviceSpeed ? " (" + deviceCapableSpeed.ToString() + " available)" : "");
                    tbHWRevision.Text = device.GetHardwareRevision();
                });
            }
            else
            {
                tbVendorID.Text = "";
                tbProductID.Text = "";
                tbDeviceBCD.Text = "";
                tbUSBSpeed.Text = "";
                tbHWRevision.Text = "";
            }

            selectedDeviceTypeSelectedBySoftware = true;
            // The section name must be a key in deviceTypeEntries, or the indexer throws
            // KeyNotFoundException.
            if (DeviceConnector.McsUsbUpdateIniFileSection != null)
                cbSelectedDeviceType.SelectedItem = deviceTypeEntries[DeviceConnector.McsUsbUpdateIniFileSection];
            selectedDeviceTypeSelectedBySoftware = false;
        }

        /// <summary>
        /// The type must implement IDeviceControlBase and have a constructor taking one
        /// DeviceControlBaseCollection. baseTabPage must already exist, since the page is added to
        /// it under the control's Hierarchy.
        /// </summary>
        private TabPage CreateTabPage(Type type)
        {
            var collection = new DataStructures.DeviceControlBaseCollection(ConfigurationConnector, DeviceConnector, this);
            var deviceControlInterface = (IDeviceControlBase)Activator.CreateInstance(type, new object[] { collection });
            var deviceControl = deviceControlInterface.DeviceControl;

            // Lets the control disable the form during long actions and report use of the device,
            // which moves it to the top of the device history.
            deviceControl.EnableMainForm += deviceControl_EnableMainForm;
            deviceControl.TellDeviceWasUsed += deviceControl_TellDeviceWasUsed;

            return baseTabPage.AddControl(deviceControlInterface, deviceControl.Hierarchy);
        }

        private void deviceControl_TellDeviceWasUsed()
        {
            AddCurrentDeviceToHistory();
        }

        /// <summary>
        /// Application.DoEvents lets the enabled state take effect on screen before control goes
        /// back to the calling device control.
        /// </summary>
        void deviceControl_EnableMainForm(bool enable)
        {
            panel1.Enabled = enable;
            panel2.Enabled = enable;
            Application.DoEvents();

            if (enable && refreshDeviceNeeded)
            {
                // Cleared before the refresh so a new USB event during it can set it again.
                refreshDeviceNeeded = false;
                RefreshDeviceList(false);
            }
        }

        /// <summary>
        /// Drops any old tab container and, if a type is selected, builds a new one. Pages come
        /// first from DeviceControlSelection entries that match the type, then from
        /// DeviceConnector's control dictionary for types that have no selection entry.
        /// </summary>
        private void BuildTabPages()
        {
            DeviceControlSelection selection = new DeviceControlSelection(DeviceConnector);

            if (baseTabPage != null)
            {
                // Controls are cleared and the panel detached before Dispose, so nothing of the
                // old type stays on panel2.
                baseTabPage.ClearControls();
                panel2.Controls.Remove(baseTabPage);
                baseTabPage.Dispose();
                baseTabPage = null;
            }

            if (cbSelectedDeviceType.SelectedItem != null)
            {
                var collection = new DataStructures.DeviceControlBaseCollection(ConfigurationConnector, DeviceConnector, this);
                baseTabPage = DeviceControls.EmptyTabControlOnPanel.CreateEmptyTabControlOnPanel(panel2, collection);


                // The container's own control also reports device use, like each page added by
                // CreateTabPage.
                baseTabPage.DeviceControl.TellDeviceWasUsed += deviceControl_TellDeviceWasUsed;

                foreach (DeviceControlSelection.ControlSelectionEntry entry in selection.Get())
                {
                    if (entry.DeviceSelection.Selected((DeviceTypeEntry)cbSelectedDeviceType.SelectedItem))
                        CreateTabPage(entry.UserControlType);
                }


                // Item4 of each value is the control type; those not found in the selection list
                // still get a page, with a note in its title.
                var dictionary = DeviceConnector.GetDeviceControlDictionary();

                foreach (var key in dictionary.Keys)
                {
                    System.Reflection.TypeInfo typeInfo = dictionary[key].Item4;

                    bool found = false;
                    foreach (DeviceControlSelection.ControlSelectionEntry entry in selection.Get())
                    {
                        if (entry.UserControlType == typeInfo)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        var tabPage = CreateTabPage(typeInfo);
                        tabPage.Text += " - Add Page in DeviceControlMatrix";
                    }
                }

                baseTabPage.Selected();
            }
        }

        /// <summary>
        /// Only a user's choice goes to the history; automaticDeviceSelection covers choices made
        /// by RefreshDeviceList.
        /// </summary>
        private void cbSelectedDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshDevice();
            if (!automaticDeviceSelection)
                AddCurrentDeviceToHistory();
        }

        /// <summary>
        /// Keeps a most-recent-first list in keys basekey0..basekey9 and puts newvalue in slot 0.
        /// Older values move down one slot, an earlier copy of newvalue is dropped, and the value
        /// in slot 9 falls off. Nothing is written or saved when newvalue is null or already in
        /// slot 0. Example: A,B,C plus D gives D,A,B,C; A,B,C plus B gives B,A,C.
        /// </summary>
        private void AddToHistory(string basekey, string newvalue)
        {
            IniFileSection mainFormSection = ConfigurationConnector.talvoTroIni["MainForm"];

            int number = 0;
            string value = mainFormSection.GetString(basekey + number.ToString(), "");

            if (newvalue != null && value != newvalue)
            {
                mainFormSection.SetString(basekey + number.ToString(), newvalue);

                int i = 1;
                number = 1;
                while (number < HistoryNumberOfEntries)
                {
                    string ivalue = mainFormSection.GetString(basekey + i.ToString(), "");
                    ++i;

                    // value holds the entry that moves into slot number; when it equals newvalue
                    // it is skipped and the read index i moves one further.
                    if (value != newvalue)
                    {
                        mainFormSection.SetString(basekey + number.ToString(), value);
                    }
                    else
                    {   // User selected already existing device from history, now the next entry should be used
                        ivalue = mainFormSection.GetString(basekey + i.ToString(), "");
                        ++i;
                    }
                    value = ivalue;
                    ++number;
                }

                ConfigurationConnector.talvoTroIni.Save();
            }
        }

        private void AddCurrentDeviceToHistory()
        {
            // A null DeviceEntry gives null, which AddToHistory ignores.
            AddToHistory("DeviceHistory", DeviceConnector.DeviceEntry?.ToString());
        }

        /// <summary>
        /// Slots are scanned from most recent, and entries are matched by ToString, so the newest
        /// connected history device is returned; null if none match.
        /// </summary>
        private CMcsUsbListEntryNet GetHistoryEntry(CMcsUsbListEntryNet[] entries)
        {
            IniFileSection mainFormSection = ConfigurationConnector.talvoTroIni["MainForm"];

            for (int i = 0; i < HistoryNumberOfEntries; ++i)
            {
                string value = mainFormSection.GetString("DeviceHistory" + i.ToString(), "");

                foreach (CMcsUsbListEntryNet entry in entries)
                    if (entry.ToString() == value)
                        return entry;
            }
            return null;
        }

        /// <summary>
        /// Refills the type combo's right-click menu with the stored type history. Empty slots and
        /// section names missing from deviceTypeEntries are skipped. Each item's Tag holds its
        /// entry for cbSelectedDeviceType_HistorySelect.
        /// </summary>
        private void UpdateSelectedDeviceTypeHistoryMenu()
        { 
            IniFileSection mainFormSection = ConfigurationConnector.talvoTroIni["MainForm"];

            cbSelectedDeviceType.ContextMenuStrip.Items.Clear();
            for (int i = 0; i < HistoryNumberOfEntries; ++i)
            {
                string value = mainFormSection.GetString("DeviceTypeHistory" + i.ToString(), "");

                if (value != "")
                {
                    DeviceTypeEntry entry;
                    if (deviceTypeEntries.TryGetValue(value, out entry))
                    {
                        var toolStripItem = new ToolStripMenuItem(new DeviceTypeEntry(entry.Name, value).ToString(), null, cbSelectedDeviceType_HistorySelect);
                        toolStripItem.Tag = entry;
                        cbSelectedDeviceType.ContextMenuStrip.Items.Add(toolStripItem);
                    }
                }
            }
        }

        private void cbSelectedDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DeviceTypeEntry deviceTypeEntry = (DeviceTypeEntry)cbSelectedDeviceType.SelectedItem;
            
            // Device-specific lists are cleared before the section changes and the tab pages are
            // rebuilt.
            DeviceConnector.ClearDeviceSpecificLists();

            // A cleared selection passes null, which leaves no section set and no tab pages built.
            SetMcsUsbUpdateIniFileSection(deviceTypeEntry?.SectionName);

            if (!selectedDeviceTypeSelectedBySoftware && deviceTypeEntry != null)
            {
                AddToHistory("DeviceTypeHistory", deviceTypeEntry.SectionName);
                UpdateSelectedDeviceTypeHistoryMenu();
            }
        }

        private void SetMcsUsbUpdateIniFileSection(string sectionName)
        {
            DeviceConnector.McsUsbUpdateIniFileSection = sectionName;
            BuildTabPages();
        }
        #endregion

        #region Folder Selection

        private void btRefresh_Click(object sender, EventArgs e)
        {
            RefreshDeviceConnector();
        }
        private void OverwriteFolderConfigurationFromCommandlineArgument()
        {
            // args[0] is the program path, so both loops start at 1.
            string[] args = Environment.GetCommandLineArgs();
            bool first = true;
            int i;

            try
            {
                for (i = 1; i < args.Length; i++)
                {
                    if (args[i] == "-FirmwareFolderType")
                    {
                        // The value is the next argument; if the flag is last, args[i] throws and
                        // the catch shows a message box, skipping any remaining flags.
                        i++;
                        folderSelection.FirmwareFolderType = HelperFunctions.Parse.Enum<FirmwareFolderType>(args[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(HelperFunctions.Exceptions.GenerateExceptionMessage("Error parsing commandline:", ex));
            }

            // Adds every argument to the title, e.g. "-FirmwareFolderType Debug" gives "... /
            // -FirmwareFolderType Debug".
            for (i = 1; i < args.Length; i++)
            {
                if (first)
                {
                    first = false;
                    Text += " /";
                }
                Text += " " + args[i];
            }
        }

        /// <summary>
        /// Loads all folder and file-name settings from the "MainForm" section into
        /// folderSelection, using defaults where keys are missing. The custom IFB multiboot names
        /// come from the keys "IFB1MultibootIniFileName" and "IFB2MultibootIniFileName".
        /// </summary>
        private void ReadFolderConfigurationFromIni()
        {
            IniFileSection iniFileSection = ConfigurationConnector.talvoTroIni["MainForm"];
            try
            {
                folderSelection.FirmwareFolderType = HelperFunctions.Parse.Enum<FirmwareFolderType>(iniFileSection.GetString("FirmwareFolderType", "Release"));
                folderSelection.CustomFirmwareFolder = iniFileSection.GetEscapedString("CustomFirmwareFolder", "");

                folderSelection.IniFileFolderType = HelperFunctions.Parse.Enum<IniFileFolderType>(iniFileSection.GetString("IniFileFolderType", "Default"));
                folderSelection.McsUsbUpdateIniFileNameType = HelperFunctions.Parse.Enum<IniFileNameType>(iniFileSection.GetString("McsUsbUpdateIniFileNameType", "Default"));
                folderSelection.DeviceControlMatrixIniFileNameType = HelperFunctions.Parse.Enum<IniFileNameType>(iniFileSection.GetString("DeviceControlMatrixIniFileNameType", "Default"));
                folderSelection.IFB1MultibootIniFileNameType = HelperFunctions.Parse.Enum<IniFileNameType>(iniFileSection.GetString("IFB1MultibootIniFileNameType", "Default"));
                folderSelection.IFB2MultibootIniFileNameType = HelperFunctions.Parse.Enum<IniFileNameType>(iniFileSection.GetString("IFB2MultibootIniFileNameType", "Default"));
                folderSelection.CustomIniFileFolder = iniFileSection.GetEscapedString("CustomIniFileFolder", "");
                folderSelection.CustomMcsUsbUpdateIniFileName = iniFileSection.GetString("CustomMcsUsbUpdateIniFileName", "McsUsbUpdate.ini");
                folderSelection.CustomDeviceControlMatrixIniFileName = iniFileSection.GetString("CustomDeviceControlMatrixIniFileName", "DeviceControlMatrix.ini");
                folderSelection.CustomIFB1MultibootIniFileName = iniFileSection.GetString("IFB1MultibootIniFileName", "Multiboot.ini");
                folderSelection.CustomIFB2MultibootIniFileName = iniFileSection.GetString("IFB2MultibootIniFileName", "Multiboot-IFB2.ini");
            }
            catch (Exception e)
            {
                // Any read or parse error is wrapped; called from the constructor, it stops the
                // form from being created.
                throw new Exception("Error reading Folder Configuration from TalvoTro.ini", e);
            }
        }

        private void btSelectFirmwareFolder_Click(object sender, EventArgs e)
        {
            IniFileSection iniFileSection = ConfigurationConnector.talvoTroIni["MainForm"];

            // Values stored in the ini come first; folderSelection gives the fallback for the
            // custom folder.
            var dialog = new Dialogs.FirmwareFolderSelection(DeviceConnector.ConfigurationConnector)
            {
                FirmwareFolderType = HelperFunctions.Parse.Enum<FirmwareFolderType>(iniFileSection.GetString("FirmwareFolderType", "Release")),
                CustomFolder = iniFileSection.GetEscapedString("CustomFirmwareFolder", folderSelection.CustomFirmwareFolder)
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The order matters: save the choice, clear the cached firmware versions, load the
                // settings back into folderSelection, then rebuild DeviceConnector from them.
                iniFileSection.SetString("FirmwareFolderType", dialog.FirmwareFolderType.ToString());
                iniFileSection.SetEscapedString("CustomFirmwareFolder", dialog.CustomFolder);
                ConfigurationConnector.talvoTroIni.Save();
                HelperFunctions.FirmwareFileVersionCache.ClearCache();
                ReadFolderConfigurationFromIni();
                RefreshDeviceConnector();
            }
        }

        private void btSelectIniFileFolderAndName_Click(object sender, EventArgs e)
        {
            IniFileSection iniFileSection = ConfigurationConnector.talvoTroIni["MainForm"];

            var dialog = new Dialogs.IniFileFolderAndNameSelection
            {
                IniFileFolderType = HelperFunctions.Parse.Enum<IniFileFolderType>(iniFileSection.GetString("IniFileFolderType", "Default")),
                McsUsbUpdateFileNameType = HelperFunctions.Parse.Enum<IniFileNameType>(iniFileSection.GetString("McsUsbUpdateIniFileNameType", "Default")),
                DeviceControlMatrixFileNameType = HelperFunctions.Parse.Enum<IniFileNameType>(iniFileSection.GetString("DeviceControlMatrixIniFileNameType", "Default")),
                IFB1MultibootFileNameType = HelperFunctions.Parse.Enum<IniFileNameType>(iniFileSection.GetString("IFB1MultibootIniFileNameType", "Default")),
                IFB2MultibootFileNameType = HelperFunctions.Parse.Enum<IniFileNameType>(iniFileSection.GetString("IFB2MultibootIniFileNameType", "Default")),

                CustomFolder = iniFileSection.GetEscapedString("CustomIniFileFolder", folderSelection.CustomIniFileFolder),
                McsUsbUpdateCustomName = iniFileSection.GetString("CustomMcsUsbUpdateIniFileName", folderSelection.CustomMcsUsbUpdateIniFileName),
                DeviceControlMatrixCustomName = iniFileSection.GetString("CustomDeviceControlMatrixIniFileName", folderSelection.CustomDeviceControlMatrixIniFileName),
                IFB1MultibootCustomName = iniFileSection.GetString("IFB1MultibootIniFileName", folderSelection.IFB1MultibootIniFileName),
                IFB2MultibootCustomName = iniFileSection.GetString("IFB2MultibootIniFileName", folderSelection.IFB2MultibootIniFileName)
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Written back under the same keys ReadFolderConfigurationFromIni reads, so the
                // call after Save picks up the new choice.
                iniFileSection.SetString("IniFileFolderType", dialog.IniFileFolderType.ToString());
                iniFileSection.SetString("McsUsbUpdateIniFileNameType", dialog.McsUsbUpdateFileNameType.ToString());
                iniFileSection.SetString("DeviceControlMatrixIniFileNameType", dialog.DeviceControlMatrixFileNameType.ToString());
                iniFileSection.SetString("IFB1MultibootIniFileNameType", dialog.IFB1MultibootFileNameType.ToString());
                iniFileSection.SetString("IFB2MultibootIniFileNameType", dialog.IFB2MultibootFileNameType.ToString());
                iniFileSection.SetEscapedString("CustomIniFileFolder", dialog.CustomFolder);
                iniFileSection.SetString("CustomMcsUsbUpdateIniFileName", dialog.McsUsbUpdateCustomName);
                iniFileSection.SetString("CustomDeviceControlMatrixIniFileName", dialog.DeviceControlMatrixCustomName);
                iniFileSection.SetString("IFB1MultibootIniFileName", dialog.IFB1MultibootCustomName);
                iniFileSection.SetString("IFB2MultibootIniFileName", dialog.IFB2MultibootCustomName);
                
                ConfigurationConnector.talvoTroIni.Save();
                ReadFolderConfigurationFromIni();
                RefreshDeviceConnector();

            }
        }
        #endregion

        #region Close Events
        /// <summary>
        /// panel1 is disabled only through deviceControl_EnableMainForm, while a device control
        /// runs an action, so closing is refused until it re-enables the form.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!panel1.Enabled)
            {
                MessageBox.Show("Cannot close form, action in progress.");
                e.Cancel = true;
            }
        }

        private void cbSelectedDeviceType_HistorySelect(object sender, EventArgs e)
        {
            // Setting the selection raises the type handler with
            // selectedDeviceTypeSelectedBySoftware false, so this pick also moves to the top of
            // the type history.
            cbSelectedDeviceType.SelectedItem = deviceTypeEntries[((DeviceTypeEntry)((ToolStripItem)sender).Tag).SectionName];
        }

        private void btnDeviceControlMatrix_Click(object sender, EventArgs e)
        {
            // The selected type is passed as its ToString text, or null if none is selected; OK
            // rebuilds everything so the changed matrix takes effect.
            var dialog = new Dialogs.DeviceControlMatrix(DeviceConnector, cbSelectedDeviceType.SelectedItem?.ToString());
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                RefreshDeviceConnector();
            }
        }

        private void btnDeviceControlMatrixOrder_Click(object sender, EventArgs e)
        {
            var dialog = new Dialogs.DeviceControlMatrixOrder(DeviceConnector);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                RefreshDeviceConnector();
            }
        }

        /// <summary>
        /// Stores the window bounds for SetPositionAndSize and releases the device controls.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            IniFileSection iniFileSection = ConfigurationConnector.talvoTroIni["MainForm"];

            FormWindowState windowState = WindowState;

            // When maximized or minimized, RestoreBounds gives the normal bounds to save instead
            // of the current ones.
            if (windowState == FormWindowState.Maximized || windowState == FormWindowState.Minimized)
            {
                iniFileSection.SetInt("Left", RestoreBounds.X);
                iniFileSection.SetInt("Top", RestoreBounds.Y);
                iniFileSection.SetInt("Width", RestoreBounds.Width);
                iniFileSection.SetInt("Height", RestoreBounds.Height);
            }
            else
            {
                iniFileSection.SetInt("Left", Location.X);
                iniFileSection.SetInt("Top", Location.Y);
                iniFileSection.SetInt("Width", Size.Width);
                iniFileSection.SetInt("Height", Size.Height);
            }

            // A minimized window is stored as Normal so the next start is not minimized; Maximized
            // is kept.
            if (windowState == FormWindowState.Minimized)
                windowState = FormWindowState.Normal;
            iniFileSection.SetInt("WindowState", (int)windowState);

            ConfigurationConnector.talvoTroIni.Save();

            if(baseTabPage != null)
                baseTabPage.ClearControls();
        }

        #endregion
    }
}
