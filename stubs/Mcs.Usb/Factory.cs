// Stand-in for the driver library Mcs.Usb, written from the program's calls (not from the real library):
// firmware versions and files, firmware update, flash blocks, the flash chip behind the programming
// registers, EEPROM register preconfig, multiboot image ids.
// A firmware file carries its version as the text line "FirmwareVersion=0x00010003" (see Device.cs).
namespace Mcs.Usb
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;

    public class CMcsUsbFactoryNet : CMcsUsbNet
    {
        const string VersionMarker = "FirmwareVersion=0x";
        const string DeviceIdMarker = "UsbDeviceId=0x";
        const int FlashBlockSize = 256;

        public CMcsUsbFactoryNet() { }

        public const uint FX3MCSDataAddress = 0x4FFF0000;

        public const uint FX3MCSDataDeviceIdOffset = 0x04;

        public const uint FX3MCSDataVersionOffset = 0x08;

        public const uint FX3MCSDataIFB2ImageOffset = 0x10;

        public static string GetDestinationDisplayLabel(string label, CFirmwareDestinationNet destination)
        {
            return label;
        }

        // Finds "<marker><hex digits>" in data[0..limit); index receives the marker's position.
        static bool FindMarker(byte[] data, int limit, string marker, out uint value, out int index)
        {
            value = 0;
            index = -1;
            byte[] pattern = Encoding.ASCII.GetBytes(marker);
            limit = Math.Min(limit, data.Length);
            for (int pos = 0; pos + pattern.Length <= limit; pos++)
            {
                int i = 0;
                while (i < pattern.Length && data[pos + i] == pattern[i])
                    i++;
                if (i < pattern.Length)
                    continue;
                int end = pos + pattern.Length;
                while (end < data.Length && end - pos - pattern.Length < 8 && Uri.IsHexDigit((char)data[end]))
                    end++;
                if (end == pos + pattern.Length)
                    continue;
                value = uint.Parse(Encoding.ASCII.GetString(data, pos + pattern.Length, end - pos - pattern.Length), NumberStyles.HexNumber);
                index = pos;
                return true;
            }
            return false;
        }

        static byte[] ReadFile(string filename)
        {
            try
            {
                return File.ReadAllBytes(filename);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool GetFirmwareVersionFromFile(string filename, ref uint version)
        {
            uint position = 0;
            return GetFirmwareVersionFromFile(filename, ref version, ref position);
        }

        // position receives the byte position of the version marker in the file.
        public static bool GetFirmwareVersionFromFile(string filename, ref uint version, ref uint position)
        {
            byte[] data = ReadFile(filename);
            if (data == null || !FindMarker(data, data.Length, VersionMarker, out uint value, out int index))
                return false;
            version = value;
            position = (uint)index;
            return true;
        }

        // The sum of the file's little-endian 32-bit words; of an FX3 image ("CY", then records of a length
        // in words, an address and the words, up to a length 0 and the checksum), the sum of its records' words.
        public static uint GetChecksumFromFX3Image(string filename)
        {
            byte[] data = ReadFile(filename);
            if (data == null)
                return 0;
            uint sum = 0;
            if (data.Length >= 4 && data[0] == 'C' && data[1] == 'Y')
            {
                uint length;
                for (long i = 4; i + 8 <= data.Length && (length = BitConverter.ToUInt32(data, (int)i)) != 0; i += 8 + 4L * length)
                    for (long j = i + 8; j < i + 8 + 4L * length && j + 4 <= data.Length; j += 4)
                        sum += BitConverter.ToUInt32(data, (int)j);
                return sum;
            }
            for (int i = 0; i < data.Length; i += 4)
                for (int j = 0; j < 4 && i + j < data.Length; j++)
                    sum += (uint)data[i + j] << (8 * j);
            return sum;
        }

        // The "UsbDeviceId=0x...." marker of the file, or 0.
        public static uint GetUSBDeviceIDFromFX3Image(string filename)
        {
            byte[] data = ReadFile(filename);
            if (data == null || !FindMarker(data, data.Length, DeviceIdMarker, out uint value, out int index))
                return 0;
            return value;
        }

        // The version marker as a usercode: major in bits 8..15, minor in bits 0..7 (0x00030005 gives 0x0305).
        static uint UsercodeFromVersion(uint version)
        {
            return ((version >> 16) & 0xFF) << 8 | (version & 0xFF);
        }

        public static bool GetUsercodeFromBitFile(string filename, out uint usercode)
        {
            uint version = 0;
            bool found = GetFirmwareVersionFromFile(filename, ref version);
            usercode = found ? UsercodeFromVersion(version) : 0;
            return found;
        }

        // The version marker in buffer[0..limit) as "major.minor" (decimal), or "" when there is none.
        public static string FindFirmwareVersionMagicInBuffer(byte[] buffer, int limit, ref int index)
        {
            if (!FindMarker(buffer, limit, VersionMarker, out uint version, out int position))
                return "";
            index = position;
            return (version >> 16) + "." + (version & 0xFFFF);
        }

        public string GetDestinationSerialNumber(CFirmwareDestinationNet destination)
        {
            foreach (var d in Info.Destinations())
                if (d.code == destination)
                    return d.serial;
            return "";
        }

        public uint GetFirmwareVersion(CFirmwareDestinationNet destination)
        {
            if (!TryGetDestination(destination, out string name, out uint version))
                throw new CUsbExceptionNet(CUsbExceptionNet.StatusNoDestination, "The device has no firmware destination 0x" + ((int)destination).ToString("X"));
            return version;
        }

        // The image id of a multiboot slot: none while the flash at the Flash offset of the slot's image
        // (code (id + 1) << 12 | 0x40 and up) reads erased, else the last one written by an update, else the
        // file's MultibootImage.
        public string MultibootGetImageId(uint id)
        {
            State.LoadFlashPresets(Info);
            if (Info.GetAll("Flash").Any(parts => DeviceInfo.ParseUInt(parts[0]) >> 12 == id + 1 && (DeviceInfo.ParseUInt(parts[0]) & 0xFF) >= 0x40
                && State.ReadFlash(DeviceInfo.ParseUInt(parts[1]), 1)[0] == 0xFF))
                return "";
            string written = State.Get<string>("multiboot:" + id, null);
            if (written != null)
                return written;
            foreach (var parts in Info.GetAll("MultibootImage"))
                if (DeviceInfo.ParseUInt(parts[0]) == id)
                    return parts[1];
            return "";
        }

        static uint? Lookup(DeviceInfo info, string key, CFirmwareDestinationNet destination)
        {
            foreach (var parts in info.GetAll(key))
                if ((int)DeviceInfo.ParseUInt(parts[0]) == (int)destination)
                    return DeviceInfo.ParseUInt(parts[1]);
            return null;
        }

        public uint GetDestinationTargetAddress(CFirmwareDestinationNet destination)
        {
            return Lookup(Info, "TargetAddress", destination) ?? 0;
        }

        // -1 when the destination has no place in flash.
        public int GetXilinxFlashOffset(CFirmwareDestinationNet destination)
        {
            return FlashOffset(Info, destination);
        }

        static int FlashOffset(DeviceInfo info, CFirmwareDestinationNet destination)
        {
            uint? offset = Lookup(info, "Flash", destination);
            return offset.HasValue ? (int)offset.Value : -1;
        }

        public uint GetXilinxFlashReadCommand(CFirmwareDestinationNet destination)
        {
            return 0x03;
        }

        // The usercode that the version marker of the image written at this offset gives; false when the
        // device has no flash.
        public bool GetUsercodeFromFlash(uint baseAddress, uint offset, out uint usercode)
        {
            usercode = 0;
            State.LoadFlashPresets(Info);
            int length = State.Get("flashlength:" + offset, 0);
            if (length > 0 && FindMarker(State.ReadFlash(offset, length), length, VersionMarker, out uint version, out int index))
                usercode = UsercodeFromVersion(version);
            return Info.GetAll("Flash").Any() || State.FlashPages.Count > 0;
        }

        public byte[] ReadBlockFromFlash(uint baseAddress, uint offset)
        {
            State.LoadFlashPresets(Info);
            return State.ReadFlash(offset, FlashBlockSize);
        }

        public void ReadBlockFromFlash(uint baseAddress, uint offset, byte[] buffer, int bufferOffset)
        {
            byte[] block = ReadBlockFromFlash(baseAddress, offset);
            Array.Copy(block, 0, buffer, bufferOffset, Math.Max(0, Math.Min(block.Length, buffer.Length - bufferOffset)));
        }

        public bool ReadEepromRegisterPreconfig(uint baseAddress, uint register, out uint value, uint eepromSize, uint eepromStartAddress)
        {
            value = 0;
            string key = PreconfigKey(baseAddress, register);
            object stored = State.Get<object>(key, "unset");
            if (stored == null)
                return false;
            if (stored is uint written)
            {
                value = written;
                return true;
            }
            foreach (var parts in Info.GetAll("Preconfig"))
            {
                if (DeviceInfo.ParseUInt(parts[0]) == baseAddress && DeviceInfo.ParseUInt(parts[1]) == register)
                {
                    value = DeviceInfo.ParseUInt(parts[2]);
                    return true;
                }
            }
            return false;
        }

        public void WriteEepromRegisterPreconfig(uint baseAddress, uint register, uint value, uint eepromSize, uint eepromStartAddress)
        {
            WriteEepromRegisterPreconfig(baseAddress, register, value);
        }

        public void EraseEepromRegisterPreconfig(uint baseAddress, uint register, uint eepromSize, uint eepromStartAddress)
        {
            State.Set(PreconfigKey(baseAddress, register), null);
        }

        // Works without Connect: the device is found through the entry. Writes the file's bytes to the
        // destination (and to its flash offset, if it has one); the destination then reports the file's version.
        public bool UpdateFirmware(string filename, CMcsUsbListEntryNet entry, CFirmwareDestinationNet destination, OnUpdateFirmwareStatusChange statusChange, OnUpdateFirmwareProgress progress, bool flag)
        {
            DeviceInfo info = entry == null ? null : DeviceFile.Find(entry.SerialNumber);
            if (info == null)
            {
                statusChange?.Invoke("Device not found");
                return false;
            }
            byte[] data = ReadFile(filename);
            if (data == null)
            {
                statusChange?.Invoke("Could not read " + filename);
                return false;
            }
            DeviceState state = DeviceState.For(info.Serial);
            statusChange?.Invoke("Erasing...");
            progress?.Invoke(0);
            statusChange?.Invoke("Programming...");
            progress?.Invoke(25);
            int offset = FlashOffset(info, destination);
            if (offset >= 0)
            {
                state.LoadFlashPresets(info);
                state.WriteFlash((uint)offset, data);
                state.Set("flashlength:" + (uint)offset, data.Length);
            }
            progress?.Invoke(50);
            state.Set("image:" + (int)destination, data);
            if (FindMarker(data, data.Length, VersionMarker, out uint version, out int index))
            {
                string name = info.Destinations().Where(d => (int)d.code == ((int)destination & 0xFF)).Select(d => d.name).FirstOrDefault() ?? "";
                state.Set("versionname:" + (int)destination, name);
                state.Set("version:" + (int)destination, version);
            }
            int slot = ((int)destination & (int)CFirmwareDestinationNet.CFIRMW_ALTERA_MULTIBOOT) >> 12;
            if (slot > 0 && ((int)destination & 0xFF) >= 0x40)
                state.Set("multiboot:" + (slot - 1), ImageId(data));
            statusChange?.Invoke("Verifying...");
            progress?.Invoke(75);
            progress?.Invoke(100);
            statusChange?.Invoke("Done");
            return true;
        }

        // The image id of an image: the text from byte 16 up to 0, 0xFF, '.' or ';'.
        static string ImageId(byte[] data)
        {
            var result = new StringBuilder();
            for (int i = 16; i < Math.Min(128, data.Length); i++)
            {
                if (data[i] == 0 || data[i] == 0xFF || data[i] == '.' || data[i] == ';')
                    break;
                result.Append((char)data[i]);
            }
            return result.ToString();
        }

        // Bytes of the image last written to the destination (or of its flash, or its EEPROM presets); 0xFF past the end.
        public byte[] DownloadFirmware(CFirmwareDestinationNet destination, uint offset, uint length)
        {
            byte[] image = State.Get<byte[]>("image:" + (int)destination, null);
            if (image == null && GetXilinxFlashOffset(destination) >= 0)
            {
                State.LoadFlashPresets(Info);
                return State.ReadFlash((uint)GetXilinxFlashOffset(destination) + offset, (int)length);
            }
            var result = Enumerable.Repeat((byte)0xFF, (int)length).ToArray();
            if (image != null && offset < image.Length)
                Array.Copy(image, offset, result, 0, Math.Min(length, image.Length - offset));
            // With no image written, the EEPROM bytes the devices file presets for this destination code
            // (Eeprom=0x01,start,hexbytes).
            foreach (var parts in image == null ? Info.GetAll("Eeprom") : Enumerable.Empty<string[]>())
            {
                if (!parts[0].StartsWith("0x", StringComparison.OrdinalIgnoreCase) || DeviceInfo.ParseUInt(parts[0]) != (uint)destination)
                    continue;
                uint start = DeviceInfo.ParseUInt(parts[1]);
                for (int i = 0; i + 1 < parts[2].Length; i += 2)
                {
                    long pos = start + i / 2 - (long)offset;
                    if (pos >= 0 && pos < length)
                        result[pos] = Convert.ToByte(parts[2].Substring(i, 2), 16);
                }
            }
            return result;
        }
    }

    // The SPI flash chip of a devices-file key FlashChip, behind the programming registers at its base:
    // +0x00 instruction (write) / status (read), +0x04 address, +0x08 data (a block read reads it again and
    // again). Instructions: 0x1009F reads the id words (status bit 0x400: one word only), 0x05 the status
    // byte (low byte of +0x00), 0x01 writes it (data bits 24..31), 0x65 / 0x71 read / write the configuration
    // register at the address, 0x03 / 0x13 (at 16 MiB and above) read the 64 flash words from the address
    // (first byte in bits 24..31), 0xC7 / 0xC4 erase the flash, 0xD8 / 0xDC the 64 KiB sector at the
    // address, 0x1FF clears the data words to read. A read instruction's words replace those left to read.
    internal static class FlashChip
    {
        public static string[] Find(DeviceInfo info, uint address)
        {
            return info.GetAll("FlashChip").FirstOrDefault(parts => DeviceInfo.ParseUInt(parts[0]) == address);
        }

        public static void Write(DeviceInfo info, DeviceState state, uint address, uint value)
        {
            string[] chip = Find(info, address);
            if (chip == null)
                return;
            var words = state.Get("flashwords:" + address, new Queue<uint>());
            state.Set("flashwords:" + address, words);
            uint data = state.Registers.TryGetValue(address + 8, out uint written) ? written : 0;
            uint register = state.Registers.TryGetValue(address + 4, out uint at) ? at : 0;
            state.LoadFlashPresets(info);
            switch (value)
            {
                case 0x1009F:
                    words.Clear();
                    for (int i = 1; i < chip.Length; i++)
                        words.Enqueue(DeviceInfo.ParseUInt(chip[i]));
                    state.Registers[address] = chip.Length > 2 ? value : value | 0x400;
                    break;
                case 0x05:
                    state.Registers[address] = state.Get("flashstatus:" + address, 0u);
                    break;
                case 0x01:
                    state.Set("flashstatus:" + address, data >> 24);
                    break;
                case 0x65:
                    words.Clear();
                    words.Enqueue(state.Get("flashconfig:" + address + ":" + register, 0u));
                    break;
                case 0x71:
                    state.Set("flashconfig:" + address + ":" + register, data >> 24);
                    break;
                case 0xC7:
                case 0xC4:
                    state.FlashPages.Clear();
                    break;
                case 0xD8:
                case 0xDC:
                    state.FlashPages.Remove(register / DeviceState.FlashPageSize);
                    break;
                case 0x1FF:
                    words.Clear();
                    break;
                case 0x03:
                case 0x13:
                    words.Clear();
                    byte[] bytes = state.ReadFlash(register, 64 * 4);
                    for (int i = 0; i < bytes.Length; i += 4)
                        words.Enqueue((uint)(bytes[i] << 24 | bytes[i + 1] << 16 | bytes[i + 2] << 8 | bytes[i + 3]));
                    break;
            }
        }

        // The next data word the chip gave to read, if any.
        public static bool Read(DeviceInfo info, DeviceState state, uint address, out uint value)
        {
            value = 0;
            var words = Find(info, address - 8) == null ? null : state.Get<Queue<uint>>("flashwords:" + (address - 8), null);
            if (words == null || words.Count == 0)
                return false;
            value = words.Dequeue();
            return true;
        }
    }
}
