/*
 * Pairs a display name with an ini section name and derives a product id from that section name.
 */
namespace TalvoTro.DataStructures
{
    using System;

    public class DeviceTypeEntry
    {
        public string Name { get; }
        public string SectionName { get; }
        public Mcs.Usb.ProductIdEnumNet ProductId
        {
            get
            {
                // Takes the text before the first '#', drops its first two characters and parses
                // the rest as hex, so "0x1A2B#x" gives 0x1A2B.
                return (Mcs.Usb.ProductIdEnumNet)Int32.Parse(this.SectionName.Split('#')[0].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }
        }

        public DeviceTypeEntry(string name, string sectionName)
        {
            this.Name = name;
            this.SectionName = sectionName;
        }

        public override string ToString() => this.Name + " (" + this.SectionName + ")";
    }
}
