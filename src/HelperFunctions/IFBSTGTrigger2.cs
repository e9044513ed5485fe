/*
 * Sets up the multiplexer target for the external trigger of STG trigger 2. Only MEA2100 is
 * overridden: 12 bits, each with its own register starting at 664. Other source types keep the
 * shared defaults. Constructing it rebuilds the source list from the device enum and replaces the
 * static list used for name lookups.
 */
using System;
using System.Collections.Generic;
using Mcs.Usb;

namespace TalvoTro.HelperFunctions
{
    public class IFBSTGTrigger2 : IFBDigital
    {
        public IFBSTGTrigger2(Type deviceType)
        {
            DeviceType = deviceType;
            TargetGroup = STG_TRIGGER2_MUXTARGETGROUP;
            Title = "STG Trigger 2 Ext. Trig.";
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
                // One bit per register with increment 4, so GetRegister puts bit 2 at 664 + 8 =
                // 672 with a 32-bit range.
                RegisterBase = 664u;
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
