using Branelor.ToolsSrc;
using Mcs.Usb;
using TalvoTro.DataStructures;
using TalvoTro.HelperFunctions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TalvoTro
{
	/// <summary>
	/// A class that helps you communicate with a USB MCS device by creating a connection, calnling
	/// the functions you want and then disconnecting it again.
	/// </summary>
	public class DeviceConnector
	{
		public delegate void ControlFunctionDelegate<T>(T device);

		/// <summary>
		/// A private cached member of all firmware codes that are known for this device.
		/// </summary>
		List<FirmwareCodeEntry> firmwareCodeEntries = null;

		List<FirmwareCodeEntry> fpgaFirmwareCodeEntries = null;

		/// <summary>
		/// A private cached member of device type entries of the current connected device.
		/// </summary>
		List<DeviceTypeEntry> deviceTypeEntries = null;

		/// <summary>
		/// A private cached member of multiboot entries of this device.
		/// </summary>
		List<IFB1MultibootEntry> multibootEntries = null;

		/// <summary>
		/// A private device entry that contains information about the current connected device that can be connected to.
		/// </summary>
		public CMcsUsbListEntryNet DeviceEntry { get; private set; }

		public ConfigurationConnector ConfigurationConnector { get; }

		/// <summary>
		/// A private v_updater.ini handler.
		/// </summary>
		internal IniFileHandler McsUsbUpdateIni { get; }

		/// <summary>
		/// A private device_control_matrix.ini handler.
		/// </summary>
		internal IniFileHandler DeviceControlMatrixIni { get; }

		/// <summary>
		/// A private multiboot_ifb1.ini handler.
		/// </summary>
		internal IniFileHandler IFB1MultiBootIni { get; }

		/// <summary>
		/// A private multiboot_ifb2.ini handler.
		/// </summary>
		internal IniFileHandler IFB2MultiBootIni { get; }

		/// <summary>
		/// A private firmware folder.
		/// </summary>
		public string FirmwareFolder { get; }

		/// <summary>
		/// A private ini file folder.
		/// </summary>
		public string IniFileFolder { get; }

		/// <summary>
		/// A private field that contains the McsUsbUpdateIniFileSection of the current deviceconnection.
		/// </summary>
		public string McsUsbUpdateIniFileSection { set; get; }

		/// <summary>
		/// To connect to the device.
		/// </summary>
		readonly CMcsUsbNet mcsUsb = new CMcsUsbNet();

		Dictionary<Type, IDeviceControlBase> TabInstancesCache = new Dictionary<Type, IDeviceControlBase>();

		Dictionary<string, IDeviceControlBase> TabInstancesByName = new Dictionary<string, IDeviceControlBase>();

		/// <summary>
		/// Initializes the DeviceConnector for this usb device. Connects to the device and anything
		/// else that the device might need to initalize to communication with.
		/// </summary>
		/// <param name="configurationConnector"></param>
		/// <param name="folderSelection"></param>
		public DeviceConnector(ConfigurationConnector configurationConnector, FolderSelection folderSelection)
		{
			ConfigurationConnector = configurationConnector;
			McsUsbUpdateIni = new IniFileHandler(folderSelection.McsUsbUpdateIniFilePath, false);
			DeviceControlMatrixIni = new IniFileHandler(folderSelection.DeviceControlMatrixIniFilePath, false);
			IFB1MultiBootIni = new IniFileHandler(folderSelection.IFB1MultibootIniFilePath, false);
			IFB2MultiBootIni = new IniFileHandler(folderSelection.IFB2MultibootIniFilePath, false);
			FirmwareFolder = folderSelection.FirmwareFolder;
			IniFileFolder = folderSelection.IniFileFolder;
		}


		public void ClearDeviceSpecificLists()
		{
			// deviceTypeEntries is kept because it depends only on the update ini, not on the
			// connected device.
			firmwareCodeEntries = null;
			fpgaFirmwareCodeEntries = null;
			multibootEntries = null;
		}

		/// <summary>
		/// Finds the iniFileSection that corresponds to the device entry's info.
		/// </summary>
		/// <returns></returns>
		internal IniFileSection GetMcsUsbUpdateIniFileSection()
		{
			if (McsUsbUpdateIniFileSection != null)
				return McsUsbUpdateIni[McsUsbUpdateIniFileSection];
			// This gives an empty section instead of null, so callers can index it without a null
			// check and get null values back.
			return new IniFileSection(null, null);
		}

		/// <summary>
		/// Connects to the device, if possible. Returns a default (null) if there was a problem with connecting.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="showerrors"></param>
		/// <returns></returns>
		public T GetConnectedDevice<T>(bool showerrors) where T : CMcsUsbNet, new()
		{
			T connectedDevice = new T();
			uint error = connectedDevice.Connect(DeviceEntry, 0);
			if (error != 0)
			{
				connectedDevice.Dispose();
				if (showerrors)
					MessageBox.Show("Could not Connect to " + DeviceEntry.ToString() + ": " + CMcsUsbNet.GetErrorText(error));
				// A failed connection is disposed here, so callers get null and must not
				// disconnect it themselves.
				return default(T);
			}
			return connectedDevice;
		}

		/// <summary>
		/// Disconnects from the extended cmcsusbbase object and then disposes it. Needs to be used to get rid of the object properly.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="device"></param>
		public void DisconnectAndDisposeDevice<T>(T device) where T : CMcsUsbNet, new()
		{
			device.Disconnect();
			device.Dispose();
		}

		/// <summary>
		/// Shows a Message Box with the exception error that occured, if the user asked for it.
		/// </summary>
		/// <param name="showerrors"></param>
		/// <param name="exception"></param>
		public void ShowExceptionErrorMessage(bool showerrors, Exception exception)
		{
			if (showerrors)
			{
				MessageBox.Show(Exceptions.GenerateExceptionMessage(DeviceEntry.ToString() + ":", exception));
			}
		}

		public bool Send<T>(ControlFunctionDelegate<T> controlFunctionDelegate) where T : CMcsUsbNet, new()
		{
			return Send(true, controlFunctionDelegate);
		}

		/// <summary>
		/// Connects to the USB MCS device and then calls the controlfunctiondelegate just like in a standard try catch block. Ugly, but the way it is.
		/// It also disconnects from the device again in all instances. Good for only making a minor temporary change to the device.
		/// </summary>
		/// <param name="controlFunctionDelegate"></param>
		/// <returns></returns>
		public bool Send<T>(bool showerrors, ControlFunctionDelegate<T> controlFunctionDelegate) where T : CMcsUsbNet, new()
		{
			if (DeviceEntry != null)
			{
				T connectedDevice = GetConnectedDevice<T>(showerrors);
				if (connectedDevice != null)
				{
					try
					{
						controlFunctionDelegate(connectedDevice);
					}
					catch (Exception ex)
					{
						ShowExceptionErrorMessage(showerrors, ex);
						// The device is disconnected on both paths. An exception from the delegate
						// is reported only when showerrors is set, and it turns into a false
						// return.
						DisconnectAndDisposeDevice(connectedDevice);
						return false;
					}
					DisconnectAndDisposeDevice(connectedDevice);
					return true;
				}
				return false;
			}
			else if (showerrors)
			{
				MessageBox.Show("No Device");
			}
			return false;
		}

		public void SetDeviceEntry(CMcsUsbListEntryNet entry)
		{
			DeviceEntry = entry;

			// The ini section has to be found again every time the device changes. The cached
			// firmware lists are not cleared here, so callers clear them with
			// ClearDeviceSpecificLists.
			FindMcsUsbUpdateIniSection();
		}

		private void FindMcsUsbUpdateIniSection()
		{
			if (DeviceEntry != null)
			{
				// The ini section names are built from the product id and bcdDevice as four
				// uppercase hex digits. For example, product 0x0123 with bcdDevice 0x0200 gives
				// "0x0123#0x0200", and the fallback is "0x0123". The more specific section with
				// bcdDevice wins when both exist. If neither exists, the section is null and later
				// lookups use an empty IniFileSection.
				string firstPattern = "0x" + ((uint)DeviceEntry.DeviceId.IdProduct).ToString("X4") + "#0x" + DeviceEntry.DeviceId.BcdDevice.ToString("X4");
				string secondPattern = "0x" + ((uint)DeviceEntry.DeviceId.IdProduct).ToString("X4");

				if (McsUsbUpdateIni.HasSection(firstPattern))
				{
					McsUsbUpdateIniFileSection = firstPattern;
				}
				else if (McsUsbUpdateIni.HasSection(secondPattern))
				{
					McsUsbUpdateIniFileSection = secondPattern;
				}
				else
				{
					McsUsbUpdateIniFileSection = null;
				}
			}
			else
			{
				McsUsbUpdateIniFileSection = null;
			}
		}

		/// <summary>
		/// Fetches the firmware codes and version information of all found sub devices.
		/// </summary>
		/// <returns></returns>
		public FirmwareCodeEntry[] GetFirmwareCodeEntries()
		{
			if (firmwareCodeEntries == null)
			{
				var iniFileSection = GetMcsUsbUpdateIniFileSection();
				firmwareCodeEntries = new List<FirmwareCodeEntry>();

				DriverVersionNet driverVersionNet = null;
				int bcddevice = 0;

				Send<CMcsUsbNet>(device =>
				{
					driverVersionNet = device.GetVersion();
					bcddevice = device.GetDeviceId().BcdDevice;
				});

				if (driverVersionNet != null)
				{
					for (uint entryindex = 0; entryindex < driverVersionNet.GetNumEntries(); entryindex++)
					{
						// Entries whose destination code is -1 are skipped and never appear in the
						// cached list.
						if (driverVersionNet.GetDestinationCode(entryindex) != (CFirmwareDestinationNet)(-1))
						{
							var firmwareCodeEntry = new FirmwareCodeEntry();
							firmwareCodeEntry.bcddevice = bcddevice;
							firmwareCodeEntry.destinationcode = driverVersionNet.GetDestinationCode(entryindex);
							firmwareCodeEntry.destinationname = firmwareCodeEntry.nice_destinationname = driverVersionNet.GetDestinationName(entryindex);
							string FoundHierarchy = iniFileSection.TryGetValue(firmwareCodeEntry.destinationname, out var foundKeyValue) ? foundKeyValue.Hierarchy : null;
							if (FoundHierarchy != null)
								firmwareCodeEntry.hierarchy = CMcsUsbFactoryNet.GetDestinationDisplayLabel(FoundHierarchy, firmwareCodeEntry.destinationcode);
							var iniFileEntry = iniFileSection[firmwareCodeEntry.destinationname];
							if (iniFileEntry != null)
							{
								var values = iniFileEntry.Split(',');
								if (values.Length >= 2)
									firmwareCodeEntry.nice_destinationname = CMcsUsbFactoryNet.GetDestinationDisplayLabel(values[1], firmwareCodeEntry.destinationcode);
								firmwareCodeEntry.filename = firmwareCodeEntry.orig_filename = System.IO.Path.Combine(FirmwareFolder, values[0]);
							}
							firmwareCodeEntry.versionstatus = driverVersionNet.GetStatus(entryindex);
							if (firmwareCodeEntry.versionstatus == 0)
								firmwareCodeEntry.version = driverVersionNet.GetVersionInt(entryindex);
							if (firmwareCodeEntry.versionstatus == 0)
							{
								// The && binds tighter than the ||, so this reads LSP_CONTROL ||
								// (BASE_CONTROL && entryindex == 0). An LSP control entry takes
								// the USB serial number at any index. A base control entry takes
								// it only at index 0. Every other entry asks the device for its
								// own destination serial number.
								if ((firmwareCodeEntry.destinationcode == CFirmwareDestinationNet.CFIRMW_LSP_CONTROL) ||
									(firmwareCodeEntry.destinationcode == CFirmwareDestinationNet.CFIRMW_BASE_CONTROL) && (entryindex == 0))
								{
									firmwareCodeEntry.SerialNumber = DeviceEntry.SerialNumber;
									firmwareCodeEntry.hasSerialNumber = FirmwareCodeEntry.SerialNumberType.USB;
								}
								else
								{
									// This opens its own connection while the outer Send has
									// already disconnected, and it shows no errors. If it fails,
									// SerialNumber and hasSerialNumber keep their defaults.
									Send<CMcsUsbFactoryNet>(false, device =>
									{
										firmwareCodeEntry.SerialNumber = device.GetDestinationSerialNumber(firmwareCodeEntry.destinationcode);
										firmwareCodeEntry.hasSerialNumber = FirmwareCodeEntry.SerialNumberType.Destination;
									});
								}
							}
							firmwareCodeEntries.Add(firmwareCodeEntry);
						}
					}
				}
			}
			return firmwareCodeEntries.ToArray();
		}

		/// <summary>
		/// Fills the firmwareCodeEntry with the right version and serial number informations, based on the
		/// already known destinmationcode of the former firmwareCodeEntry. 
		/// </summary>
		/// <param name="firmwareCodeEntry"></param>
		public void UpdateFirmwareCodeEntryVersionAndSerialNumber(FirmwareCodeEntry firmwareCodeEntry)
		{
			DriverVersionNet driverVersionNet = null;

			Send<CMcsUsbNet>(device => driverVersionNet = device.GetVersion(firmwareCodeEntry.destinationcode));

			if (driverVersionNet != null && driverVersionNet.GetDestinationCode(0) != (CFirmwareDestinationNet)(-1))
			{
				firmwareCodeEntry.versionstatus = driverVersionNet.GetStatus(0);
				if (firmwareCodeEntry.versionstatus == 0)
					firmwareCodeEntry.version = driverVersionNet.GetVersionInt(0);
				if (firmwareCodeEntry.versionstatus == 0)
				{
					if (firmwareCodeEntry.hasSerialNumber == FirmwareCodeEntry.SerialNumberType.USB)
						firmwareCodeEntry.SerialNumber = DeviceEntry.SerialNumber;
					else if (firmwareCodeEntry.hasSerialNumber == FirmwareCodeEntry.SerialNumberType.Destination)
						Send<CMcsUsbFactoryNet>(false, device => firmwareCodeEntry.SerialNumber = device.GetDestinationSerialNumber(firmwareCodeEntry.destinationcode));
				}
			}
		}

		/// <summary>
		/// Returns the cached DeviceTypeEntries of this device. Useful for anything that needs to know the device type
		/// of the current device.
		/// </summary>
		/// <returns></returns>
		public DeviceTypeEntry[] GetDeviceTypeEntries()
		{
			if (deviceTypeEntries == null)
			{
				deviceTypeEntries = new List<DeviceTypeEntry>();
				foreach (var sectionName in McsUsbUpdateIni.SectionNames)
				{
					DeviceTypeEntry deviceTypeEntry = new DeviceTypeEntry(McsUsbUpdateIni[sectionName]["Name"], sectionName);
					deviceTypeEntries.Add(deviceTypeEntry);
				}
			}
			return deviceTypeEntries.ToArray();
		}

		/// <summary>
		/// Gets all known multiboot Entries from the v_updater, for all known firmwares. In the process it also determines the device type, which can
		/// also be fetched on its own.
		/// </summary>
		/// <returns></returns>
		public IFB1MultibootEntry[] GetMultibootEntries()
		{
			if (multibootEntries == null)
			{
				multibootEntries = new List<IFB1MultibootEntry>();

				foreach (DeviceTypeEntry deviceTypeEntry in GetDeviceTypeEntries())
				{
					// Only sections that have an FPGA1Bootstrap key become multiboot entries. Such
					// sections are expected to also have "Altera" and "USB" keys, because they are
					// split without a null check.
					if (McsUsbUpdateIni[deviceTypeEntry.SectionName]["FPGA1Bootstrap"] != null)
					{
						var values0 = McsUsbUpdateIni[deviceTypeEntry.SectionName]["Altera"].Split(',');
						var filename0 = System.IO.Path.Combine(FirmwareFolder, values0[0]);

						var values1 = McsUsbUpdateIni[deviceTypeEntry.SectionName]["USB"].Split(',');
						var filename1 = System.IO.Path.Combine(FirmwareFolder, values1[0]);


						multibootEntries.Add(new IFB1MultibootEntry(deviceTypeEntry, EepromProgrammingFunctions.GetImageIdFromBitFile(filename0), filename0, filename1));
					}
				}
			}
			return multibootEntries.ToArray();
		}


		/// <summary>
		/// Finds the known multiboot entry whose image id matches the image at the given firmware destination offset.
		/// </summary>
		/// <param name="firmwareDestinationOffset"></param>
		/// <returns></returns>
		public IFB1MultibootEntry GetMultibootEntry(CFirmwareDestinationNet firmwareDestinationOffset)
		{
			IFB1MultibootEntry multibootEntry = null;

			Send<CMcsUsbFactoryNet>(device =>
			{
				uint id = 0;
				string imageId;

				// Only the multiboot bits of the offset decide which image slot is read. Slot
				// values 1, 2 and 3 (shifted left by 12) map to image ids 0, 1 and 2. Any other
				// value falls through and reads image 0.
				switch (firmwareDestinationOffset & CFirmwareDestinationNet.CFIRMW_ALTERA_MULTIBOOT)
				{
					case (CFirmwareDestinationNet)(0x1 << 12):
						id = 0;
						break;
					case (CFirmwareDestinationNet)(0x2 << 12):
						id = 1;
						break;
					case (CFirmwareDestinationNet)(0x3 << 12):
						id = 2;
						break;
					default:
						break;
				}

				imageId = device.MultibootGetImageId(id);

				foreach (var entry in GetMultibootEntries())
				{
					if (entry.ImageId == imageId)
					{
						multibootEntry = entry;
						break;
					}
				}
			});

			return multibootEntry;
		}


		/// <summary>
		/// Tries to find the destination filename by searching for the MultiBootEntry within the known multiboot entries.
		/// </summary>
		/// <param name="section"></param>
		/// <returns></returns>
		public IFB1MultibootEntry GetMultibootEntry(String section)
		{
			IFB1MultibootEntry multibootEntry = null;

			foreach (var entry in GetMultibootEntries())
			{
				// There is no break here, so when several entries share the section name, the last
				// one wins.
				if (entry.DeviceTypeEntry.SectionName == section)
				{
					multibootEntry = entry;
				}
			}

			return multibootEntry;
		}


		string FindFilenameInIni(string key, string imageId)
		{
			foreach (var section in McsUsbUpdateIni.SectionNames)
			{
				var value = McsUsbUpdateIni[section][key];
				if (value != null)
				{
					var position = value.IndexOf('.');
					if (position >= 0)
					{
						// The ini value is compared up to its first '.', ignoring case, so
						// "Image.rbf" matches the image id "image". The first section that matches
						// wins. An empty string is returned when nothing matches, and that empty
						// string is then used as a section name.
						if (value.Substring(0, position).ToLower() == imageId.ToLower())
						{
							return section;
						}
					}
				}
			}
			return "";
		}

		public uint GetImagePositionFromDestinationOffset(CFirmwareDestinationNet firmwareDestinationOffset)
		{
			// The Altera slot number lives in bits 12 and up. For example, 0x2000 gives 2.
			// GetDestinationInfo subtracts 1 from this number to get the zero-based image id.
			return ((uint)firmwareDestinationOffset) >> 12;
		}

		public uint GetImagePositionFromDestinationOffsetUSB(CFirmwareDestinationNet firmwareDestinationOffset)
		{
			// The USB slot number lives in bits 8 and up. For example, 0x0300 gives 3, which
			// GetDestinationInfoIFB2USB then formats as the two-digit hex key "03".
			return ((uint)firmwareDestinationOffset) >> 8;
		}


		private (string, string) GetDestinationInfo(string thisdestinationname, uint id)
		{
			string name = null, destinationvalue = null;
			Send<CMcsUsbFactoryNet>(device =>
			{
				// The slot from the offset is one-based, but the device image id is zero-based. An
				// id of 0 would wrap around to uint.MaxValue.
				var imageId = device.MultibootGetImageId(id - 1);
				var section = FindFilenameInIni("Altera", imageId);
				destinationvalue = McsUsbUpdateIni[section][thisdestinationname];
				name = McsUsbUpdateIni[section]["Name"];
			});
			return (name, destinationvalue);
		}

		private (string, string) GetDestinationInfoTFB2FPGA(string thisdestinationname, uint id)
		{
			// In the IFB2 ini, each destination name is a section and each slot number in decimal
			// is a key. The name is the value's text before its first '.'.
			var value = IFB2MultiBootIni[thisdestinationname][id.ToString()];

			return (value?.Split('.')[0], value);
		}


		private (string, string) GetDestinationInfoIFB2USB(string thisdestinationname, uint id)
		{
			string name = null, destinationvalue = null;
			var filename = IFB2MultiBootIni["USB-" + thisdestinationname][id.ToString("X2")];
			if (filename != null)
			{
				destinationvalue = McsUsbUpdateIni[filename]["USB"];
				name = McsUsbUpdateIni[filename]["Name"];
			}
			return (name, destinationvalue);
		}

		private void UpdateFirmwareCodeEntryDestinationName(FirmwareCodeEntry firmwareCodeEntry, string destinationvalue, string destinationname)
		{
			if (destinationvalue != null)
			{
				// The ini value has the form "file[,label]". The first part is the firmware file,
				// relative to FirmwareFolder. The optional second part is the display label. A
				// null value leaves the entry untouched.
				var splits = destinationvalue.Split(',');
				firmwareCodeEntry.destinationname = firmwareCodeEntry.nice_destinationname = destinationname;
				if (splits.Length >= 2)
					firmwareCodeEntry.nice_destinationname = CMcsUsbFactoryNet.GetDestinationDisplayLabel(splits[1], firmwareCodeEntry.destinationcode);
				firmwareCodeEntry.filename = firmwareCodeEntry.orig_filename = System.IO.Path.Combine(FirmwareFolder, splits[0]);
			}
		}

		public (string, FirmwareCodeEntry) GetIFB2USBFirmwareCodeEntryFromOffset(FirmwareCodeEntry entry, CFirmwareDestinationNet destinationoffset, string CypressMultibootSection)
		{
			(string name, string destinationvalue) = GetDestinationInfoIFB2USB(CypressMultibootSection, GetImagePositionFromDestinationOffsetUSB(destinationoffset));
			var newEntry = new FirmwareCodeEntry();
			newEntry.destinationcode = entry.destinationcode | destinationoffset;
			UpdateFirmwareCodeEntryDestinationName(newEntry, destinationvalue, entry.destinationname);
			return (name, newEntry);
		}

		public (string, FirmwareCodeEntry) GetFirmwareCodeEntryFromOffset(FirmwareCodeEntry entry, CFirmwareDestinationNet destinationoffset)
		{
			// An offset of zero means the base destination itself, so the original entry is
			// returned unchanged and no ini lookup happens.
			if (destinationoffset == 0)
				return ("", entry);
			var iniFileSection = GetMcsUsbUpdateIniFileSection();
			var newEntry = new FirmwareCodeEntry();
			newEntry.destinationcode = entry.destinationcode | destinationoffset;
			var destinationname = entry.destinationname;
			(string name, string destinationvalue) = (null, null);

			//since ifb 2.0 only has post firmware code, we need to use the ifb 2.0 version here
			if (entry.IsMultiBoot2())
			{
				// For IFB2, a USB entry with any bits set in 0xFF00 leaves name and value null.
				// The new entry then keeps its default names and file name.
				if (!(entry.destinationname == "USB" && ((int)destinationoffset & 0xFF00) != 0))
				{
					if (entry.destinationname == "Altera" && ((int)destinationoffset & 0xF000) != 0)
					{
						(name, destinationvalue) = GetDestinationInfoTFB2FPGA(entry.destinationname, GetImagePositionFromDestinationOffset(destinationoffset));
					}
					else
					{
						// "_gold" is appended only when, of the two gold masks, just the generic
						// gold bits are set. The key then becomes, for example, "Altera_gold"
						// instead of "Altera".
						destinationname += ((int)newEntry.destinationcode & (int)(CFirmwareDestinationNet.CFIRMW_MUBO_GOLD_MASK | CFirmwareDestinationNet.CFIRMW_GENERIC_GOLD_MASK)) == (int)CFirmwareDestinationNet.CFIRMW_GENERIC_GOLD_MASK ? "_gold" : "";
						// For the Altera offset 0x140, the name comes from the file name of the
						// ini value, up to its first '.', instead of from the section's "Name"
						// key.
						if (entry.destinationname == "Altera" && (int)destinationoffset == 0x140)
						{
							(name, destinationvalue) = (iniFileSection[destinationname].Split(',')[0].Split('.')[0], iniFileSection[destinationname]);
						}
						else
						{
							(name, destinationvalue) = (iniFileSection["Name"], iniFileSection[destinationname]);
						}
					}
				}
			}
			else
			{
				switch (destinationoffset)
				{
					case CFirmwareDestinationNet.CFIRMW_FLASH1_BITSTREAM:
						destinationname = "FPGA1Bootstrap";
						(name, destinationvalue) = (iniFileSection["Name"], iniFileSection[destinationname]);
						break;
					case CFirmwareDestinationNet.CFIRMW_FLASH1_ALTERA_INDEX0:
					case CFirmwareDestinationNet.CFIRMW_FLASH1_ALTERA_INDEX1:
					case CFirmwareDestinationNet.CFIRMW_FLASH1_ALTERA_INDEX2:
						(name, destinationvalue) = GetDestinationInfo(destinationname, GetImagePositionFromDestinationOffset(destinationoffset));
						break;
					default:
						destinationname += ((int)newEntry.destinationcode & (int)(CFirmwareDestinationNet.CFIRMW_MUBO_GOLD_MASK | CFirmwareDestinationNet.CFIRMW_GENERIC_GOLD_MASK)) == (int)CFirmwareDestinationNet.CFIRMW_GENERIC_GOLD_MASK ? "_gold" : "";
						(name, destinationvalue) = (iniFileSection["Name"], iniFileSection[destinationname]);
						break;
				}
			}
			UpdateFirmwareCodeEntryDestinationName(newEntry, destinationvalue, destinationname);
			return (name, newEntry);
		}

		public delegate void SendEepromProgrammingFunctionsDelegate(CMcsUsbFactoryNet device, EepromProgrammingFunctions eepromProgrammingFunctions);

		public void SendEepromProgrammingFunctions(FirmwareCodeEntry firmwareCodeEntry, EepromProgrammingFunctions.DeviceType deviceType, SendEepromProgrammingFunctionsDelegate sendDelegate)
		{
			SendEepromProgrammingFunctions(firmwareCodeEntry, deviceType, true, sendDelegate);
		}

		public void SendEepromProgrammingFunctions(FirmwareCodeEntry firmwareCodeEntry, EepromProgrammingFunctions.DeviceType deviceType, bool showerrors, SendEepromProgrammingFunctionsDelegate sendDelegate)
		{
			if (firmwareCodeEntry != null)
			{
				Send<CMcsUsbFactoryNet>(showerrors, (device) =>
				{
					var eepromProgrammingFunctions = new EepromProgrammingFunctions(device, firmwareCodeEntry, deviceType);
					sendDelegate(device, eepromProgrammingFunctions);
				});
			}
		}

		public bool CheckOverlay(FirmwareCodeEntry firmwareCodeEntry)
		{
			bool hasOverlayEnabled = false;
			SendEepromProgrammingFunctions(firmwareCodeEntry, EepromProgrammingFunctions.DeviceType.Flash, (device, eepromProgrammingFunctions) =>
			{
				var flashDeviceInfo = new EepromProgrammingFunctions.FlashDeviceInfo(eepromProgrammingFunctions);
				hasOverlayEnabled = flashDeviceInfo.HasOverlay && !flashDeviceInfo.overlayDisabled;
			});
			// A return value of true means an enabled overlay was found and the user was told.
			// Callers should then stop.
			if (hasOverlayEnabled)
			{
				MessageBox.Show("Please disable overlay first!!!");
				return true;
			}
			return false;
		}

		public FirmwareCodeEntry[] GetFirmwareCodeEntriesFromFPGA()
		{
			if (fpgaFirmwareCodeEntries == null)
			{
				var firmwarecodes = GetFirmwareCodeEntries();
				fpgaFirmwareCodeEntries = new List<FirmwareCodeEntry>();
				//iterate over all known firmware code entries and check for the FPGA
				foreach (FirmwareCodeEntry firmwarecode in firmwarecodes)
				{
					// Destination codes below 64 are never probed as FPGA flash.
					if ((int)firmwarecode.destinationcode >= 64)
					{
						bool isXlinx = false;
						SendEepromProgrammingFunctions(firmwarecode, EepromProgrammingFunctions.DeviceType.Flash, false, (device, eepromProgrammingFunctions) =>
						{
							var ident = eepromProgrammingFunctions.Register.Read(0);
							var idres = eepromProgrammingFunctions.Register.Read(1);
							// Flash register 0 with bit 30 set, or register 1 reading 0 or equal
							// to register 0, counts as a match. Probe errors are suppressed, so a
							// device that fails the probe is simply left out.
							if ((ident & (1 << 30)) != 0 || idres == 0 || idres == ident)
								isXlinx = true;
						});
						if (isXlinx)
						{
							fpgaFirmwareCodeEntries.Add(firmwarecode);
						}
					}
				}
			}
			return fpgaFirmwareCodeEntries.ToArray();
		}

		public IDeviceControlBase GetTabInstance(Type type)
		{
			// There is one instance per tab type for the lifetime of this connector. Both lookups
			// share the same object, so state set through a name lookup is seen through a type
			// lookup too.
			if (!TabInstancesCache.ContainsKey(type))
			{
				var groupCollection = new DeviceControlBaseCollection(ConfigurationConnector, this, null);
				TabInstancesCache[type] = (IDeviceControlBase)Activator.CreateInstance(type, groupCollection);
			}
			if (!TabInstancesByName.ContainsKey(type.Name))
			{
				TabInstancesByName.Add(type.Name, TabInstancesCache[type]);
			}
			return TabInstancesCache[type];
		}

		public IDeviceControlBase GetTabInstance(string name)
		{
			// This throws KeyNotFoundException unless GetTabInstance(Type) has already run for a
			// type with this name.
			return TabInstancesByName[name];
		}

		public Dictionary<string, (string unifiedCaption, List<TypeInfo> types)> GetDeviceControlGroupDictionary()
		{
			var entries = new Dictionary<string, (string, List<TypeInfo>)>();
			//The fetching of Type information and all their custom attributes is really, painfully slow. Its always in the hundreds of milliseconds. Not worth it to make it 
			//fast since it only happens at the start in most cases.
			foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
			{
				TypeInfo typeInfo = type.GetTypeInfo();
				// EmptyTabControlOnPanel is left out of the offered tabs. Building this list also
				// creates and caches every tab instance.
				if (typeInfo.ImplementedInterfaces.Contains(typeof(IDeviceControlBase)) && typeInfo.Name != "EmptyTabControlOnPanel")
				{

					var instance = GetTabInstance(type);
					DeviceControlBase deviceControl = instance.DeviceControl;
					string hierarchy = "";
					if (deviceControl.GroupHierarchy != null)
					{
						foreach (string h in deviceControl.GroupHierarchy)
							hierarchy += h + System.Environment.NewLine;
					}
					hierarchy += deviceControl.GroupName;
					if (!entries.ContainsKey(deviceControl.GroupIdentifier))
						entries.Add(deviceControl.GroupIdentifier, (hierarchy, new List<TypeInfo>()));
					entries[deviceControl.GroupIdentifier].Item2.Add(typeInfo);
				}
			}
			return entries;
		}

		public Dictionary<string, (string DetailNameInInfoBox, string groupIndentifier, string, TypeInfo)> GetDeviceControlDictionary()
		{
			var entries = new Dictionary<string, (string, string, string, TypeInfo)>();
			//The fetching of Type information and all their custom attributes is really, painfully slow. Its always in the hundreds of milliseconds. Not worth it to make it 
			//fast since it only happens at the start in most cases.
			foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
			{
				TypeInfo typeInfo = type.GetTypeInfo();
				if (typeInfo.ImplementedInterfaces.Contains(typeof(IDeviceControlBase)) && typeInfo.Name != "EmptyTabControlOnPanel")
				{

					var instance = GetTabInstance(type);
					DeviceControlBase deviceControl = instance.DeviceControl;
					string name = "";
					if (deviceControl.Hierarchy != null)
					{
						foreach (string s in deviceControl.Hierarchy)
							name += s + System.Environment.NewLine;
					}
					name += deviceControl.Name;
					var groupCaption = "";
					if (deviceControl.GroupHierarchy != null)
					{
						foreach (string s in deviceControl.GroupHierarchy)
							groupCaption += s + System.Environment.NewLine;
					}
					groupCaption += instance.DeviceControl.GroupName;
					// Type names are used as keys, and Add throws if two control types in the
					// assembly share a simple name.
					entries.Add(typeInfo.Name, (name, instance.DeviceControl.GroupIdentifier, groupCaption, typeInfo));
				}
			}
			return entries;
		}
	}
}
