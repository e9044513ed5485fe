/*
 * Sets up the multiplexer target for the config ID increment of EU 1. It starts from the shared
 * defaults of 32 bits, two per register and increment 4. The MEA2100 source type then gets its own
 * base, bit count and one bit per register; the W2100 source type gets its own title, base,
 * increment and 64 bits. The source list is built from the device's source enum and also replaces
 * the static list that GetDigitalSourceName searches.
 */
using System;
using System.Collections.Generic;
using Mcs.Usb;

namespace TalvoTro.HelperFunctions
{
    public class IFBConfIDIncrEU1 : IFBDigital
    {
        public IFBConfIDIncrEU1(Type deviceType)
        {
            DeviceType = deviceType;
            TargetGroup = LISTMODEEU1_TRIGGERSOURCE_MUXTARGETGROUP;
            Title = "Config ID Increment for EU 1";
            BitNumberLabel = "Bit Number:";
            RegisterBase = 1344u;
            NumberBits = 32;
            RegisterBitsPerRegister = 2;
            RegisterIncrement = 4u;
            BitsInRegister = 16;
            ShowToAllButton = true;
            if (DeviceType == typeof(MEA2100DigitalSourceEnumNet))
            {
                RegisterBase = 2688u;
                // For MEA2100, each bit has its own register starting at 2688, so GetRegister puts
                // bit n at 2688 + 4n with a 32-bit range.
                NumberBits = 12;
                RegisterBitsPerRegister = 1;
            }

            if (DeviceType == typeof(W2100DigitalSourceEnumNet))
            {
                Title = "Digital Stream to Receiver";
                RegisterBase = 1360u;
                // For W2100, registers are consecutive with two bits each: bit 5 maps to 1360 + 2
                // = 1362, starting at position 16.
                RegisterIncrement = 1u;
                NumberBits = 64;
            }

            SourceEntryList = new List<DigSourceSelection>();
            Dictionary<int, DigitalSources> digitalStreamContentNameAndSize = GetDigitalSourceNameAndSize(DeviceType);
            for (int i = 0; i < digitalStreamContentNameAndSize.Count; i++)
            {
                SourceEntryList.Add(new DigSourceSelection(digitalStreamContentNameAndSize[i].SourceName, digitalStreamContentNameAndSize[i].SourceBits, digitalStreamContentNameAndSize[i].EnumValue));
            }

            mySourceEntryList = SourceEntryList;
        }
    }
}
