// Stand-in for the driver library Mcs.Usb, written from the program's calls (not from the real library):
// data acquisition. Settings are kept per device; while running, a timer raises ChannelDataEvent with
// generated frames whose layout follows the configured channels.
namespace Mcs.Usb
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    public class CMcsUsbDacqNet : CMcsUsbNet
    {
        Timer timer;
        int frameCounter;
        int checksumChannels, timestampChannels;
        internal int framesPerCallback = 1;
        internal uint loopDevice;

        public event OnChannelData ChannelDataEvent;

        public event OnError ErrorEvent;

        // Setting "name" of virtual device vd.
        internal T Setting<T>(uint virtualDevice, string name, T def)
        {
            return State.Get("dacq:" + virtualDevice + ":" + name, def);
        }

        internal void SetSetting(uint virtualDevice, string name, object value)
        {
            State.Set("dacq:" + virtualDevice + ":" + name, value);
        }

        // The channel layout of a virtual device: analog, digital, checksum and timestamp channels, and their sum.
        internal virtual void Layout(uint virtualDevice, out int analog, out int digital, out int checksum, out int timestamp, out int inBlock)
        {
            analog = Setting(virtualDevice, "analog", (int)Info.GetUInt("AdcChannels", 32));
            int digitalMask = Setting(virtualDevice, "digital", 0);
            digital = 0;
            for (int bits = digitalMask; bits != 0; bits &= bits - 1)
                digital++;
            checksum = Setting(virtualDevice, "checksum", false) ? 2 : 0;
            timestamp = Setting(virtualDevice, "timestamp", false) ? 2 : 0;
            inBlock = analog + digital + checksum + timestamp;
        }

        public void GetChannelLayout(out int analogChannels, out int digitalChannels, out int checksumChannels, out int timestampChannels, out int channelsInBlock)
        {
            Layout(0, out analogChannels, out digitalChannels, out checksumChannels, out timestampChannels, out channelsInBlock);
        }

        public void ChannelBlock_SetCheckChecksum(uint checksumChannels, uint timestampChannels)
        {
            this.checksumChannels = (int)checksumChannels;
            this.timestampChannels = (int)timestampChannels;
        }

        // The words of one frame: the selected data words (set by SetSelectedData), else the layout's of the
        // virtual device given to StartLoop.
        internal int WordsPerFrame()
        {
            Layout(loopDevice, out int a, out int d, out int c, out int t, out int inBlock);
            return Math.Max(1, State.Get("dacq:selectedwords", inBlock));
        }

        // Generated frames, counted from the start of the acquisition: frame n ends with the layout's checksum
        // words (low, high 16 bits of the sum of the frame's other words) and then its timestamp words
        // (n low, high); every other word w is (n + w) & 0xFFFF. The checksum of the frames listed in the
        // devices file's BadChecksumFrames is sent one too high.
        uint[] ReadFrames(int frames, ref int sizeRet)
        {
            int words = WordsPerFrame();
            Layout(loopDevice, out int a, out int d, out int c, out int t, out int inBlock);
            if (c + t > words)
                c = t = 0;
            var bad = Info.GetAll("BadChecksumFrames").SelectMany(p => p).Select(p => (int)DeviceInfo.ParseUInt(p)).ToList();
            frames = Math.Max(0, frames);
            var data = new uint[frames * words];
            int first = Interlocked.Add(ref frameCounter, frames) - frames;
            for (int f = 0; f < frames; f++)
            {
                int n = first + f, at = f * words + words - c - t;
                for (int w = 0; w < words - c - t; w++)
                    data[f * words + w] = (uint)(n + w) & 0xFFFF;
                for (int w = 0; w < t; w++)
                    data[at + c + w] = (uint)(n >> (16 * w)) & 0xFFFF;
                uint sum = Checksum(data, f * words, words, c, t) + (bad.Contains(n) ? 1u : 0u);
                for (int w = 0; w < c; w++)
                    data[at + w] = (sum >> (16 * w)) & 0xFFFF;
                // The check ChannelBlock_SetCheckChecksum asks for: the checksum words against the frame's sum.
                int c2 = checksumChannels, t2 = timestampChannels, sent = f * words + words - c2 - t2;
                if (c2 > 0 && c2 + t2 <= words && Checksum(data, f * words, words, c2, t2) != (data[sent] | (c2 > 1 ? data[sent + 1] << 16 : 0)))
                    ErrorEvent?.Invoke("Checksum error in frame " + n, 0);
            }
            sizeRet = data.Length;
            return data;
        }

        // The sum of a frame's words but its c checksum words, which stand before its t timestamp words.
        static uint Checksum(uint[] data, int at, int words, int c, int t)
        {
            uint sum = 0;
            for (int w = 0; w < words; w++)
                if (w < words - c - t || w >= words - t)
                    sum += data[at + w];
            return sum;
        }

        public ushort[] ChannelBlock_ReadFramesUI16(int handle, int frames, ref int sizeRet)
        {
            return ReadFrames(frames, ref sizeRet).Select(v => (ushort)v).ToArray();
        }

        public uint[] ChannelBlock_ReadFramesUI32(int handle, int frames, ref int sizeRet)
        {
            return ReadFrames(frames, ref sizeRet);
        }

        // Starts raising ChannelDataEvent with framesPerCallback frames every periodMs.
        internal void StartStreaming(int periodMs)
        {
            StopStreaming();
            timer = new Timer(_ => Tick(), null, periodMs, Math.Max(10, periodMs));
        }

        void Tick()
        {
            try
            {
                if (IsConnected())
                    ChannelDataEvent?.Invoke(this, 0, framesPerCallback);
            }
            catch (Exception e)
            {
                ErrorEvent?.Invoke(e.Message, 0);
            }
        }

        internal void StopStreaming()
        {
            timer?.Dispose();
            timer = null;
        }

        internal override void OnDisconnecting()
        {
            StopStreaming();
        }
    }

    public class CMeaUSBDeviceNet : CMcsUsbDacqNet
    {
        int samplesPerCallback;

        public CMeaUSBDeviceNet() { }

        public CHWInfoNet HWInfo()
        {
            return new CHWInfoNet(this);
        }

        // 1-based; SetConfiguration takes the 0-based index.
        public byte GetConfiguration()
        {
            return (byte)(State.Get("dacq:configuration", 0) + 1);
        }

        public void SetConfiguration(byte configuration)
        {
            State.Set("dacq:configuration", (int)configuration);
        }

        public void SendStartDacq(int mask)
        {
            int samplerate = Math.Max(1, GetSamplerate(loopDevice));
            framesPerCallback = Math.Max(1, samplesPerCallback > 0 ? samplesPerCallback : samplerate / 5);
            StartStreaming((int)Math.Max(10L, framesPerCallback * 1000L / samplerate));
        }

        public void SendStopDacq(int mask)
        {
            StopStreaming();
        }

        public void StartLoop(int a, int b, int c, int d, uint virtualDevice)
        {
            loopDevice = virtualDevice;
        }

        public void StopLoop()
        {
            StopStreaming();
        }

        public void SetSamplerate(int samplerate, int oversample, uint virtualDevice)
        {
            SetSetting(virtualDevice, "samplerate", samplerate);
        }

        public int GetSamplerate(uint virtualDevice)
        {
            return Setting(virtualDevice, "samplerate", 50000);
        }

        public void SetTriggerMaskValue(uint mask, uint value, uint virtualDevice)
        {
            SetSetting(virtualDevice, "triggermask", mask);
            SetSetting(virtualDevice, "triggervalue", value);
        }

        public void SetTriggerPeriod(int period, uint virtualDevice)
        {
            SetSetting(virtualDevice, "triggerperiod", period);
        }

        public void SetDataMode(DataModeEnumNet dataMode, uint virtualDevice)
        {
            SetSetting(virtualDevice, "datamode", dataMode);
        }

        public void SetVoltageRangeByIndex(int index, uint virtualDevice)
        {
            SetSetting(virtualDevice, "range", index);
        }

        public void SetNumberOfAnalogChannels(uint hs1, uint hs2, uint dsp, uint ifChannels, uint virtualDevice)
        {
            SetSetting(virtualDevice, "analog", (int)(hs1 + hs2 + dsp + ifChannels));
        }

        public void SetNumberOfChannels(int channels, uint virtualDevice)
        {
            SetSetting(virtualDevice, "analog", channels);
        }

        public void EnableChecksum(bool enable, uint virtualDevice)
        {
            SetSetting(virtualDevice, "checksum", enable);
        }

        // One digital channel per enabled source.
        public void EnableDigitalIn(DigitalDatastreamEnableEnumNet enable, uint virtualDevice)
        {
            SetSetting(virtualDevice, "digital", (int)enable);
        }

        public void EnableDigitalIn(bool enable, uint virtualDevice)
        {
            SetSetting(virtualDevice, "digital", enable ? 1 : 0);
        }

        public void EnableTimestamp(bool enable, uint virtualDevice)
        {
            SetSetting(virtualDevice, "timestamp", enable);
        }

        public void GetChannelLayout(out int analogChannels, out int digitalChannels, out int checksumChannels, out int timestampChannels, out int channelsInBlock, uint virtualDevice)
        {
            Layout(virtualDevice, out analogChannels, out digitalChannels, out checksumChannels, out timestampChannels, out channelsInBlock);
        }

        public uint GetAdcDataFormat(uint virtualDevice)
        {
            return 16;
        }

        public void GetNumberOfDataBits(uint virtualDevice, DacqGroupChannelEnumNet group, ref int bits)
        {
            bits = 16;
        }

        public int GetVoltageRangeInMicroVolt(uint virtualDevice)
        {
            int[] ranges = HWInfo().GetAvailableVoltageRangesInMicroVolt(1000);
            int index = Setting(virtualDevice, "range", 0);
            return ranges[Math.Max(0, Math.Min(ranges.Length - 1, index))];
        }

        // In thousandths.
        public int GetAnalogGain()
        {
            return 1000;
        }

        public int GetGain()
        {
            return 10000;
        }

        // resolution / 10^exponent volts per digit (the caller shows resolution / 10^(exponent - 6) microvolts):
        // the range over 16 bits, in nanovolts.
        public void GetResolutionPerDigit(uint virtualDevice, DacqGroupChannelEnumNet group, ref int resolution, ref int exponent)
        {
            resolution = (int)(GetVoltageRangeInMicroVolt(virtualDevice) * 2000L / 65536);
            exponent = 9;
        }

        public void SetSelectedData(int channelsInBlock, int queueSize, int threshold, SampleSizeNet sampleSize, SampleDstSizeNet sampleDstSize, int channelsInBlockTotal)
        {
            State.Set("dacq:selectedwords", channelsInBlock);
            samplesPerCallback = threshold;
        }
    }

    public class CHWInfoNet
    {
        readonly CMcsUsbNet device;

        internal CHWInfoNet(CMcsUsbNet device)
        {
            this.device = device;
        }

        public uint GetNumberOfHWADCChannels(out int channels)
        {
            channels = (int)device.Info.GetUInt("AdcChannels", 32);
            return 0;
        }

        public int[] GetAvailableVoltageRangesInMicroVolt(int gain)
        {
            return new[] { 409600, 819200, 1638400, 3276800 }.Select(r => (int)(r * 1000L / Math.Max(1, gain))).ToArray();
        }

        public void GetAvailableVoltageRangesInMicroVoltAndStringsInMilliVolt(int gain)
        {
        }
    }

    public class CCMOSMeaDeviceNet : CMcsUsbDacqNet
    {
        public class CRegionOfInterestRect
        {
            internal readonly int X, Y, Width, Height;

            public CRegionOfInterestRect(int x, int y, int width, int height)
            {
                X = x;
                Y = y;
                Width = width;
                Height = height;
            }
        }

        Dictionary<int, CRegionOfInterestRect> regions = new Dictionary<int, CRegionOfInterestRect>();
        int samplesPerChannel = 100;
        readonly CCMosMeaNet cmosMea = new CCMosMeaNet();

        public CCMosMeaNet CMosMea
        {
            get { return cmosMea; }
        }

        // analog = channels of all regions, checksum = enabled channel groups, timestamp = channels per group,
        // inBlock = samples per channel in a block.
        internal override void Layout(uint virtualDevice, out int analog, out int digital, out int checksum, out int timestamp, out int inBlock)
        {
            analog = regions.Values.Sum(r => r.Width * r.Height);
            digital = 0;
            checksum = Math.Max(1, cmosMea.Enabled.Count(e => e));
            timestamp = analog / checksum;
            inBlock = samplesPerChannel;
        }

        public void SendStopDacq()
        {
            StopStreaming();
        }

        public void StartDacq()
        {
            framesPerCallback = samplesPerChannel;
            StartStreaming(100);
        }

        public void StopDacq()
        {
            StopStreaming();
        }

        public void SetRegionOfInterests(Dictionary<int, CRegionOfInterestRect> regions)
        {
            this.regions = new Dictionary<int, CRegionOfInterestRect>(regions);
        }

        public void UpdateChannelBlock(int queueSize, int threshold, int samplesPerChannel)
        {
            this.samplesPerChannel = Math.Max(1, samplesPerChannel);
        }

        // Per region: one array of numFrames generated samples per channel.
        public Dictionary<int, short[][]> GetCMOSDataDictionary(int numFrames, out int framesRet)
        {
            var result = new Dictionary<int, short[][]>();
            foreach (var region in regions)
            {
                int channels = region.Value.Width * region.Value.Height;
                var data = new short[channels][];
                for (int c = 0; c < channels; c++)
                {
                    data[c] = new short[numFrames];
                    for (int f = 0; f < numFrames; f++)
                        data[c][f] = (short)(c + f);
                }
                result[region.Key] = data;
            }
            framesRet = numFrames;
            return result;
        }
    }

    public class CCMosMeaNet
    {
        internal List<bool> Enabled = new List<bool>();

        internal CCMosMeaNet() { }

        public void EnableChannelsInGroup(DacqGroupChannelEnumNet group, List<bool> enabled)
        {
            Enabled = new List<bool>(enabled);
        }
    }

    public class CGrapheneASICDeviceNet : CCMOSMeaDeviceNet
    {
        public CGrapheneASICDeviceNet() { }
    }
}
