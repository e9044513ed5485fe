/*
 * Sets up the multiplexer target for the external trigger of STG trigger 1. Only MEA2100 is
 * overridden: 12 bits, each with its own register starting at 640. Other source types keep the
 * shared defaults. Constructing it rebuilds the source list from the device enum and replaces the
 * static list used for name lookups.
 */
using System;
using System.Collections.Generic;
using Mcs.Usb;

namespace TalvoTro.HelperFunctions
{
    public class IFBSTGTrigger1 : IFBDigital
    {
        public IFBSTGTrigger1(Type deviceType)
        {
            DeviceType = deviceType;
            TargetGroup = STG_TRIGGER1_MUXTARGETGROUP;
            Title = "STG Trigger 1 Ext. Trig.";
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
                RegisterBitsPerRegister = 1;
                // One bit per register with increment 4, so GetRegister puts bit 2 at 640 + 8 =
                // 648 with a 32-bit range.
                RegisterBase = 640u;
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
