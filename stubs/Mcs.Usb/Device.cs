// Stand-in for the driver library Mcs.Usb, written from the program's calls (not from the real library):
// the device list, the connection base class, the devices file and the per-device state store.
//
// THE DEVICES FILE
// The simulated devices come from a plain text file whose path is in the environment variable
// MCSUSB_DEVICES (no variable or no file = no devices). The file is read again on every list and every
// Connect, and watched (polled twice a second) for devices that come or go. Format (INI-like):
//   ; a line starting with ';' is a comment; blank lines are skipped
//   [IFB-0001]                      one section per device; the section name is its serial number
//   Vendor=0x0403                   USB vendor id (hex)
//   Product=0xC248                  USB product id (hex)
//   Bcd=0x0100                      bcdDevice (hex)
//   Name=Interface board            optional text for the device list (default: product name or hex id)
//   Speed=HighSpeed                 LowSpeed, FullSpeed, HighSpeed or SuperSpeed (default HighSpeed)
//   CapableSpeed=SuperSpeed         fastest speed the device could run (default = Speed)
//   HardwareRevision=B              text (default empty)
//   Configurations=1                number of USB configurations (default 1)
//   Destination=USB,0x01,0x00010002           firmware destination: name,code (hex),version (hex)[,serial]
//                                             (repeatable; the optional serial is the destination's serial)
//   R0x8000=0x12345678              register preset: R<hex address>=<hex value> (unwritten registers read 0)
//   Indexed=0x5F14,0x7,0x5F15,0x9   indexed register preset: while register 0x5F14 holds 0x7, register 0x5F15
//                                   reads 0x9 (index register,index,register,value; hex; repeatable)
//   DigitalMux=0x540                digital source multiplexer at this register (hex): write <source> << 16 | <target>
//                                   there; write <target> to the next register (+4) to read its source back above it
//   Flash=0x40,0x00340000           flash offset of a destination code (hex,hex); codes without one are not in flash
//   TargetAddress=0x40,0x1000       register base of a destination's programming interface (default 0)
//   FlashData=0x00340000,image.bit  flash preset: the file's bytes at that offset (path relative to this file)
//   FlashChip=0x30,0xEF401800[,0x01810000]  SPI flash chip behind the programming registers at 0x30 (a destination's
//                                   TargetAddress + 0x30): its id word(s); it keeps its status and configuration
//                                   registers and erases the flash (see FlashChip in Factory.cs)
//   MultibootImage=0,ImageA         image id of multiboot slot 0 (zero-based; default empty; none while the
//                                   flash at the Flash offset of the slot's image, e.g. Flash=0x1041,..., reads erased)
//   Preconfig=0xC040,0x3,0x1234     EEPROM register preconfig preset: base,register,value (hex)
//   Eeprom=DigitalIND,0x00,48656C6C6F   EEPROM page preset: bus,start address,bytes as hex digits (unset bytes 0xFF)
//   Eeprom=0x01,0x0000,C0B4             EEPROM preset of a destination code (hex), read by DownloadFirmware
//   AnalogChannels=8                analog (STG / LED) channels (default 8)
//   Triggers=4                      STG triggers (default 4)
//   AdcChannels=32                  hardware ADC channels of a data acquisition device (default 32)
//   BadChecksumFrames=3,7           data acquisition frames (counted from the start) sent with a wrong checksum
// Writes (registers, offsets, settings, flash, firmware versions ...) are kept per serial number for the
// life of the process.
//
// THE FIRMWARE FILE MARKER
// A firmware file carries its version as a text line "FirmwareVersion=0x00010003" anywhere in the file
// (major in the upper 16 bits, minor in the lower 16). An optional line "UsbDeviceId=0xC248" gives the
// USB device id of an image. The checksum of a Cypress image ("CY", then records of a length in words,
// an address and the words, up to a record of length 0 and the checksum) is the sum of its records' words.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("TalvoTro.Tests")]

namespace Mcs.Usb
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;

    // One device as the devices file describes it.
    internal class DeviceInfo
    {
        public string Serial;
        public string Directory = "";
        public List<KeyValuePair<string, string>> Keys = new List<KeyValuePair<string, string>>();

        public string Get(string key)
        {
            foreach (var kv in Keys)
                if (string.Equals(kv.Key, key, StringComparison.OrdinalIgnoreCase))
                    return kv.Value;
            return null;
        }

        public IEnumerable<string[]> GetAll(string key)
        {
            foreach (var kv in Keys)
                if (string.Equals(kv.Key, key, StringComparison.OrdinalIgnoreCase))
                    yield return kv.Value.Split(',').Select(s => s.Trim()).ToArray();
        }

        public uint GetUInt(string key, uint def)
        {
            string value = Get(key);
            return value == null ? def : ParseUInt(value);
        }

        public McsUsbSpeedEnumNet GetSpeed(string key, McsUsbSpeedEnumNet def)
        {
            string value = Get(key);
            return value == null ? def : (McsUsbSpeedEnumNet)Enum.Parse(typeof(McsUsbSpeedEnumNet), value, true);
        }

        public static uint ParseUInt(string text)
        {
            text = text.Trim();
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return uint.Parse(text.Substring(2), NumberStyles.HexNumber);
            return uint.Parse(text);
        }

        public CMcsUsbDeviceIdNet DeviceId()
        {
            return new CMcsUsbDeviceIdNet((VendorIdEnumNet)GetUInt("Vendor", 0), (ProductIdEnumNet)GetUInt("Product", 0), (ushort)GetUInt("Bcd", 0));
        }

        public uint RegisterPreset(uint address)
        {
            foreach (var kv in Keys)
                if (kv.Key.Length > 1 && (kv.Key[0] == 'R' || kv.Key[0] == 'r') && kv.Key.Substring(1).StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                    && ParseUInt(kv.Key.Substring(1)) == address)
                    return ParseUInt(kv.Value);
            return 0;
        }

        // Firmware destinations: name, code, version, serial.
        public List<(string name, CFirmwareDestinationNet code, uint version, string serial)> Destinations()
        {
            var result = new List<(string, CFirmwareDestinationNet, uint, string)>();
            foreach (var parts in GetAll("Destination"))
                result.Add((parts[0], (CFirmwareDestinationNet)(int)ParseUInt(parts[1]), ParseUInt(parts[2]), parts.Length > 3 ? parts[3] : ""));
            return result;
        }
    }

    internal static class DeviceFile
    {
        public static List<DeviceInfo> Read()
        {
            var devices = new List<DeviceInfo>();
            string path = Environment.GetEnvironmentVariable("MCSUSB_DEVICES");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return devices;
            string[] lines;
            try
            {
                lines = File.ReadAllLines(path);
            }
            catch (IOException)
            {
                return devices;
            }
            DeviceInfo current = null;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = new DeviceInfo { Serial = line.Substring(1, line.Length - 2).Trim(), Directory = Path.GetDirectoryName(Path.GetFullPath(path)) };
                    devices.Add(current);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (current != null && eq > 0)
                    current.Keys.Add(new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim()));
            }
            return devices;
        }

        public static DeviceInfo Find(string serial)
        {
            return Read().FirstOrDefault(d => d.Serial == serial);
        }
    }

    // What a device keeps (registers, settings, flash, ...) for the life of the process, per serial number.
    internal class DeviceState
    {
        static readonly Dictionary<string, DeviceState> states = new Dictionary<string, DeviceState>();

        public readonly Dictionary<uint, uint> Registers = new Dictionary<uint, uint>();
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public readonly Dictionary<uint, byte[]> FlashPages = new Dictionary<uint, byte[]>();
        public const int FlashPageSize = 0x10000;
        bool flashLoaded;

        public static DeviceState For(string serial)
        {
            lock (states)
            {
                if (!states.TryGetValue(serial, out DeviceState state))
                    states[serial] = state = new DeviceState();
                return state;
            }
        }

        public T Get<T>(string key, T def)
        {
            lock (this)
                return Values.TryGetValue(key, out object value) ? (T)value : def;
        }

        public void Set(string key, object value)
        {
            lock (this)
                Values[key] = value;
        }

        // Flash: unwritten bytes read 0xFF. FlashData presets are loaded on first use.
        public void LoadFlashPresets(DeviceInfo info)
        {
            lock (this)
            {
                if (flashLoaded)
                    return;
                flashLoaded = true;
                foreach (var parts in info.GetAll("FlashData"))
                {
                    string file = Path.Combine(info.Directory, parts[1]);
                    if (!File.Exists(file))
                        continue;
                    byte[] data = File.ReadAllBytes(file);
                    WriteFlash(DeviceInfo.ParseUInt(parts[0]), data);
                    Values["flashlength:" + DeviceInfo.ParseUInt(parts[0])] = data.Length;
                }
            }
        }

        public void WriteFlash(uint offset, byte[] data)
        {
            lock (this)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    uint address = offset + (uint)i;
                    if (!FlashPages.TryGetValue(address / FlashPageSize, out byte[] page))
                    {
                        page = Enumerable.Repeat((byte)0xFF, FlashPageSize).ToArray();
                        FlashPages[address / FlashPageSize] = page;
                    }
                    page[address % FlashPageSize] = data[i];
                }
            }
        }

        public byte[] ReadFlash(uint offset, int length)
        {
            var data = new byte[length];
            lock (this)
            {
                for (int i = 0; i < length; i++)
                {
                    uint address = offset + (uint)i;
                    data[i] = FlashPages.TryGetValue(address / FlashPageSize, out byte[] page) ? page[address % FlashPageSize] : (byte)0xFF;
                }
            }
            return data;
        }
    }

    public class CMcsUsbListNet
    {
        OnDeviceArrivalRemoval arrival, removal;
        SynchronizationContext context;
        Timer timer;
        List<CMcsUsbListEntryNet> known;

        public CMcsUsbListNet(DeviceEnumNet deviceEnum)
        {
            context = SynchronizationContext.Current;
            known = new List<CMcsUsbListEntryNet>(GetUsbListEntries());
            timer = new Timer(Poll, null, 500, 500);
        }

        // The handlers run on the thread the list was made on (or the first handler was added on).
        public event OnDeviceArrivalRemoval DeviceArrival
        {
            add { if (context == null) context = SynchronizationContext.Current; arrival += value; }
            remove { arrival -= value; }
        }

        public event OnDeviceArrivalRemoval DeviceRemoval
        {
            add { if (context == null) context = SynchronizationContext.Current; removal += value; }
            remove { removal -= value; }
        }

        public CMcsUsbListEntryNet[] GetUsbListEntries()
        {
            return DeviceFile.Read().Select(d => new CMcsUsbListEntryNet(d)).ToArray();
        }

        void Poll(object unused)
        {
            List<CMcsUsbListEntryNet> now;
            try
            {
                now = new List<CMcsUsbListEntryNet>(GetUsbListEntries());
            }
            catch (Exception)
            {
                return;
            }
            List<CMcsUsbListEntryNet> gone, came;
            lock (this)
            {
                gone = known.Where(e => !now.Contains(e)).ToList();
                came = now.Where(e => !known.Contains(e)).ToList();
                known = now;
            }
            foreach (var entry in gone)
                Raise(removal, entry);
            foreach (var entry in came)
                Raise(arrival, entry);
        }

        void Raise(OnDeviceArrivalRemoval handler, CMcsUsbListEntryNet entry)
        {
            if (handler == null)
                return;
            if (context != null)
                context.Post(_ => handler(entry), null);
            else
                handler(entry);
        }
    }

    public class CMcsUsbListEntryNet
    {
        readonly string name;

        internal CMcsUsbListEntryNet(DeviceInfo info)
        {
            SerialNumber = info.Serial;
            DeviceId = info.DeviceId();
            name = info.Get("Name");
        }

        public CMcsUsbDeviceIdNet DeviceId { get; }

        public string SerialNumber { get; }

        public override string ToString()
        {
            string product = name;
            if (product == null)
                product = Enum.IsDefined(typeof(ProductIdEnumNet), DeviceId.IdProduct) ? DeviceId.IdProduct.ToString() : "0x" + ((uint)DeviceId.IdProduct).ToString("X4");
            return product + " (" + SerialNumber + ")";
        }

        public override bool Equals(object obj)
        {
            return obj is CMcsUsbListEntryNet other && other.SerialNumber == SerialNumber;
        }

        public override int GetHashCode()
        {
            return SerialNumber.GetHashCode();
        }
    }

    public class CMcsUsbDeviceIdNet
    {
        internal CMcsUsbDeviceIdNet(VendorIdEnumNet vendor, ProductIdEnumNet product, ushort bcd)
        {
            IdVendor = vendor;
            IdProduct = product;
            BcdDevice = bcd;
        }

        public VendorIdEnumNet IdVendor { get; }

        public ProductIdEnumNet IdProduct { get; }

        public ushort BcdDevice { get; }
    }

    public class CMcsUsbNet
    {
        internal const uint ErrorDeviceNotFound = 1;
        internal const uint ErrorNoEntry = 2;

        DeviceInfo info;
        DeviceState state;

        public CMcsUsbNet() { }

        // The devices file entry of the connected device; throws when not connected.
        internal DeviceInfo Info
        {
            get
            {
                if (info == null)
                    throw new InvalidOperationException("Device not connected");
                return info;
            }
        }

        // The kept state of the connected device; throws when not connected.
        internal DeviceState State
        {
            get
            {
                if (state == null)
                    throw new InvalidOperationException("Device not connected");
                return state;
            }
        }

        public uint Connect(CMcsUsbListEntryNet entry, uint lockMask)
        {
            if (entry == null)
                return ErrorNoEntry;
            DeviceInfo found = DeviceFile.Find(entry.SerialNumber);
            if (found == null)
                return ErrorDeviceNotFound;
            info = found;
            state = DeviceState.For(found.Serial);
            OnConnected();
            return 0;
        }

        // Called after a successful Connect.
        internal virtual void OnConnected() { }

        public void Disconnect()
        {
            OnDisconnecting();
            info = null;
            state = null;
        }

        // Called before Disconnect forgets the device.
        internal virtual void OnDisconnecting() { }

        public void Dispose()
        {
            if (info != null)
                Disconnect();
        }

        public bool IsConnected()
        {
            return info != null;
        }

        public static string GetErrorText(uint error)
        {
            switch (error)
            {
                case 0: return "No error";
                case ErrorDeviceNotFound: return "Device not found";
                case ErrorNoEntry: return "No device given";
                default: return "Error 0x" + error.ToString("X8");
            }
        }

        // The version of a destination: the last one written by an update, else the file's.
        internal bool TryGetDestination(CFirmwareDestinationNet code, out string name, out uint version)
        {
            name = null;
            version = 0;
            foreach (var d in Info.Destinations())
            {
                if (d.code == code)
                {
                    name = d.name;
                    version = d.version;
                    break;
                }
            }
            if (State.Values.ContainsKey("version:" + (int)code))
            {
                version = State.Get("version:" + (int)code, 0u);
                if (name == null)
                    name = State.Get("versionname:" + (int)code, "");
                return true;
            }
            return name != null;
        }

        public DriverVersionNet GetVersion()
        {
            var result = new DriverVersionNet();
            foreach (var d in Info.Destinations())
            {
                TryGetDestination(d.code, out string name, out uint version);
                result.Add(d.name, d.code, 0, version);
            }
            return result;
        }

        public DriverVersionNet GetVersion(CFirmwareDestinationNet destination)
        {
            var result = new DriverVersionNet();
            if (TryGetDestination(destination, out string name, out uint version))
                result.Add(name, destination, 0, version);
            else
                result.Add("", CFirmwareDestinationNet.none, CUsbExceptionNet.StatusNoDestination, 0);
            return result;
        }

        public CMcsUsbDeviceIdNet GetDeviceId()
        {
            return Info.DeviceId();
        }

        public McsUsbSpeedEnumNet GetDeviceSpeed()
        {
            return Info.GetSpeed("Speed", McsUsbSpeedEnumNet.HighSpeed);
        }

        public McsUsbSpeedEnumNet GetDeviceCapableSpeed()
        {
            return Info.GetSpeed("CapableSpeed", GetDeviceSpeed());
        }

        public string GetHardwareRevision()
        {
            return Info.Get("HardwareRevision") ?? "";
        }

        public byte GetNumConfigurations()
        {
            return (byte)Info.GetUInt("Configurations", 1);
        }

        // The LIH 3 UART through registers: each word written to 0x8080 is sent, and what is sent comes back
        // to be received there, a character a read (0 when nothing is left; a block read of 0x8080 reads it
        // again and again). 0x8082 reads the receive FIFO status (bit 1 = empty) and writing bit 0 to it empties
        // the FIFO; 0x8081, the transmit FIFO, reads empty. Shared with CLIH3DeviceNet's UART calls.
        internal const uint UartData = 0x8080, UartTxStatus = 0x8081, UartRxStatus = 0x8082;
        internal const string UartKey = "lih3:uart";

        public uint ReadRegister(uint address)
        {
            lock (State)
            {
                foreach (var parts in Info.GetAll("Indexed"))
                    if (DeviceInfo.ParseUInt(parts[2]) == address && ReadRegister(DeviceInfo.ParseUInt(parts[0])) == DeviceInfo.ParseUInt(parts[1]))
                        return DeviceInfo.ParseUInt(parts[3]);
                if (address == UartData || address == UartTxStatus || address == UartRxStatus)
                {
                    string received = State.Get(UartKey, "");
                    if (address != UartData)
                        return address == UartTxStatus || received.Length == 0 ? 2u : 0u;
                    State.Set(UartKey, received.Length > 0 ? received.Substring(1) : "");
                    return received.Length > 0 ? received[0] : 0u;
                }
                if (FlashChip.Read(Info, State, address, out uint word))
                    return word;
                return State.Registers.TryGetValue(address, out uint value) ? value : Info.RegisterPreset(address);
            }
        }

        public uint[] ReadRegister(uint address, int count)
        {
            var result = new uint[count];
            for (int i = 0; i < count; i++)
                result[i] = ReadRegister(address == UartData || FlashChip.Find(Info, address - 8) != null ? address : address + (uint)i);
            return result;
        }

        public void WriteRegister(uint address, uint value)
        {
            lock (State)
            {
                if (address == UartData)
                    State.Set(UartKey, State.Get(UartKey, "") + (char)value);
                else if (address == UartRxStatus)
                {
                    if ((value & 1) != 0)
                        State.Set(UartKey, "");
                }
                else
                {
                    State.Registers[address] = value;
                    FlashChip.Write(Info, State, address, value);
                    // The digital source multiplexer: a write to its base sets the source (upper 16 bits) of the target
                    // the lower 16 bits select; a selector written to base+4 reads that target's source back above it.
                    string mux = Info.Get("DigitalMux");
                    if (mux != null && address == DeviceInfo.ParseUInt(mux))
                        State.Set("mux:" + (value & 0xFFFF), value >> 16);
                    if (mux != null && address == DeviceInfo.ParseUInt(mux) + 4)
                        State.Registers[address] = State.Get("mux:" + (value & 0xFFFF), 0u) << 16 | (value & 0xFFFF);
                }
            }
        }

        public void WriteEepromRegisterPreconfig(uint baseAddress, uint register, uint value)
        {
            State.Set(PreconfigKey(baseAddress, register), value);
        }

        internal static string PreconfigKey(uint baseAddress, uint register)
        {
            return "preconfig:" + baseAddress.ToString("X") + ":" + register.ToString("X");
        }
    }

    public class DriverVersionNet
    {
        readonly List<(string name, CFirmwareDestinationNet code, uint status, uint version)> entries = new List<(string, CFirmwareDestinationNet, uint, uint)>();

        internal DriverVersionNet() { }

        internal void Add(string name, CFirmwareDestinationNet code, uint status, uint version)
        {
            entries.Add((name, code, status, version));
        }

        // Major in the upper 16 bits, minor in the lower (two digits at least): 0x00010003 gives "1.03".
        public static string FormatVersion(uint version)
        {
            return (version >> 16) + "." + (version & 0xFFFF).ToString("00");
        }

        public uint GetNumEntries()
        {
            return (uint)entries.Count;
        }

        public CFirmwareDestinationNet GetDestinationCode(uint index)
        {
            return entries[(int)index].code;
        }

        public string GetDestinationName(uint index)
        {
            return entries[(int)index].name;
        }

        public uint GetStatus(uint index)
        {
            return entries[(int)index].status;
        }

        public uint GetVersionInt(uint index)
        {
            return entries[(int)index].version;
        }
    }

    public class CUsbExceptionNet : Exception
    {
        internal const uint StatusNoDestination = 0x80000001;

        internal CUsbExceptionNet(uint status, string message) : base(message)
        {
            Status = status;
        }

        public uint Status { get; }
    }
}
