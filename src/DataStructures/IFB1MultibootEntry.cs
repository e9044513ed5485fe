/*
 * Immutable record that ties a device type to an image id and two firmware file names, and shows
 * up in lists by its device name.
 */
namespace TalvoTro.DataStructures
{
    using System;

    public class IFB1MultibootEntry
    {
        public DeviceTypeEntry DeviceTypeEntry { get; }
        public string ImageId { get; }
        public string AlteraFilename { get; }
        public string UsbFilename { get; }

        public IFB1MultibootEntry(DeviceTypeEntry deviceTypeEntry, string imageId, string alteraFilename, string usbFilename)
        {
            this.DeviceTypeEntry = deviceTypeEntry;
            this.ImageId = imageId;
            this.AlteraFilename = alteraFilename;
            this.UsbFilename = usbFilename;
        }

        /// <summary>
        /// Cuts the name at the first " (USB3.0)", dropping it and anything after it, so "X
        /// (USB3.0) Y" gives "X"; names without it are returned whole.
        /// </summary>
        public override string ToString()
        {
            var name = this.DeviceTypeEntry.Name;
            var suffixIndex = name.IndexOf(" (USB3.0)");
            if (suffixIndex >= 0)
            {
                name = name.Substring(0, suffixIndex);
            }
            return name;
        }
    }
}
