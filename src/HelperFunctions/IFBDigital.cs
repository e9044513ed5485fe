/*
 * Base type for the multiplexer targets. Subclasses set the title, bit count and register layout,
 * and fill the source list, which also becomes the static list shared by all instances.
 * GetRegister turns a bit number into a register address, bit range and target word. It addresses
 * registers directly for the MEA2100 and W2100 source enums, and uses a fixed register plus a
 * target code for other types. GetDigitalSourceNameAndSize lists an enum's members with bit
 * widths, and GetDigitalSourceName maps a raw value back to a name using whichever list was set
 * last.
 */
using System;
using System.Collections.Generic;
using Mcs.Usb;

namespace TalvoTro.HelperFunctions
{
    public class IFBDigital
    {
        /// <summary>
        /// Compared with typeof(...) in GetRegister and the subclasses, and must be an enum type
        /// for GetDigitalSourceNameAndSize.
        /// </summary>
        public Type DeviceType;

        /// <summary>
        /// Target group codes; in the non-direct case of GetRegister, the chosen code is shifted
        /// into bits 8 and up of the target word.
        /// </summary>
        public const int STG_TRIGGER1_MUXTARGETGROUP = 0;

        public const int STG_TRIGGER2_MUXTARGETGROUP = 1;

        public const int IFB_DIGITALOUT_MUXTARGETGROUP = 2;

        public const int DACQ_DIGITALSTREAM_USBA_MUXTARGETGROUP = 3;

        public const int DACQ_DIGITALSTREAM_USBB_MUXTARGETGROUP = 4;

        public const int DACQ_TRIGGERGATEDSTART_MUXTARGETGROUP = 5;

        public const int DIGSTG_STARTSTOP_MUXTARGETGROUP = 6;

        public const int LISTMODEEU1_TRIGGERSOURCE_MUXTARGETGROUP = 7;

        public const int LISTMODEEU2_TRIGGERSOURCE_MUXTARGETGROUP = 8;

        public class DigSourceSelection
        {
            public DigSourceSelection(string sourceName, int sourceBits, int enumValue)
            {
                SourceName = sourceName;
                SourceBits = sourceBits;
                EnumValue = enumValue;
            }

            public string SourceName { get; private set; }

            public int SourceBits { get; private set; }

            public int EnumValue { get; private set; }

            public string getSourceName { get { return SourceName; } }

            public int getSourceBits { get { return SourceBits; } }

            public int getEnumValue { get { return EnumValue; } }

            public override string ToString()
            {
                return SourceName;
            }
        }

        public class DigitalSources
        {
            public string SourceName;

            public int SourceBits;

            public int EnumValue;
        }

        public string Title { get; protected set; }

        public string BitNumberLabel { get; protected set; }

        public int NumberBits { get; protected set; }

        public bool ShowToAllButton { get; protected set; }

        public List<DigSourceSelection> SourceEntryList { get; protected set; }

        /// <summary>
        /// Static, so the most recently constructed subclass decides what GetDigitalSourceName
        /// reads, for every instance.
        /// </summary>
        public static List<DigSourceSelection> mySourceEntryList { get; protected set; }

        public int BitsInRegister { get; protected set; }

        public uint RegisterBase { get; protected set; }

        public uint RegisterIncrement { get; protected set; }

        public int RegisterBitsPerRegister { get; protected set; }

        public int TargetGroup { get; protected set; }

        public void GetRegister(int value, bool read, out uint register, out int startpos, out int length, out int target)
        {
            // Example with two bits per register and increment 4: value 5 gives register base + 2
            // × 4, start 16, length 16, and target -1.
            if (DeviceType == typeof(MEA2100DigitalSourceEnumNet) || DeviceType == typeof(W2100DigitalSourceEnumNet))
            {
                register = (uint)((long)RegisterBase + ((long)(value / RegisterBitsPerRegister) * (long)RegisterIncrement));
                startpos = value % RegisterBitsPerRegister * (32 / RegisterBitsPerRegister);
                length = 32 / RegisterBitsPerRegister;
                target = -1;
            }
            else
            {
                // Other types use one register pair: writes go to the base, reads to base plus
                // increment, always the upper 16 bits. The target holds the bit number in its low
                // byte and the group above it. For example, value 3 in group 7 gives target 1795,
                // read at 1344 + 4 = 1348.
                uint readOffset = 0u;
                if (read)
                {
                    readOffset = RegisterIncrement;
                }

                register = RegisterBase + readOffset;
                startpos = 16;
                length = 16;
                target = value;
                target |= TargetGroup << 8;
            }
        }

        public static Dictionary<int, DigitalSources> GetDigitalSourceNameAndSize(Type DeviceType)
        {
            // Entries are added only while index is below memberCount - 1, so the last enum member
            // is left out: a four-member enum gives keys 0 to 2.
            int memberCount = Enum.GetValues(DeviceType).Length;
            int index = 0;
            Dictionary<int, DigitalSources> dictionary = new Dictionary<int, DigitalSources>();
            foreach (object value in Enum.GetValues(DeviceType))
            {
                DigitalSources entry = new DigitalSources();
                entry.SourceName = value.ToString();
                // The cast to int needs an int-backed enum; the bit width comes from
                // DigitalSourceGeneral.MaxBitNumber.
                entry.SourceBits = DigitalSourceGeneral.MaxBitNumber(DeviceType, (int)value);
                entry.EnumValue = (int)value;
                if (memberCount - 1 > index)
                {
                    dictionary.Add(index, entry);
                }

                index++;
            }

            return dictionary;
        }

        public static string GetDigitalSourceName(int value, int length)
        {
            // Scans from the second entry for the first whose enum value exceeds value, then steps
            // back one; if none exceeds it, takes the last entry. The list must be sorted by enum
            // value and hold at least two entries.
            int index = 1;
            while (true)
            {
                if (mySourceEntryList[index].getEnumValue > value)
                {
                    index--;
                    break;
                }

                if (mySourceEntryList.Count - 1 == index)
                {
                    break;
                }

                index++;
            }

            string text = mySourceEntryList[index].getSourceName;
            // Example: entries at 0 (1 bit), 4 (8 bits) and 12; value 6 stops at 12, steps back to
            // the entry at 4, and gives "name Bit 2". A one-bit source shows just its name.
            int bitOffset = value - mySourceEntryList[index].getEnumValue;
            if (mySourceEntryList[index].getSourceBits > 1)
            {
                text = text + " Bit " + bitOffset;
            }

            return text;
        }

        public static void PrepareForReadSource(CMcsUsbNet device, object preFromDelegateInfo)
        {
            // Expects a list holding the register address first and the value second, and writes
            // that value to the device.
            List<uint> list = (List<uint>)preFromDelegateInfo;
            device.WriteRegister(list[0], list[1]);
        }
    }
}
