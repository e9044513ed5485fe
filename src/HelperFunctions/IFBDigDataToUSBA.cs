/*
 * Sets up the multiplexer target that feeds digital sources into the USB A data stream. MEA2100
 * keeps the default 32 bits, two per register, but starts at 2176. W2100 starts at 1296 with
 * consecutive registers. Constructing it rebuilds the source list from the device enum and
 * replaces the static list used for name lookups.
 */
using System;
using System.Collections.Generic;
using Mcs.Usb;

namespace TalvoTro.HelperFunctions
{
    public class IFBDigDataToUSBA : IFBDigital
    {
        public IFBDigDataToUSBA(Type deviceType)
        {
            DeviceType = deviceType;
            TargetGroup = DACQ_DIGITALSTREAM_USBA_MUXTARGETGROUP;
            Title = "Dig. Data to USB A";
            BitNumberLabel = "Bit Number:";
            RegisterBase = 1344u;
            NumberBits = 32;
            RegisterBitsPerRegister = 2;
            RegisterIncrement = 4u;
            BitsInRegister = 16;
            ShowToAllButton = true;
            if (DeviceType == typeof(MEA2100DigitalSourceEnumNet))
            {
                // With this base, GetRegister puts MEA2100 bit 7 at 2176 + 3 × 4 = 2188, starting
                // at position 16.
                RegisterBase = 2176u;
            }

            if (DeviceType == typeof(W2100DigitalSourceEnumNet))
            {
                RegisterBase = 1296u;
                RegisterIncrement = 1u;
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
