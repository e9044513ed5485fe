/*
 * Resolves the firmware folder and the paths of four ini files from enum choices plus optional
 * custom strings. Each path property combines IniFileFolder with its own file name, so all four
 * ini files share one folder. That folder's default depends on whether the update ini file name
 * exists in the working directory. Non-custom choices fall back from a local relative folder to a
 * fixed shared root. Nothing is cached, so every get checks the file system again.
 */
namespace TalvoTro.DataStructures
{
    using System;
    using System.IO;

    public enum FirmwareFolderType
    {
        Release,
        Prerelease,
        Private,
        Custom
    };

    public enum IniFileFolderType
    {
        Default,
        Custom
    };

    public enum IniFileNameType
    {
        Default,
        Custom
    };

    public class FolderSelection
    {
        /// <summary>
        /// Fixed fallback root, used when a relative default folder or ini file is not found
        /// locally.
        /// </summary>
        private const string McsUsbUpdateFolder = @"m:\MCS_Software\Tools\McsUsbUpdate";

        /// <summary>
        /// The enum's default is Release, so an unset selection resolves to the release folder.
        /// </summary>
        public FirmwareFolderType FirmwareFolderType { get; set; }

        public string CustomFirmwareFolder { get; set; }

        /// <summary>
        /// Release gives Firmware.release, checked relative to the working directory first; if that
        /// folder is absent, the result is the same name under the fixed root.
        /// </summary>
        public string FirmwareFolder
        {
            get
            {
                string firmwareFolderPath = string.Empty;
                bool fillIn = true;
                switch (FirmwareFolderType)
                {
                    case FirmwareFolderType.Release:
                        firmwareFolderPath = "Firmware.release";
                        break;
                    case FirmwareFolderType.Prerelease:
                        firmwareFolderPath = "Firmware.prerelease";
                        break;
                    case FirmwareFolderType.Private:
                        // Appends the USERNAME environment value as a subfolder, giving
                        // Firmware.private\<user>.
                        firmwareFolderPath = Path.Combine("Firmware.private", Environment.GetEnvironmentVariable("USERNAME"));
                        break;
                    case FirmwareFolderType.Custom:
                        firmwareFolderPath = CustomFirmwareFolder;
                        fillIn = false;
                        break;
                }

                // Custom paths skip the existence check and are returned as given, even if null or
                // missing. An enum value outside the four cases leaves the path empty, which fails
                // the check and yields the fixed root itself.
                if (fillIn)
                {
                    if (Directory.Exists(firmwareFolderPath))
                    {
                        return firmwareFolderPath;
                    }
                    else
                    {
                        return Path.Combine(McsUsbUpdateFolder, firmwareFolderPath);
                    }
                }
                else
                {
                    return firmwareFolderPath;
                }
                
            }
        }

        /// <summary>
        /// Defaults to Default, the lookup that tries the working directory and then the fixed
        /// root.
        /// </summary>
        public IniFileFolderType IniFileFolderType { get; set; }

        public string CustomIniFileFolder { get; set; }

        /// <summary>
        /// Default mode tests McsUsbUpdateIniFileName relative to the working directory, so a
        /// custom update ini name also decides where the other three ini files are looked up.
        /// </summary>
        public string IniFileFolder
        {
            get
            {
                switch (this.IniFileFolderType)
                {
                    case IniFileFolderType.Default:
                        if (File.Exists(McsUsbUpdateIniFileName))
                        {
                            return ".";
                        }
                        else
                        {
                            return McsUsbUpdateFolder;
                        }
                    case IniFileFolderType.Custom:
                        return CustomIniFileFolder;
                    // An out-of-range value gives an empty folder, and Path.Combine then returns
                    // just the file name.
                    default:
                        return "";
                }
            }
        }      

        public IniFileNameType McsUsbUpdateIniFileNameType { get; set; }

        public string CustomMcsUsbUpdateIniFileName { get; set; }

        /// <summary>
        /// With the Custom name type and a null custom name, Path.Combine throws
        /// ArgumentNullException.
        /// </summary>
        public string McsUsbUpdateIniFilePath
        {
            get
            {
                return Path.Combine(IniFileFolder, McsUsbUpdateIniFileName);
            }
        }

        /// <summary>
        /// The same three-way pattern repeats for the other three ini names, which differ only in
        /// their default file name.
        /// </summary>
        public string McsUsbUpdateIniFileName
        {
            get
            {
                switch (this.McsUsbUpdateIniFileNameType)
                {
                    case IniFileNameType.Default:
                        return "McsUsbUpdate.ini";
                    case IniFileNameType.Custom:
                        return CustomMcsUsbUpdateIniFileName;
                    default:
                        return "";
                }
            }
        }

        public IniFileNameType DeviceControlMatrixIniFileNameType { get; set; }

        public string CustomDeviceControlMatrixIniFileName { get; set; }

        public string DeviceControlMatrixIniFilePath
        {
            get
            {
                return Path.Combine(IniFileFolder, DeviceControlMatrixIniFileName);
            }
        }

        public string DeviceControlMatrixIniFileName
        {
            get
            {
                switch (this.DeviceControlMatrixIniFileNameType)
                {
                    case IniFileNameType.Default:
                        return "DeviceControlMatrix.ini";
                    case IniFileNameType.Custom:
                        return CustomDeviceControlMatrixIniFileName;
                    default:
                        return "";
                }
            }
        }

        public IniFileNameType IFB1MultibootIniFileNameType { get; set; }

        public string CustomIFB1MultibootIniFileName { get; set; }

        public string IFB1MultibootIniFilePath
        {
            get
            {
                return Path.Combine(IniFileFolder, IFB1MultibootIniFileName);
            }
        }

        public string IFB1MultibootIniFileName
        {
            get
            {
                switch (this.IFB1MultibootIniFileNameType)
                {
                    case IniFileNameType.Default:
                        return "Multiboot.ini";
                    case IniFileNameType.Custom:
                        return CustomIFB1MultibootIniFileName;
                    default:
                        return "";
                }
            }
        }

        public IniFileNameType IFB2MultibootIniFileNameType { get; set; }

        public string CustomIFB2MultibootIniFileName { get; set; }

        public string IFB2MultibootIniFilePath
        {
            get
            {
                return Path.Combine(IniFileFolder, IFB2MultibootIniFileName);
            }
        }

        public string IFB2MultibootIniFileName
        {
            get
            {
                switch (this.IFB2MultibootIniFileNameType)
                {
                    case IniFileNameType.Default:
                        return "Multiboot-IFB2.ini";
                    case IniFileNameType.Custom:
                        return CustomIFB2MultibootIniFileName;
                    default:
                        return "";
                }
            }
        }
    }
}
