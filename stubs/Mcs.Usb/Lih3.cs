// Stand-in for the driver library Mcs.Usb, written from the program's calls (not from the real library):
// the LIH 3 device: ADC/DAC offsets, EEPROM pages, UART, audio DAC. Everything is kept per device.
namespace Mcs.Usb
{
    using System;
    using System.Linq;

    public class CLIH3DeviceNet : CMcsUsbNet
    {
        public CLIH3DeviceNet() { }

        public void SetAdcOffset(LIH30_ADC_Channel_EnumNet channel, int offset)
        {
            State.Set("lih3:adcoffset:" + (int)channel, offset);
        }

        public int GetAdcOffset(LIH30_ADC_Channel_EnumNet channel)
        {
            return State.Get("lih3:adcoffset:" + (int)channel, 0);
        }

        // Permanent = kept as the value the offset starts from; erasing resets it to 0.
        public void SetAdcOffsetPermanent(LIH30_ADC_Channel_EnumNet channel)
        {
            State.Set("lih3:adcoffsetpermanent:" + (int)channel, GetAdcOffset(channel));
        }

        public void ErasePermanentAdcOffset(LIH30_ADC_Channel_EnumNet channel)
        {
            State.Set("lih3:adcoffsetpermanent:" + (int)channel, 0);
            SetAdcOffset(channel, 0);
        }

        public void SetDacOffset(LIH30_DAC_Channel_EnumNet channel, int offset)
        {
            State.Set("lih3:dacoffset:" + (int)channel, offset);
        }

        public int GetDacOffset(LIH30_DAC_Channel_EnumNet channel)
        {
            return State.Get("lih3:dacoffset:" + (int)channel, 0);
        }

        public void SetDacOffsetPermanent(LIH30_DAC_Channel_EnumNet channel)
        {
            State.Set("lih3:dacoffsetpermanent:" + (int)channel, GetDacOffset(channel));
        }

        public void ErasePermanentDacOffset(LIH30_DAC_Channel_EnumNet channel)
        {
            State.Set("lih3:dacoffsetpermanent:" + (int)channel, 0);
            SetDacOffset(channel, 0);
        }

        // The bytes the devices file presets (Eeprom=bus,start,hexbytes); unset bytes read 0xFF.
        public sbyte[] GetEEpromPage(uint address, uint length, LIH30_EPC10_Bus_EnumNet bus)
        {
            var page = Enumerable.Repeat((sbyte)-1, (int)length).ToArray();
            foreach (var parts in Info.GetAll("Eeprom"))
            {
                if (!string.Equals(parts[0], bus.ToString(), StringComparison.OrdinalIgnoreCase))
                    continue;
                uint start = DeviceInfo.ParseUInt(parts[1]);
                string hex = parts[2];
                for (int i = 0; i + 1 < hex.Length; i += 2)
                {
                    long pos = start + i / 2 - (long)address;
                    if (pos >= 0 && pos < length)
                        page[pos] = (sbyte)Convert.ToByte(hex.Substring(i, 2), 16);
                }
            }
            return page;
        }

        // Returns and empties what was received (everything written with WriteUARTData comes back).
        public string ReadUARTData()
        {
            lock (State)
            {
                string data = State.Get(UartKey, "");
                State.Set(UartKey, "");
                return data;
            }
        }

        public void WriteUARTData(string data)
        {
            lock (State)
                State.Set(UartKey, State.Get(UartKey, "") + data);
        }

        public void GetAudioOutDacParameter(ref uint frequency, ref uint amplification)
        {
            frequency = State.Get("lih3:audiofrequency", frequency);
            amplification = State.Get("lih3:audioamplification", amplification);
        }

        public void SetAudioOutDacParameter(uint frequency, uint amplification)
        {
            State.Set("lih3:audiofrequency", frequency);
            State.Set("lih3:audioamplification", amplification);
        }
    }
}
