/*
 * Mutable record for one firmware image: target destination, display names, device and file
 * versions, file paths, serial-number kind and grouping hierarchy.
 */
namespace TalvoTro.DataStructures
{
    using System;

    public class FirmwareCodeEntry
    {
        public enum SerialNumberType { None, USB, Destination };

        /// <summary>
        /// Starts as the unchecked cast of -1 to the enum, and versionstatus starts with all bits
        /// set.
        /// </summary>
        public Mcs.Usb.CFirmwareDestinationNet destinationcode = unchecked((Mcs.Usb.CFirmwareDestinationNet)(-1));
        public string destinationname = "";
        public string nice_destinationname = "";
        public UInt32 versionstatus = 0xffffffff;
        public UInt32 version;
        public bool custom_file;
        public string filename = "";
        public string orig_filename = "";
        public SerialNumberType hasSerialNumber = SerialNumberType.None;
        public int bcddevice;
        public string SerialNumber = "";
        public string hierarchy;

        public override string ToString() => this.nice_destinationname;

        /// <summary>
        /// Matches the display name exactly and case-sensitively.
        /// </summary>
        public bool IsIFB() => this.nice_destinationname == "FPGA IF";

        public bool IsMultiBoot() => this.nice_destinationname == "FPGA IF";

        /// <summary>
        /// True only when bcddevice equals 0x1000; the name is not consulted.
        /// </summary>
        public bool IsMultiBoot2() => this.bcddevice == 0x1000;
    }
}
