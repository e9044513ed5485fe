/*
 * Sets up the multiplexer target for the DACQ gate trigger. MEA2100 keeps the default 32 bits, two
 * per register, but starts at 2304. W2100 starts at 1328 with consecutive registers. Constructing
 * it rebuilds the source list from the device enum and replaces the static list used for name
 * lookups.
 */
using System;
using System.Collections.Generic;
using Mcs.Usb;

namespace TalvoTro.HelperFunctions
{
    public class IFBStartDACQGateTrig : IFBDigital
    {
        public IFBStartDACQGateTrig(Type deviceType)
        {
            DeviceType = deviceType;
            TargetGroup = DACQ_TRIGGERGATEDSTART_MUXTARGETGROUP;
            Title = "DACQ Gate Trigger";
            BitNumberLabel = "Bit Number:";
            RegisterBase = 1344u;
            NumberBits = 32;
            RegisterBitsPerRegister = 2;
            RegisterIncrement = 4u;
            BitsInRegister = 16;
            ShowToAllButton = true;
            if (DeviceType == typeof(MEA2100DigitalSourceEnumNet))
            {
                RegisterBase = 2304u;
            }

            if (DeviceType == typeof(W2100DigitalSourceEnumNet))
            {
                // With increment 1, W2100 bit 4 maps to 1328 + 2 = 1330, starting at position 0.
                RegisterBase = 1328u;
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
