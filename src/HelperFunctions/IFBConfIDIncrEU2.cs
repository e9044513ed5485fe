/*
 * Sets up the multiplexer target for the config ID increment of EU 2 from the shared defaults.
 * Only the MEA2100 source type is overridden, so a W2100 type keeps the default base, bit count
 * and increment. Source entries come from the device enum and replace the shared static list.
 */
using System;
using System.Collections.Generic;
using Mcs.Usb;

namespace TalvoTro.HelperFunctions
{
    public class IFBConfIDIncrEU2 : IFBDigital
    {
        public IFBConfIDIncrEU2(Type deviceType)
        {
            DeviceType = deviceType;
            TargetGroup = LISTMODEEU2_TRIGGERSOURCE_MUXTARGETGROUP;
            Title = "Config ID Increment for EU 2";
            BitNumberLabel = "Bit Number:";
            RegisterBase = 1344u;
            NumberBits = 32;
            RegisterBitsPerRegister = 2;
            RegisterIncrement = 4u;
            BitsInRegister = 16;
            ShowToAllButton = true;
            if (DeviceType == typeof(MEA2100DigitalSourceEnumNet))
            {
                NumberBits = 12;
                // Puts the 12 EU 2 registers directly after the 12 EU 1 registers: 2688 + 12 × 4 =
                // 2736.
                RegisterBase = 2688u + (uint)NumberBits * RegisterIncrement;
                RegisterBitsPerRegister = 1;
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
