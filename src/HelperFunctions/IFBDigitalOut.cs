/*
 * Sets up the multiplexer target for the digital outputs. MEA2100 keeps the default 32 bits, two
 * per register, but starts at 2112. W2100 starts at 1280 with consecutive registers. Constructing
 * it rebuilds the source list from the device enum and replaces the static list used for name
 * lookups.
 */
using System;
using System.Collections.Generic;
using Mcs.Usb;

namespace TalvoTro.HelperFunctions
{
    public class IFBDigitalOut : IFBDigital
    {
        public IFBDigitalOut(Type deviceType)
        {
            DeviceType = deviceType;
            TargetGroup = IFB_DIGITALOUT_MUXTARGETGROUP;
            Title = "Digital Out";
            BitNumberLabel = "Bit Number:";
            RegisterBase = 1344u;
            NumberBits = 32;
            RegisterBitsPerRegister = 2;
            RegisterIncrement = 4u;
            BitsInRegister = 16;
            ShowToAllButton = true;
            if (DeviceType == typeof(MEA2100DigitalSourceEnumNet))
            {
                RegisterBase = 2112u;
            }

            if (DeviceType == typeof(W2100DigitalSourceEnumNet))
            {
                // With increment 1, W2100 bit 9 maps to 1280 + 4 = 1284, starting at position 16.
                RegisterBase = 1280u;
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
