// Stand-in for the driver library Mcs.Usb, written from the program's calls (not from the real library):
// stimulus generators (download, triggers, electrodes), the temperature controller and the function
// wrappers built around a device (headstage, stimulus, LED properties). Everything is kept per device.
namespace Mcs.Usb
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class CStg200xDownloadNet : CMcsUsbNet
    {
        public CStg200xDownloadNet() { }

        public uint GetNumberOfAnalogChannels()
        {
            return Info.GetUInt("AnalogChannels", 8);
        }

        // The segments sent to a channel: amplitude, duration, destination.
        internal List<(int amplitude, ulong duration, STG_DestinationEnumNet destination)> ChannelData(uint channel)
        {
            lock (State)
            {
                var data = State.Get<List<(int, ulong, STG_DestinationEnumNet)>>("stg:data:" + channel, null);
                if (data == null)
                    State.Set("stg:data:" + channel, data = new List<(int, ulong, STG_DestinationEnumNet)>());
                return data;
            }
        }

        public void ClearChannelData(uint channel)
        {
            lock (State)
                ChannelData(channel).Clear();
        }

        public void PrepareAndSendData(uint channel, int[] amplitude, ulong[] duration, STG_DestinationEnumNet destination)
        {
            lock (State)
            {
                var data = ChannelData(channel);
                for (int i = 0; i < Math.Min(amplitude.Length, duration.Length); i++)
                    data.Add((amplitude[i], duration[i], destination));
            }
        }

        public void SetupTrigger(uint trigger, uint[] array1, uint[] array2, uint[] array3)
        {
            State.Set("stg:trigger:" + trigger, new[] { (uint[])array1.Clone(), (uint[])array2.Clone(), (uint[])array3.Clone() });
        }

        // Triggers in the mask run until SendStop.
        public void SendStart(uint triggerMask)
        {
            lock (State)
                State.Set("stg:running", State.Get("stg:running", 0u) | triggerMask);
        }

        public void SendStop(uint triggerMask)
        {
            lock (State)
                State.Set("stg:running", State.Get("stg:running", 0u) & ~triggerMask);
        }

        public CStg200xTriggerStatusNet QueryTriggerstatus()
        {
            uint running = State.Get("stg:running", 0u);
            int triggers = (int)Info.GetUInt("Triggers", 4);
            return new CStg200xTriggerStatusNet(Enumerable.Range(0, triggers)
                .Select(t => t < 32 && (running & (1u << t)) != 0 ? Stg200xTriggerStatusEnumNet.ACTIVE : (Stg200xTriggerStatusEnumNet)0).ToArray());
        }

        public void SetVoltageMode()
        {
            State.Set("stg:mode", "voltage");
        }

        public void SetCurrentMode()
        {
            State.Set("stg:mode", "current");
        }

        public void SetElectrodeMode(uint electrode, ElectrodeModeEnumNet mode)
        {
            State.Set("stg:electrodemode:" + electrode, mode);
        }

        public bool GetElectrodeEnable(uint electrode, uint channel)
        {
            return State.Get("stg:electrodeenable:" + electrode + ":" + channel, false);
        }

        public void SetElectrodeEnable(uint electrode, uint channel, bool enable)
        {
            State.Set("stg:electrodeenable:" + electrode + ":" + channel, enable);
        }

        public void SetElectrodeDacMux(uint electrode, uint channel, ElectrodeDacMuxEnumNet mux)
        {
            State.Set("stg:electrodedacmux:" + electrode + ":" + channel, mux);
        }

        public bool GetEnableAmplifierProtectionSwitch(uint electrode)
        {
            return State.Get("stg:protection:" + electrode, false);
        }

        public void SetEnableAmplifierProtectionSwitch(uint electrode, bool enable)
        {
            State.Set("stg:protection:" + electrode, enable);
        }
    }

    public class CStg200xTriggerStatusNet
    {
        internal CStg200xTriggerStatusNet(Stg200xTriggerStatusEnumNet[] status)
        {
            TiggerStatus = status;
        }

        public Stg200xTriggerStatusEnumNet[] TiggerStatus { get; }
    }

    // Temperature controller: parameters are kept; the measured value is the setpoint (tenths of a degree;
    // the high-resolution value in hundredths) while the regulator is on, else 0; the outputs read 0.
    public class CTcxDeviceNet : CMcsUsbNet
    {
        public CTcxDeviceNet() { }

        int Get(string name, uint channel)
        {
            return State.Get("tcx:" + name + ":" + channel, 0);
        }

        void Set(string name, uint channel, int value)
        {
            State.Set("tcx:" + name + ":" + channel, value);
        }

        public int GetSetpoint(uint channel) { return Get("setpoint", channel); }

        public void SetSetpoint(uint channel, int value) { Set("setpoint", channel, value); }

        public int GetP(uint channel) { return Get("p", channel); }

        public void SetP(uint channel, int value) { Set("p", channel, value); }

        public int GetI(uint channel) { return Get("i", channel); }

        public void SetI(uint channel, int value) { Set("i", channel, value); }

        public int GetMaxP(uint channel) { return Get("maxp", channel); }

        public void SetMaxP(uint channel, int value) { Set("maxp", channel, value); }

        public int GetOnOff(uint channel) { return Get("onoff", channel); }

        public void SetOnOff(uint channel, bool on) { Set("onoff", channel, on ? 1 : 0); }

        public int GetValue(uint channel) { return GetOnOff(channel) != 0 ? GetSetpoint(channel) : 0; }

        public int GetValueHires(uint channel) { return GetValue(channel) * 10; }

        public int GetUOut(uint channel) { return 0; }

        public int GetIOut(uint channel) { return 0; }

        public int GetPOut(uint channel) { return 0; }

        public int GetPwrOut(uint channel) { return 0; }
    }

    // Headstage settings, kept per device and headstage.
    public class CSCUFunctionNet
    {
        readonly CMcsUsbNet device;

        public CSCUFunctionNet(CMcsUsbNet device)
        {
            this.device = device;
        }

        void Set(string name, uint headstage, object value)
        {
            device.State.Set("scu:" + name + ":" + headstage, value);
        }

        public void SetHeadstagePowerStateAtStart(uint headstage, bool on) { Set("poweratstart", headstage, on); }

        public void SetHeadstageNumberOfAnalogChannelsPermanent(uint headstage, uint channels) { Set("analogchannels", headstage, channels); }

        public void SetHeadstageSampleratePermanent(uint headstage, uint samplerate) { Set("samplerate", headstage, samplerate); }

        public void SetHeadstageLinkSpeedPermanent(uint headstage, uint linkSpeed) { Set("linkspeed", headstage, linkSpeed); }

        public void SetHeadstageFrameCyclesToComparePermanent(uint headstage, uint cycles) { Set("framecycles", headstage, cycles); }
    }

    // Keeps the last multiplexed data sent and the triggers started.
    public class CStimulusFunctionNet
    {
        readonly CMcsUsbNet device;

        public CStimulusFunctionNet(CMcsUsbNet device)
        {
            this.device = device;
        }

        public void SendMultiplexedData(ushort[] data)
        {
            device.State.Set("stimulus:data", (ushort[])data.Clone());
        }

        public void SendStart(uint triggerMask)
        {
            lock (device.State)
                device.State.Set("stimulus:running", device.State.Get("stimulus:running", 0u) | triggerMask);
        }
    }

    // LED properties per channel, kept per device (unset: 0 / "").
    public class CMultiwellOptoStimFunctionNet
    {
        readonly CStg200xDownloadNet device;

        public CMultiwellOptoStimFunctionNet(CStg200xDownloadNet device)
        {
            this.device = device;
        }

        T Get<T>(string name, ushort channel, T def)
        {
            return device.State.Get("led:" + name + ":" + channel, def);
        }

        void Set(string name, ushort channel, object value)
        {
            device.State.Set("led:" + name + ":" + channel, value);
        }

        public uint GetWaveLengthInNanometer(ushort channel) { return Get("wavelength", channel, 0u); }

        public void SetWaveLengthInNanometer(ushort channel, uint value) { Set("wavelength", channel, value); }

        public uint GetAbsMaxCurrentInMicroAmp(ushort channel) { return Get("absmaxcurrent", channel, 0u); }

        public void SetAbsMaxCurrentInMicroAmp(ushort channel, uint value) { Set("absmaxcurrent", channel, value); }

        public uint GetMaxDurationHighCurrentInMicroSec(ushort channel) { return Get("maxdurationhighcurrent", channel, 0u); }

        public void SetMaxDurationHighCurrentInMicroSec(ushort channel, uint value) { Set("maxdurationhighcurrent", channel, value); }

        public uint GetMaxDutyCycleHighCurrent(ushort channel) { return Get("maxdutycyclehighcurrent", channel, 0u); }

        public void SetMaxDutyCycleHighCurrent(ushort channel, uint value) { Set("maxdutycyclehighcurrent", channel, value); }

        public uint GetPermanentCurrentInMicroAmp(ushort channel) { return Get("permanentcurrent", channel, 0u); }

        public void SetPermanentCurrentInMicroAmp(ushort channel, uint value) { Set("permanentcurrent", channel, value); }

        public uint GetColorRgb(ushort channel) { return Get("colorrgb", channel, 0u); }

        public void SetColorRgb(ushort channel, uint value) { Set("colorrgb", channel, value & 0xFFFFFF); }

        public string GetColorStr(ushort channel) { return Get("colorstr", channel, ""); }

        public void SetColorStr(ushort channel, string value) { Set("colorstr", channel, value); }
    }
}
