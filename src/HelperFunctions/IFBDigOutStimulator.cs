/*
 * Sets up the multiplexer target for the digital out stimulator control. MEA2100 keeps the default
 * 32 bits, two per register, but starts at 2368. W2100 keeps base 1344 but uses consecutive
 * registers. Constructing it rebuilds the source list from the device enum and replaces the static
 * list used for name lookups.
 */
using System;
using System.Collections.Generic;
using Mcs.Usb;

namespace TalvoTro.HelperFunctions
{
    public class IFBDigOutStimulator : IFBDigital
    {
        public IFBDigOutStimulator(Type deviceType)
        {
            DeviceType = deviceType;
            TargetGroup = DIGSTG_STARTSTOP_MUXTARGETGROUP;
            Title = "Dig. Out Stimulator CTRL";
            BitNumberLabel = "Bit Number:";
            RegisterBase = 1344u;
            NumberBits = 32;
            RegisterBitsPerRegister = 2;
            RegisterIncrement = 4u;
            BitsInRegister = 16;
            ShowToAllButton = true;
            if (DeviceType == typeof(MEA2100DigitalSourceEnumNet))
            {
                RegisterBase = 2368u;
            }

            if (DeviceType == typeof(W2100DigitalSourceEnumNet))
            {
                // The base equals the default; only the increment changes, so W2100 bit 3 maps to
                // 1344 + 1 = 1345, starting at position 16.
                RegisterBase = 1344u;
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
