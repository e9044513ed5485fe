/*
 * Drives a serial flash or EEPROM through a block of memory-mapped registers reached via the
 * device object. RegisterAccess turns register offsets into absolute addresses and hides device
 * exceptions, and the outer class builds SPI command sequences on top of it. Most write paths send
 * SPI_EEPROM_WREN, load the address and data registers, then issue the command and poll the busy
 * bit, so those steps must stay in that order. FlashDeviceInfo queries the chip ID and
 * configuration registers once at construction and derives a display name, size and protection
 * state. Static helpers parse images and bitfile headers for version text, and build boot headers
 * in shared static byte arrays that are patched in place and then compared with flash content.
 */
using Mcs.Usb;
using TalvoTro.DataStructures;
using System;
using System.Text;
using System.Windows.Forms;

namespace TalvoTro.HelperFunctions
{
    /// <summary>
    /// Each instance is bound to one device, firmware entry and device type through its Register
    /// object, and every command helper below goes through that object, so all of them use the base
    /// address fixed at construction.
    /// </summary>
    public class EepromProgrammingFunctions
    {
        /// <summary>
        /// Wraps a ProtectSizeEnum so it can be shown as text and mapped back to an index.
        /// </summary>
        public class ProtectSize
        {
            public ProtectSizeEnum ProtectSizeEnum { get; }

            public ProtectSize(ProtectSizeEnum protectSize)
            {
                this.ProtectSizeEnum = protectSize;
            }

            /// <summary>
            /// Splits the enum name on underscores. Three parts give a fraction, e.g. PROTECT_1_64
            /// → "1/64". Two parts give the second word with only its first letter kept upper-case,
            /// e.g. PROTECT_NONE → "None" and PROTECT_UNKNOWN → "Unknown".
            /// </summary>
            public override string ToString()
            {
                string[] parts = this.ProtectSizeEnum.ToString().Split('_');
                if (parts.Length == 3)
                {
                    return parts[1] + "/" + parts[2];
                }

                return parts[1].Substring(0, 1) + parts[1].Substring(1).ToLower();
            }

            /// <summary>
            /// Returns the enum's numeric value: 0 for PROTECT_NONE up to 7 for PROTECT_ALL, and -1
            /// for PROTECT_UNKNOWN.
            /// </summary>
            public int GetIndex()
            {
                return (int)this.ProtectSizeEnum;
            }
        }

        /// <summary>
        /// Members are listed by growing protected fraction, so their implicit values 0–7 follow
        /// that order; PROTECT_UNKNOWN is set apart at -1.
        /// </summary>
        public enum ProtectSizeEnum
        {
            PROTECT_NONE,
            PROTECT_1_64,
            PROTECT_1_32,
            PROTECT_1_16,
            PROTECT_1_8,
            PROTECT_1_4,
            PROTECT_1_2,
            PROTECT_ALL,
            PROTECT_UNKNOWN = -1
        }

        /// <summary>
        /// Snapshot of the connected chip taken once in the constructor. Every property is
        /// read-only and nothing refreshes it, so a new instance is needed to see a changed chip
        /// state.
        /// </summary>
        public class FlashDeviceInfo
        {
            public bool FlashFound { get; }
            public bool EnableProtect { get; }
            public bool HasOverlay { get; }
            public bool overlayDisabled { get; }
            public string FlashName { get; }
            public bool HasBottomProtectInCR1V { get; }
            public bool bottomProtect { get; }
            public int CR1NV { get; }
            public int NumberOfDies { get; }
            public int SizeOfDie { get; }
            public int ProtectFormat { get; }
            public int FlashSize { get; }
            public int FlashStatus { get; }
            public ProtectSize protectSize { get; }
            /// <summary>
            /// Reads the ID and switches on its upper 16 bits to set a name and feature flags. It
            /// then reads size, protection range and, where the flags ask for them, CR3NV, CR1NV
            /// and the status register. Example: ID word 0xEF401800 gives type 0xEF40, ID byte 0x18
            /// gives the number 128 in the name, and only EnableProtect is set.
            /// </summary>
            public FlashDeviceInfo(EepromProgrammingFunctions eepromProgrammingFunctions)
            {
                uint[] flashIdResult = eepromProgrammingFunctions.ReadFlashID();
                // GetWord with position 0 takes the upper 16 bits of the first ID word, e.g.
                // 0x20BB1900 → 0x20BB.
                uint type = EepromProgrammingFunctions.GetWord(flashIdResult[0], 0);
                CR1NV = 0;

                // These are the defaults that every branch of the switch starts from; only the
                // zero type sets FlashFound to false.
                FlashFound = true;
                EnableProtect = false;
                ProtectFormat = 0;
                HasOverlay = false;
                FlashName = "";

                switch (type)
                {
                    case 0x00:
                        FlashName = "-";
                        FlashFound = false;
                        break;

                    case 0x2020:
                        FlashName = EepromProgrammingFunctions.FormatFlashDeviceName("ST", " M25P{0:00}", flashIdResult[0]); break;

                    // Only this type sets NumberOfDies and SizeOfDie; for every other type they
                    // stay 0.
                    case 0x20bb:
                        FlashName = EepromProgrammingFunctions.FormatFlashDeviceName("MT25QU", "{0:00}", flashIdResult[0]);
                        EnableProtect = true;
                        NumberOfDies = 2;
                        ProtectFormat = 1;
                        SizeOfDie = 0x4000000;
                        break;

                    case 0xef40:
                        FlashName = EepromProgrammingFunctions.FormatFlashDeviceName("W25Q", "{0:00}BV", flashIdResult[0]);
                        EnableProtect = true;
                        break;

                    // Both type values share this branch. The name is built in a StringBuilder so
                    // the character at index 4, the last letter of the five-character prefix, can
                    // be replaced once the second ID word is known.
                    case 0x0102:
                    case 0x0120:
                        StringBuilder flashDescription = new StringBuilder(EepromProgrammingFunctions.FormatFlashDeviceName("S25FS", "{0:000}S", flashIdResult[0]));
                        EnableProtect = true;
                        HasOverlay = true;
                        HasBottomProtectInCR1V = true;
                        // The second word exists only when ReadFlashID did not shrink the array.
                        // Without it, the name keeps its formatted prefix and HasOverlay stays
                        // true.
                        if (flashIdResult.Length > 1)
                        {
                            // Byte position 1 is bits 16–23 of the second ID word. 0x80 and 0x81
                            // are the two recognised values; any other value gives '?' and no
                            // overlay.
                            int spansion_type = EepromProgrammingFunctions.GetByte(flashIdResult[1], 1);
                            if (spansion_type == 0x80)
                            {
                                flashDescription[4] = 'L'; HasOverlay = false;
                            }
                            else if (spansion_type == 0x81)
                            {
                                flashDescription[4] = 'S'; HasOverlay = true;
                            }
                            else
                            {
                                flashDescription[4] = '?'; HasOverlay = false;
                            }
                        }

                        FlashName = flashDescription.ToString();
                        break;

                    // Unknown types are shown as the three upper ID bytes in hex, e.g. 0x12345600
                    // → "12 34 56". FlashFound stays true, so size and status are still read.
                    default:
                        FlashName = string.Format("{0:X2} {1:X2} {2:X2}", EepromProgrammingFunctions.GetByte(flashIdResult[0], 0), EepromProgrammingFunctions.GetByte(flashIdResult[0], 1), EepromProgrammingFunctions.GetByte(flashIdResult[0], 2));
                        break;
                }

                if (FlashFound)
                {
                    FlashSize = EepromProgrammingFunctions.GetCapacity(flashIdResult[0]);
                }

                // Runs even when no flash was found. The second argument comes from IsMultiBoot
                // and selects which destination offset GetProtectSize divides into the capacity.
                protectSize = eepromProgrammingFunctions.GetProtectSize(flashIdResult[0], eepromProgrammingFunctions.firmwareCodeEntry.IsMultiBoot());

                if (HasOverlay)
                {
                    // Bit 0x08 of the value read through SPI_EEPROM_RDAR sets overlayDisabled;
                    // when HasOverlay is false the property stays false.
                    overlayDisabled = (eepromProgrammingFunctions.ReadCR3NVRegister() & 0x08) != 0;
                }

                if (HasBottomProtectInCR1V)
                {
                    // GetByte position 3 is the least significant byte of the returned data word.
                    CR1NV = GetByte(eepromProgrammingFunctions.ReadCR1NVRegister(), 3);
                }

                // Bit 0x20 is taken from CR1NV when the chip keeps bottom protect there, and
                // otherwise from the low status byte. With no flash found, FlashStatus and
                // bottomProtect keep their default values.
                if (FlashFound)
                {
                    FlashStatus = GetByte(eepromProgrammingFunctions.ReadStatusRegister(), 3);
                    if (HasBottomProtectInCR1V)
                    {
                        bottomProtect = ((CR1NV & 0x20) == 0)?false:true;
                    }
                    else
                    {
                        bottomProtect = ((FlashStatus & 0x20) == 0) ? false : true;
                    }
                }
            }

        }

        /// <summary>
        /// Maps register offsets to absolute device addresses. Every device exception is turned
        /// into a silent no-op or a zero or empty result, so callers never see failures from the
        /// device layer.
        /// </summary>
        public class RegisterAccess
        {
            readonly CMcsUsbFactoryNet device;
            readonly FirmwareCodeEntry firmwareCodeEntry;
            readonly DeviceType deviceType;

            public uint BaseAddress { get; }

            /// <summary>
            /// BaseAddress is first set to the destination's target address, and the type offset is
            /// then added to it. The order matters: GetDeviceTypeOffset reads a register through
            /// Read, which uses BaseAddress as it stands at that moment, so the probe reaches the
            /// unshifted target address.
            /// </summary>
            public RegisterAccess(CMcsUsbFactoryNet device, FirmwareCodeEntry firmwareCodeEntry, DeviceType deviceType)
            {
                this.device = device;
                this.firmwareCodeEntry = firmwareCodeEntry;
                this.deviceType = deviceType;
                this.BaseAddress = device.GetDestinationTargetAddress(firmwareCodeEntry.destinationcode);
                this.BaseAddress = this.BaseAddress + this.GetDeviceTypeOffset();
            }

            /// <summary>
            /// Flash registers sit 0x30 past the base. For an EEPROM, IFB firmware always gives
            /// 0xF00. Otherwise a probed value of 0x02 gives 0x300, and any other value, including
            /// 0 from a failed read, gives 0x40. Any other device type adds nothing.
            /// </summary>
            private uint GetDeviceTypeOffset()
            {
                switch (deviceType)
                {
                    case DeviceType.Flash:
                        return 0x30;

                    case DeviceType.Eeprom:
                        {
                            uint value = Read(EepromProgrammingFunctions.EEPROM_INSTRUCTION);
                            if (firmwareCodeEntry.IsIFB())
                            {
                                return 0x00000F00;
                            }
                            else
                            {
                                if (value == 0x02)
                                {
                                    return 0x00000300;
                                }

                                return 0x00000040;
                            }
                        }
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Any exception from the device is swallowed, so a failed write leaves no trace for
            /// the caller.
            /// </summary>
            public void Write(uint reg, uint value)
            {
                try
                {
                    device.WriteRegister(this.BaseAddress + reg, value);
                }
                catch
                {
                }
            }

            /// <summary>
            /// Every value goes to the same address, so the array is pushed word by word into one
            /// register such as the data FIFO. An exception stops at the failing word, and the
            /// remaining words are not written.
            /// </summary>
            public void Write(uint reg, uint[] values)
            {
                try
                {
                    foreach (uint value in values)
                    {
                        device.WriteRegister(this.BaseAddress + reg, value);
                    }
                }
                catch { }
            }

            /// <summary>
            /// Returns 0 when the device throws, which a busy poll reads as "not busy".
            /// </summary>
            public uint Read(uint reg)
            {
                try
                {
                    return device.ReadRegister(this.BaseAddress + reg);
                }
                catch { return 0; }
            }

            /// <summary>
            /// Same as Read but with the byte order reversed; returns 0 on failure.
            /// </summary>
            public uint ReadSwapped(uint reg)
            {
                try
                {
                    return SwapBytes(device.ReadRegister(this.BaseAddress + reg));
                }
                catch
                {
                    return 0;
                }
            }

            /// <summary>
            /// Reads length words at the offset. An exception yields an empty array, so callers
            /// that index the result must expect length 0.
            /// </summary>
            public uint[] Read(uint reg, int length)
            {
                try
                {
                    return device.ReadRegister(this.BaseAddress + reg, length);
                }
                catch
                {
                    return new uint[0];
                }
            }

            /// <summary>
            /// Reverses the byte order of a 32-bit word, e.g. 0x11223344 → 0x44332211.
            /// </summary>
            static uint SwapBytes(uint x)
            {
                return ((x >> 24) & 0x000000FF) + ((x >> 8) & 0x0000FF00) + ((x << 8) & 0x00FF0000) + ((x << 24) & 0xFF000000);
            }

            /// <summary>
            /// Swaps each word in place in the array returned by the device; a failure yields an
            /// empty array.
            /// </summary>
            public uint[] ReadSwapped(uint reg, int length)
            {
                try
                {
                    uint[] data = device.ReadRegister(this.BaseAddress + reg, length);
                    for (int i = 0; i < data.Length; i++)
                    {
                        data[i] = SwapBytes(data[i]);
                    }
                    return data;
                }
                catch
                {
                    return new uint[0];
                }
            }
        }

        /// <summary>
        /// Opcodes written to the instruction register to start a command on the chip.
        /// </summary>
        public const uint SPI_EEPROM_WREN = 0x06;
        public const uint SPI_EEPROM_WRDI = 0x04;
        public const uint SPI_EEPROM_RDID = 0x9F; // Read identification
        public const uint SPI_EEPROM_RDSR = 0x05; // Read status register
        public const uint SPI_EEPROM_WRSR = 0x01; // Write status register
        public const uint SPI_EEPROM_RDEAR = 0xC8; // Read extended address reg
        public const uint SPI_EEPROM_WREAR = 0xC5; // Write extended address reg
        public const uint SPI_EEPROM_READ = 0x03; // Read data bytes
        public const uint SPI_EEPROM_READ4 = 0x13; // Read data bytes
        public const uint SPI_EEPROM_FAST_READ = 0x0B; // Higher speed read
        public const uint SPI_EEPROM_RDAR = 0x65; // Read any register
        public const uint SPI_EEPROM_ASPRD = 0x2B; // ASP Read
        public const uint SPI_EEPROM_PP = 0x02; // Page program
        public const uint SPI_EEPROM_PP4 = 0x12; // Page program 4Byte
        public const uint SPI_EEPROM_WRAR = 0x71; // Write any register
        public const uint SPI_EEPROM_SE = 0xD8; // Sector erase
        public const uint SPI_EEPROM_SE4 = 0xDC; // Sector erase 4Byte
        public const uint SPI_EEPROM_DIE_ERASE = 0xC4; // Die erase
        public const uint SPI_EEPROM_P4E = 0x20;
        public const uint SPI_EEPROM_P4E4 = 0x21;
        public const uint SPI_EEPROM_BE = 0xC7; // Bulk erase
        public const uint SPI_EEPROM_DP = 0xB9; // Deep Power-down
        public const uint SPI_EEPROM_RES = 0xAB; // Read Silicon Id
        /// <summary>
        /// Wider than one byte. It is written to the instruction register before each FIFO load,
        /// both in WriteFifo and in the command writers.
        /// </summary>
        public const uint SPI_EEPROM_CLEAR_FIFO = 0x1FF;

        /// <summary>
        /// Offsets are relative to BaseAddress. EEPROM_INSTRUCTION and EEPROM_STATUS share offset
        /// 0: writing there issues a command, and reading there returns the controller status,
        /// whose bit 0x100 is polled as busy.
        /// </summary>
        public const uint EEPROM_INSTRUCTION = 0x00;
        public const uint EEPROM_STATUS = 0x00;
        public const uint EEPROM_FLASH_SIZE_OR_OFFSET_INDEX = 0x01;
        public const uint EEPROM_ADDRESS = 0x04;
        public const uint EEPROM_DATA = 0x08;
        public const uint EEPROM_CONFIG = 0x0C;

        public const uint EEPROM_WP_PIN_CONTROL = 0x0D;

        /// <summary>
        /// EEPROM_ADDRESS_OFFSET is saved, changed and restored by the IFB helpers around their
        /// memory commands. ClearIFBConfigEeprom sets it to a multiple of the value read from
        /// EEPROM_SIZE.
        /// </summary>
        public const uint EEPROM_ADDRESS_OFFSET = 0x10;
        public const uint EEPROM_SIZE = 0x14;

        /// <summary>
        /// The first mask is tested in the status register by WriteProtectControlAvailable, the
        /// second in the pin-control register by WriteProtectDisabled.
        /// </summary>
        public const uint EEPROM_STATUS_WP_CONTROL_AVAILABLE = 0x20000000;
        public const uint EEPROM_WP_PIN_CONTROL_WP_ACTIVE = 0x01;

        /// <summary>
        /// Register addresses placed in EEPROM_ADDRESS before an SPI_EEPROM_RDAR or SPI_EEPROM_WRAR
        /// command.
        /// </summary>
        public const uint CR1NV_REGISTER = 0x00000002;
        public const uint CR3NV_REGISTER = 0x00000004;
        public const uint CR1V_REGISTER = 0x00800002;
        public const uint CR3V_REGISTER = 0x00800004;

        /// <summary>
        /// Number of words ReadIFBGlobalEeprom fetches from the FIFO in one call.
        /// </summary>
        public const int FIFO_MAX_SIZE = 64;

        /// <summary>
        /// Boundary 0x1000000 (2^24). Addresses below it use the plain opcodes and addresses at or
        /// above it use the 4-byte variants, e.g. 0xFFFFFF → SPI_EEPROM_READ and 0x1000000 →
        /// SPI_EEPROM_READ4.
        /// </summary>
        public const uint DMA_SDTA = 0x1000000;

        public const uint DummyReg = 0x00;
        public delegate void ProgressDelegate(int progress);

        public delegate void AdvanceProgressDelegate();

        public delegate void StatusTextChangeDelegate(string text);
        /// <summary>
        /// Selects how RegisterAccess computes the register window offset.
        /// </summary>
        public enum DeviceType
        {
            Flash = 0,
            Eeprom = 1,
        }

        readonly CMcsUsbFactoryNet device;
        readonly FirmwareCodeEntry firmwareCodeEntry;
        readonly DeviceType deviceType;

        public RegisterAccess Register { get; }

        /// <summary>
        /// Builds RegisterAccess immediately, which for an EEPROM already performs one register
        /// read on the device.
        /// </summary>
        public EepromProgrammingFunctions(CMcsUsbFactoryNet device, FirmwareCodeEntry firmwareCodeEntry, DeviceType deviceType)
        {
            this.device = device;
            this.firmwareCodeEntry = firmwareCodeEntry;
            this.deviceType = deviceType;

            Register = new RegisterAccess(device, firmwareCodeEntry, deviceType);
        }

        public event ProgressDelegate Progress;

        private void FireProgress(int progress)
        {
            Progress?.Invoke(progress);
        }

        /// <summary>
        /// Raised on every busy poll, so handlers run once per status read.
        /// </summary>
        public event AdvanceProgressDelegate AdvanceProgress;
        private void FireAdvanceProgress()
        {
            AdvanceProgress?.Invoke();
        }

        public event StatusTextChangeDelegate StatusTextChange;
        private void FireStatueTextChange(string text)
        {
            StatusTextChange?.Invoke(text);
        }

        /// <summary>
        /// Polls the status register while bit 0x100 is set, raising AdvanceProgress on each pass.
        /// A failed read returns 0 and so ends the wait.
        /// </summary>
        private void WaitForBusyEnd()
        {
            uint status;
            do
            {
                status = Register.Read(EEPROM_STATUS);
                FireAdvanceProgress();
            } while ((status & 0x100) != 0);
        }

        /// <summary>
        /// Issues SPI_EEPROM_RDSR and waits for the controller to finish it; the status value is
        /// not examined here.
        /// </summary>
        private void WaitForWriteFinished()
        {
            Register.Write(EEPROM_INSTRUCTION, SPI_EEPROM_RDSR);
            WaitForBusyEnd();
        }

        private void SendEepromInstructionAndWaitForBusyEnd(uint commandcode)
        {
            Register.Write(EEPROM_INSTRUCTION, commandcode);
            WaitForBusyEnd();
        }

        /// <summary>
        /// Waits twice: once for the command itself and once for the status-register read that
        /// follows it.
        /// </summary>
        private void SendEepromInstructionAndWaitForWriteFinished(uint commandcode)
        {
            Register.Write(EEPROM_INSTRUCTION, commandcode);
            WaitForBusyEnd();
            WaitForWriteFinished();
        }

        /// <summary>
        /// The instruction 0x1009f carries SPI_EEPROM_RDID in its low byte. The first data word is
        /// always returned. A second word is read only while status bit 0x400 is clear; otherwise
        /// the array is shrunk to one element, which FlashDeviceInfo checks through Length.
        /// </summary>
        public uint[] ReadFlashID()
        {
            SendEepromInstructionAndWaitForBusyEnd(0x1009f);
            uint[] FlashID = new uint[2];
            FlashID[0] = Register.Read(EEPROM_DATA);
            if ((Register.Read(EEPROM_STATUS) & 0x00000400) == 0)
            {
                FlashID[1] = Register.Read(EEPROM_DATA);
            }
            else
            {
                Array.Resize(ref FlashID, 1);
            }
            return FlashID;
        }

        /// <summary>
        /// Returns the whole status word after the RDSR command; FlashDeviceInfo keeps only its
        /// lowest byte.
        /// </summary>
        public uint ReadStatusRegister()
        {
            SendEepromInstructionAndWaitForBusyEnd(SPI_EEPROM_RDSR);
            return Register.Read(EEPROM_STATUS);
        }

        /// <summary>
        /// RDAR uses the address already placed in EEPROM_ADDRESS, so the address write must come
        /// before the instruction.
        /// </summary>
        public uint ReadCR3NVRegister()
        {
            Register.Write(EEPROM_ADDRESS, CR3NV_REGISTER);
            SendEepromInstructionAndWaitForBusyEnd(SPI_EEPROM_RDAR);
            return Register.Read(EEPROM_DATA);
        }

        public uint ReadCR1NVRegister()
        {
            Register.Write(EEPROM_ADDRESS, CR1NV_REGISTER);
            SendEepromInstructionAndWaitForBusyEnd(SPI_EEPROM_RDAR);
            return Register.Read(EEPROM_DATA);
        }

        /// <summary>
        /// The sequence is write enable, clear FIFO, address, data, then the command followed by
        /// both waits. The byte goes into the top byte of the data word, e.g. 0x5A → 0x5A000000.
        /// </summary>
        public void WriteCommandToAddressWithValue(uint commandcode, uint address, byte value)
        {
            SendEepromInstructionAndWaitForBusyEnd(SPI_EEPROM_WREN);
            Register.Write(EEPROM_INSTRUCTION, SPI_EEPROM_CLEAR_FIFO);
            Register.Write(EEPROM_ADDRESS, address);
            Register.Write(EEPROM_DATA, ((uint)value) << 24);
            SendEepromInstructionAndWaitForWriteFinished(commandcode);
        }

        /// <summary>
        /// Same sequence as the byte overload, but the full 32-bit value goes into the data
        /// register unshifted.
        /// </summary>
        public void WriteCommandToAddressWithValue(uint commandcode, uint address, uint value)
        {
            SendEepromInstructionAndWaitForBusyEnd(SPI_EEPROM_WREN);
            Register.Write(EEPROM_INSTRUCTION, SPI_EEPROM_CLEAR_FIFO);
            Register.Write(EEPROM_ADDRESS, address);
            Register.Write(EEPROM_DATA, value);
            SendEepromInstructionAndWaitForWriteFinished(commandcode);
        }

        /// <summary>
        /// Like the address form but without an address write; the byte is placed in the top byte
        /// of the data word.
        /// </summary>
        public void WriteCommandWithValue(uint commandcode, byte value)
        {
            SendEepromInstructionAndWaitForBusyEnd(SPI_EEPROM_WREN);
            Register.Write(EEPROM_INSTRUCTION, SPI_EEPROM_CLEAR_FIFO);
            Register.Write(EEPROM_DATA, ((uint)value) << 24);
            SendEepromInstructionAndWaitForWriteFinished(commandcode);
        }

        /// <summary>
        /// Sends only a write enable before the command, with no FIFO or address set-up.
        /// </summary>
        public void WriteCommand(uint commandcode)
        {
            SendEepromInstructionAndWaitForBusyEnd(SPI_EEPROM_WREN);
            SendEepromInstructionAndWaitForWriteFinished(commandcode);
        }

        /// <summary>
        /// Writes one byte to a register address through SPI_EEPROM_WRAR, e.g. CR1NV_REGISTER or
        /// CR3NV_REGISTER.
        /// </summary>
        public void WriteNVRegister(uint register, byte value)
        {
            WriteCommandToAddressWithValue(SPI_EEPROM_WRAR, register, value);
        }

        public void WriteCR1NVRegister(byte value)
        {
            WriteNVRegister(CR1NV_REGISTER, value);
        }

        public void WriteCR3NVRegister(byte value)
        {
            WriteNVRegister(CR3NV_REGISTER, value);
        }

        public void WriteStatusRegister(byte value)
        {
            WriteCommandWithValue(SPI_EEPROM_WRSR, value);
        }

        public void WriteExtendedAddressRegister(byte value)
        {
            WriteCommandWithValue(SPI_EEPROM_WREAR, value);
        }

        public void WriteBulkErase()
        {
            WriteCommand(SPI_EEPROM_BE);
        }

        public void WriteDieErase()
        {
            WriteCommand(SPI_EEPROM_DIE_ERASE);
        }

        /// <summary>
        /// Sets the address and starts a read. The data is then fetched from the FIFO by ReadFifo
        /// or ReadFifoSwapped.
        /// </summary>
        public void TriggerReadMemory(uint address)
        {
            uint commandcode = (address < DMA_SDTA) ? SPI_EEPROM_READ : SPI_EEPROM_READ4;

            Register.Write(EEPROM_ADDRESS, address);
            SendEepromInstructionAndWaitForBusyEnd(commandcode);
        }

        /// <summary>
        /// Expects the data to be in the FIFO already, as WriteMemory places it there before
        /// calling. The write enable is sent before the address.
        /// </summary>
        public void TriggerWriteMemory(uint address)
        {
            SendEepromInstructionAndWaitForBusyEnd(SPI_EEPROM_WREN);
            uint commandcode = (address < DMA_SDTA) ? SPI_EEPROM_PP : SPI_EEPROM_PP4;

            Register.Write(EEPROM_ADDRESS, address);
            SendEepromInstructionAndWaitForBusyEnd(commandcode);
        }

        /// <summary>
        /// Erases the sector at the address after a write enable; the opcode width follows the
        /// DMA_SDTA boundary.
        /// </summary>
        public void TriggerClearMemory(uint address)
        {
            SendEepromInstructionAndWaitForBusyEnd(SPI_EEPROM_WREN);
            uint commandcode = (address < DMA_SDTA) ? SPI_EEPROM_SE : SPI_EEPROM_SE4;
            Register.Write(EEPROM_ADDRESS, address);
            SendEepromInstructionAndWaitForBusyEnd(commandcode);
        }

        public uint ReadAddressRegister()
        {
            return Register.Read(EEPROM_ADDRESS);
        }

        public uint[] ReadFifo(int length)
        {
            return Register.Read(EEPROM_DATA, length);
        }

        public uint[] ReadFifoSwapped(int length)
        {
            return Register.ReadSwapped(EEPROM_DATA, length);
        }

        /// <summary>
        /// Clears the FIFO, then pushes each word into the data register in array order.
        /// </summary>
        public void WriteFifo(uint[] data)
        {
            Register.Write(EEPROM_INSTRUCTION, SPI_EEPROM_CLEAR_FIFO);
            Register.Write(EEPROM_DATA, data);
        }

        /// <summary>
        /// The read is triggered first so the FIFO holds data before it is fetched.
        /// </summary>
        public uint[] ReadMemory(uint address, int length)
        {
            TriggerReadMemory(address);
            return ReadFifo(length);
        }

        public uint[] ReadMemorySwapped(uint address, int length)
        {
            TriggerReadMemory(address);
            return ReadFifoSwapped(length);
        }

        /// <summary>
        /// Saves EEPROM_ADDRESS_OFFSET and sets it to 0 for a 64-word read. It then writes the
        /// saved value back, so later commands see the offset they had before.
        /// </summary>
        public uint[] ReadIFBGlobalEeprom(uint address)
        {
            uint offsetReg = Register.Read(EepromProgrammingFunctions.EEPROM_ADDRESS_OFFSET);
            Register.Write(EEPROM_ADDRESS_OFFSET, 0x00000000);

            uint[] result = ReadMemory(address, FIFO_MAX_SIZE);

            Register.Write(EEPROM_ADDRESS_OFFSET, offsetReg);
            return result;
        }
        /// <summary>
        /// Order matters: the FIFO is loaded first, then the page-program trigger is sent.
        /// </summary>
        public void WriteMemory(uint address, uint[] data)
        {
            WriteFifo(data);
            TriggerWriteMemory(address);
        }

        public void WriteMemory(uint address, uint data)
        {
            WriteMemory(address, new uint[] { data });
        }

        /// <summary>
        /// Like ReadIFBGlobalEeprom, wraps a single page program of one 32-bit value in a zero
        /// offset and restores the saved offset afterwards.
        /// </summary>
        public void WriteIFBGlobalEEprom(uint address, uint value)
        {
            uint offsetReg = Register.Read(EepromProgrammingFunctions.EEPROM_ADDRESS_OFFSET);
            Register.Write(EEPROM_ADDRESS_OFFSET, 0x00000000);

            WriteCommandToAddressWithValue(SPI_EEPROM_PP, address, value);

            Register.Write(EEPROM_ADDRESS_OFFSET, offsetReg);
        }

        /// <summary>
        /// Sets the address offset to pos × EEPROM_SIZE, then writes 8 words of 0xFFFFFFFF (32
        /// bytes) at every 0x20-byte step, using SPI_EEPROM_P4E's value 0x20 as the stride. For
        /// example, size 0x400 gives 32 writes at 0x000 through 0x3E0, and a size below 0x20 writes
        /// nothing. The saved offset is restored at the end.
        /// </summary>
        public void ClearIFBConfigEeprom(uint pos)
        {
            uint offsetReg = Register.Read(EepromProgrammingFunctions.EEPROM_ADDRESS_OFFSET);
            uint eepromSize = Register.Read(EepromProgrammingFunctions.EEPROM_SIZE);
            Register.Write(EEPROM_ADDRESS_OFFSET, pos * eepromSize);
            uint address = 0;
            uint[] data = new uint[8] { 0xffffffff, 0xffffffff, 0xffffffff, 0xffffffff, 0xffffffff, 0xffffffff, 0xffffffff, 0xffffffff };
            for (uint i = 0; i < eepromSize / SPI_EEPROM_P4E; i++)
            {
                WriteMemory(address + i * SPI_EEPROM_P4E, data);
            }
            Register.Write(EEPROM_ADDRESS_OFFSET, offsetReg);
        }

        /// <summary>
        /// Erases four sectors spaced 0x10000 apart, starting at the destination's flash offset;
        /// e.g. 0x200000 gives 0x200000, 0x210000, 0x220000 and 0x230000.
        /// </summary>
        public void ClearBlocks(CFirmwareDestinationNet destination)
        {
            uint offset = (uint)device.GetXilinxFlashOffset(destination);
            for (int i = 0; i < 4; i++)
            {
                TriggerClearMemory(offset);
                offset += 0x10000;
            }
        }

        /// <summary>
        /// Combines the usercode read from flash with the date, time and image ID parsed from the
        /// block at the destination offset. When GetUsercodeFromFlash returns false, the version
        /// shows as 0.00.
        /// </summary>
        public string GetVersionFromFlash(CFirmwareDestinationNet destination)
        {
            int offset = device.GetXilinxFlashOffset(destination);
            bool flashFound = device.GetUsercodeFromFlash(Register.BaseAddress, (uint)offset, out uint usercode);
            return DisplayVersionFromBitFile(device.ReadBlockFromFlash(Register.BaseAddress, (uint)offset), usercode, flashFound);
        }

        public string GetImageIdFromFlash(CFirmwareDestinationNet destination)
        {
            int offset = device.GetXilinxFlashOffset(destination);
            return GetImageIdFromBitFile(device.ReadBlockFromFlash(Register.BaseAddress, (uint)offset));
        }

        /// <summary>
        /// Usercode bits 8–15 and 0–7 form "major.minor", e.g. 0x0000030A → "3.10". The parsed
        /// fields are appended with single spaces even when empty, and the parser's bool result is
        /// ignored.
        /// </summary>
        static string DisplayVersionFromBitFile(byte[] buffer, uint Usercode, bool FlashFound)
        {
            if (!FlashFound)
                Usercode = 0;

            string result = string.Format(@"{0}.{1:00}", (Usercode & 0xFF00) >> 8, Usercode & 0xFF);


            GetDateTimeImageIdFromBitFile(buffer, out string date, out string time, out string imageId);

            return result + " " + date + " " + time + " " + imageId;
        }

        /// <summary>
        /// Looks for the 7-byte text "UserID=" at each start position 0–99, so the buffer needs at
        /// least 106 bytes. When it is found, date and time come from the fields marked 'c' and 'd'
        /// and the image ID from offset 16. Otherwise only the text after "Date:" plus five more
        /// characters is taken. Returns true when "UserID=" was found or that date text is
        /// non-empty.
        /// </summary>
        static bool GetDateTimeImageIdFromBitFile(byte[] buffer, out string Date, out string Time, out string ImageId)
        {
            Date = "";
            Time = "";
            ImageId = "";
            for (int pos = 0; pos < 100; pos++)
            {
                byte[] test = new byte[7];
                Array.Copy(buffer, pos, test, 0, 7);
                if (Encoding.ASCII.GetString(test) == "UserID=")
                { // found position of UserID
                    Date = GetStringFromBitFile(buffer, (byte)'c');
                    Time = GetStringFromBitFile(buffer, (byte)'d');
                    ImageId = GetImageIdFromBitFile(buffer);
                    return true;
                }
            }
            Date = GetStringFromBitFile(buffer, "Date:", 5);
            return (Date.Length != 0);
        }

        /// <summary>
        /// Searches the first 128 bytes for the triple 0, mark, 0. The next byte holds a length,
        /// and one less than that many characters is copied, e.g. 00 63 00 0B followed by ten
        /// characters. Only the first match is used, and no match gives "".
        /// </summary>
        private static string GetStringFromBitFile(byte[] buffer, byte mark)
        {
            string result = "";
            for (int i = 0; i < 128; i++)
            {
                if (buffer[i] == 0 && buffer[i + 1] == mark && buffer[i + 2] == 0)
                {
                    int fieldLength = buffer[i + 3] - 1;
                    for (int j = 0; j < fieldLength; j++)
                        result += Convert.ToChar(buffer[i + 4 + j]);
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Treats each zero byte among the first 255 as the start of a zero-terminated string and
        /// checks that string's prefix. The inner loop leaves i on the terminating zero and the
        /// outer loop steps past it, so that zero does not start the next string. On a match, the
        /// text after the pattern and skipLength further characters is returned.
        /// </summary>
        static string GetStringFromBitFile(byte[] buffer, string match_pattern, int skipLength)
        {
            for (int i = 0; i < 255; i++)
            {
                if (buffer[i] == 0)
                {
                    string test = "";
                    while ((i < 255) && (buffer[++i] != 0))
                        test += Convert.ToChar(buffer[i]);

                    if (test.Length >= match_pattern.Length)
                        if (test.Substring(0, match_pattern.Length) == match_pattern)
                        {
                            return test.Substring(match_pattern.Length + skipLength);
                        }
                }
            }
            return "";
        }

        /// <summary>
        /// Copies bytes from index 16 until a zero, 0xFF, '.' or ';' or index 128, e.g.
        /// "top_v2.bit" → "top_v2".
        /// </summary>
        static string GetImageIdFromBitFile(byte[] buffer)
        {
            string result = "";
            for (int i = 16; i < 128; i++)
            {
                if (buffer[i] == 0 || buffer[i] == 0xff || buffer[i] == '.' || buffer[i] == ';')
                    break;
                else
                    result += Convert.ToChar(buffer[i]);
            }
            return result;
        }

        /// <summary>
        /// An empty name gives "VOID" and any exception gives "file not found". The usercode is
        /// read from the file by name through the library call and is treated as found.
        /// </summary>
        public static string GetVersionFromBitFile(string filename)
        {
            if (filename == "")
                return "VOID";

            try
            {
                byte[] buffer = System.IO.File.ReadAllBytes(filename);
                if (buffer == null)
                    return "file not found";
                CMcsUsbFactoryNet.GetUsercodeFromBitFile(filename, out uint usercode);
                return DisplayVersionFromBitFile(buffer, usercode, true);
            }
            catch
            {
                return "file not found";
            }
        }

        /// <summary>
        /// Uses the same checks as the version reader, but failures return null instead of a
        /// message.
        /// </summary>
        public static string GetImageIdFromBitFile(string filename)
        {
            if (filename == "")
                return "VOID";

            try
            {
                byte[] buffer = System.IO.File.ReadAllBytes(filename);
                if (buffer == null)
                    return null;
                return GetImageIdFromBitFile(buffer);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Position 0 is the most significant byte and 3 the least, e.g. GetByte(0x12345678, 2) =
        /// 0x56.
        /// </summary>
        private static byte GetByte(uint value, int pos)
        {
            return (byte)(value >> (8 * (3 - pos)));
        }

        /// <summary>
        /// Position 0 gives the upper 16 bits and 1 the lower.
        /// </summary>
        private static UInt16 GetWord(uint i, int pos)
        {
            return (ushort)(i >> (16 * (1 - pos)));
        }

        /// <summary>
        /// Derives a size number from ID byte 2: subtract 0x15, then subtract 6 more when the
        /// result is above 10. A result of 6 or more gives 1 &lt;&lt; (size − 6), and 0 to 5 give
        /// 16 &lt;&lt; size. Examples: 0x18 → 3 → 128; 0x20 → 11 → 5 → 512; 0x21 → 12 → 6 → 1.
        /// Below 0x15, the name ends with ID bytes 1 and 2 in hex instead.
        /// </summary>
        private static string FormatFlashDeviceName(string Vendor, string Device, uint flashID0)
        {
            string result;
            int size = GetByte(flashID0, 2) - 0x15;
            if (size > 10) size -= 6;
            if (size >= 6)
                result = Vendor + string.Format(Device, 1 << (size - 6));
            else if (size >= 0)
                result = Vendor + string.Format(Device, 0x10 << size);
            else
                result = Vendor + string.Format("{0:X2} {1:X2}", GetByte(flashID0, 1), GetByte(flashID0, 2));
            return result;
        }

        /// <summary>
        /// Returns 2 to the power of ID byte 2, less 6 when the byte is 0x20 or more, e.g. 0x19 →
        /// 2^25 = 33554432 and 0x20 → 2^26.
        /// </summary>
        public static int GetCapacity(uint flashID0)
        {
            int capacity = GetByte(flashID0, 2);
            if (capacity >= 0x20)
                capacity -= 6;
            return 1 << capacity;
        }

        /// <summary>
        /// Unknown protection gives an empty string, disabled protection gives "None", and
        /// otherwise the fraction text is returned.
        /// </summary>
        public static string GetProtectSizeString(ProtectSize protectSize, bool enable)
        {
            if (protectSize.ProtectSizeEnum == ProtectSizeEnum.PROTECT_UNKNOWN)
                return "";
            if (enable == false)
                return "None";
            return protectSize.ToString();
        }

        /// <summary>
        /// Divides the capacity by a destination offset. Normally this is the firmware
        /// destination's offset; if that is 0, it is the capacity minus the gold offset; if the
        /// flag is true, the IFB2 offset is used instead. E.g. capacity 2^25 and offset 0x800000 →
        /// 4 → PROTECT_1_4. Quotients other than 2, 4, 8, 16, 32 or 64, and offsets of 0 or less,
        /// give PROTECT_UNKNOWN.
        /// </summary>
        public ProtectSize GetProtectSize(uint flashId0, bool isIFB)
        {
            int capacity = GetCapacity(flashId0);
            int blank_offset = device.GetXilinxFlashOffset(firmwareCodeEntry.destinationcode);
            if (blank_offset.Equals(0))
                blank_offset = capacity - device.GetXilinxFlashOffset(firmwareCodeEntry.destinationcode | CFirmwareDestinationNet.DestinationGold);

            if (isIFB)
            {
                // read IFB firmware offset
                blank_offset = device.GetXilinxFlashOffset(firmwareCodeEntry.destinationcode | CFirmwareDestinationNet.DestinationIFB2);
            }

            if (blank_offset > 0)
            {
                switch (capacity / blank_offset)
                {
                    case 64: return new ProtectSize(ProtectSizeEnum.PROTECT_1_64);
                    case 32: return new ProtectSize(ProtectSizeEnum.PROTECT_1_32);
                    case 16: return new ProtectSize(ProtectSizeEnum.PROTECT_1_16);
                    case 8: return new ProtectSize(ProtectSizeEnum.PROTECT_1_8);
                    case 4: return new ProtectSize(ProtectSizeEnum.PROTECT_1_4);
                    case 2: return new ProtectSize(ProtectSizeEnum.PROTECT_1_2);
                    default: return new ProtectSize(ProtectSizeEnum.PROTECT_UNKNOWN);
                }
            }
            else
            {
                return new ProtectSize(ProtectSizeEnum.PROTECT_UNKNOWN);
            }
        }

        /// <summary>
        /// Template patched by FillMultibootHeader and returned by GetBootBlock. It is one shared
        /// static array, so each call overwrites the previous result.
        /// </summary>
        static byte[] multiboot_header = new byte[] {
            0xff, 0xff, 0xff, 0xff,
            0xaa, 0x99, 0x55, 0x66, 0x31, 0xe1, 0xff, 0xff, 0x32, 0x61, 0x00, 0x00,
            0x32, 0x81, 0x03, 0x20, 0x32, 0xa1, 0x00, 0x00, 0x32, 0xc1, 0x03, 0x01,
            0x32, 0xe1, 0x00, 0x00, 0x30, 0xa1, 0x00, 0x00, 0x33, 0x01, 0x21, 0x00,
            0x32, 0x01, 0x00, 0x1f, 0x30, 0xa1, 0x00, 0x0e, 0x20, 0x00, 0x20, 0x00,
            0x20, 0x00, 0x20, 0x00
        };

        /// <summary>
        /// Template for the jump-command layout, patched in its eighth 4-byte word by
        /// FillECP5JumpCommand and shared in the same way as multiboot_header.
        /// </summary>
        static byte[] ecp5_jump_command = new byte[] {
            0xff, 0xff, 0xff, 0xff,
            0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff,
            0xff, 0xff, 0xbd, 0xb3, 0xff, 0xff, 0xff, 0xff,
            0x7e, 0x00, 0x00, 0x00, 0x03, 0xf0, 0x00, 0x00,
            0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff
        };

        /// <summary>
        /// Word index 7, i.e. bytes 28 to 31.
        /// </summary>
        const int ECP5_POS_FLASH_COMMAND = 7;
        /// <summary>
        /// GetBootBlock chooses the jump-command layout when the boot destination offset equals
        /// this value.
        /// </summary>
        const uint ECP5_JUMP_ADDRESS = 0xffff00;


        /// <summary>
        /// Stores the read command byte, then bits 16–23, 8–15 and 0–7 of the gold offset. E.g.
        /// command 0x0B and offset 0x123456 give 0B 12 34 56 at bytes 28–31.
        /// </summary>
        private static void FillECP5JumpCommand(uint flashReadCommand, int offsetNormal, int offsetGold)
        {
            ecp5_jump_command[ECP5_POS_FLASH_COMMAND * 4] = (byte)(flashReadCommand & 0xff);
            ecp5_jump_command[ECP5_POS_FLASH_COMMAND * 4 + 1] = (byte)(((offsetGold >> 16) & 0xff));
            ecp5_jump_command[ECP5_POS_FLASH_COMMAND * 4 + 2] = (byte)(((offsetGold >> 8) & 0xff));
            ecp5_jump_command[ECP5_POS_FLASH_COMMAND * 4 + 3] = (byte)(((offsetGold >> 0) & 0xff));
        }

        /// <summary>
        /// Walks the header in 4-byte words and patches only words whose first byte is 0x32,
        /// choosing by the second byte. 0x61 and 0xA1 take the low 16 bits of the normal and gold
        /// offsets; 0x81 and 0xC1 take the read command plus bits 16–23 of those offsets. Other
        /// 0x32 words stay unchanged. E.g. offset 0x400000 with command 0x0B: the 0x61 word ends 00
        /// 00 and the 0x81 word ends 0B 40.
        /// </summary>
        private static void FillMultibootHeader(uint flashReadCommand, int offsetNormal, int offsetGold)
        {
            for (int i = 0; i < multiboot_header.Length; i += 4)
            {
                if (multiboot_header[i] == 0x32)
                {
                    switch (multiboot_header[i + 1])
                    {
                        case 0x61: // normal image address
                            multiboot_header[i + 2] = (byte)(((offsetNormal >> 8) & 0xff));
                            multiboot_header[i + 3] = (byte)(((offsetNormal >> 0) & 0xff));
                            break;

                        case 0x81:
                            multiboot_header[i + 2] = (byte)(flashReadCommand & 0xff);
                            multiboot_header[i + 3] = (byte)(((offsetNormal >> 16) & 0xff));
                            break;

                        case 0xa1:
                            multiboot_header[i + 2] = (byte)(((offsetGold >> 8) & 0xff));
                            multiboot_header[i + 3] = (byte)(((offsetGold >> 0) & 0xff));
                            break;

                        case 0xc1:
                            multiboot_header[i + 2] = (byte)(flashReadCommand & 0xff);
                            multiboot_header[i + 3] = (byte)(((offsetGold >> 16) & 0xff));
                            break;

                        default:
                            // unknown address in header
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the flash block at the boot destination and compares its leading bytes with the
        /// generated block for the normal destination (result[0]). Unless the other code is none,
        /// it also compares with the block for the other destination (result[1]). Each comparison
        /// stops at the first differing byte, and the flash block must be at least as long as the
        /// generated one.
        /// </summary>
        public bool[] CheckBootBlock(CFirmwareDestinationNet normalDestinationCode, CFirmwareDestinationNet otherDestinationCode)
        {
            byte[] flashContent, fileContent;
            bool[] result = new bool[2];

            int jumpCmdOffset = device.GetXilinxFlashOffset(firmwareCodeEntry.destinationcode | CFirmwareDestinationNet.DestinationBoot);
            flashContent = device.ReadBlockFromFlash(Register.BaseAddress, (uint)jumpCmdOffset);

            for (int compareBlock = 0; compareBlock < 2; compareBlock++)
            {
                if (compareBlock == 1)
                {
                    if (otherDestinationCode == CFirmwareDestinationNet.none)
                    {
                        result[compareBlock] = false;
                        return result;
                    }
                    // GetBootBlock returns a shared array; this works because the first comparison
                    // is complete before the second call rewrites it.
                    fileContent = GetBootBlock(otherDestinationCode);
                }
                else
                {
                    fileContent = GetBootBlock(normalDestinationCode);
                }
                result[compareBlock] = true;
                for (int pos = 0; pos < fileContent.Length; pos++)
                {
                    if (fileContent[pos] != flashContent[pos])
                    {
                        result[compareBlock] = false;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gathers the read command and the normal, gold and boot offsets, then fills one of the
        /// two templates. Callers get the static array itself, not a copy.
        /// </summary>
        public byte[] GetBootBlock(CFirmwareDestinationNet normalDestinationCode)
        {
            uint flashReadCommand = device.GetXilinxFlashReadCommand(firmwareCodeEntry.destinationcode);
            int offsetNormal = device.GetXilinxFlashOffset(firmwareCodeEntry.destinationcode | normalDestinationCode);
            int offsetGold = device.GetXilinxFlashOffset(firmwareCodeEntry.destinationcode | CFirmwareDestinationNet.DestinationGold);

            int jumpCmdOffset = device.GetXilinxFlashOffset(firmwareCodeEntry.destinationcode | CFirmwareDestinationNet.DestinationBoot);

            if (jumpCmdOffset == ECP5_JUMP_ADDRESS)
            {
                FillECP5JumpCommand(flashReadCommand, offsetNormal, offsetGold);
                return ecp5_jump_command;
            }
            else
            { 
                FillMultibootHeader(flashReadCommand, offsetNormal, offsetGold);
                return multiboot_header;
            }
        }

        /// <summary>
        /// Assembles four bytes in little-endian order, e.g. 10 00 00 00 → 16.
        /// </summary>
        private static int GetIntfromByteBuffer(byte[] buffer, int position)
        {
            int result = 0;

            for (int i = 0; i < 4; i++)
                result += buffer[position + i] << (i * 8);
            return result;
        }

        /// <summary>
        /// Position near a previously found version string, stored as 100 bytes before the reported
        /// match; 0 means nothing is cached and forces a full search.
        /// </summary>
        public int cached_cypress_firmwarepos { get; set; }
        /// <summary>
        /// Returns the version as major &lt;&lt; 16 plus minor, or 0 when nothing is found or the
        /// destination offset is negative. A cached position is tried first over two consecutive
        /// blocks. Failing that, the image headers are walked to find where the firmware ends, and
        /// blocks are searched backward from there.
        /// </summary>
        public uint ReadCypressVersionFromFlash(CFirmwareDestinationNet cypressFirmwareDestination)
        {
            int offset = device.GetXilinxFlashOffset(cypressFirmwareDestination);

            byte[] buffer = new byte[512 * 1024];
            string VersionData = "";
            if (offset >= 0)
            {
                if (cached_cypress_firmwarepos > 0)
                {
                    // First try to find the firmware version number directly in the area where the version number was previously found.
                    int bufferOffset = 0, flashOffset = 0;
                    bufferOffset = cached_cypress_firmwarepos;
                    flashOffset = cached_cypress_firmwarepos;
                    for (int i = 0; i < 2; i++)
                    {
                        device.ReadBlockFromFlash(Register.BaseAddress, (uint)(offset + flashOffset), buffer, bufferOffset);
                        int index = 0;
                        // The search limit is flashOffset + 256, so the scan covers the whole
                        // 256-byte block that was just read at that position.
                        VersionData = CMcsUsbFactoryNet.FindFirmwareVersionMagicInBuffer(buffer, flashOffset + 256, ref index);
                        if (VersionData.Length != 0)
                        {
                            cached_cypress_firmwarepos = index - 100;
                            break;
                        }
                        bufferOffset += 256;
                        flashOffset += 256;
                    }
                }
                if (VersionData.Length == 0)
                {
                    // Read beginning of output file to determine where the actual firmware is located and read from there.
                    int bufferOffset = 0, flashOffset = 0;
                    device.ReadBlockFromFlash(Register.BaseAddress, (uint)(offset + flashOffset), buffer, bufferOffset);
                    // The image must start with the bytes 0x43, 0x59; otherwise the search gives
                    // up and returns 0.
                    if ((buffer[0] != 0x43) || (buffer[1] != 0x59))
                        return 0;
                    bufferOffset += 4;
                    flashOffset += 4;
                    // Bytes 4–7 hold a little-endian word count, and times 4 gives a length in
                    // bytes, e.g. 0x100 → 1024. Skipping len + 8 passes the length word, one more
                    // word and the section. Counts above 128 KiB abort, which keeps three skips
                    // (at most 4 + 3 × 131080 = 393244 bytes) inside the 512 KiB buffer.
                    int len = GetIntfromByteBuffer(buffer, bufferOffset); len <<= 2;
                    if (len > 128 * 1024)
                        return 0;
                    bufferOffset += len + 8;
                    flashOffset += len + 8;
                    // Two more sections are skipped the same way, each header being read from
                    // flash at the new position.
                    for (int i = 0; i < 2; i++)
                    {
                        device.ReadBlockFromFlash(Register.BaseAddress, (uint)(offset + flashOffset), buffer, bufferOffset);
                        len = GetIntfromByteBuffer(buffer, bufferOffset); len <<= 2;
                        if (len > 128 * 1024)
                            return 0;
                        bufferOffset += len + 8;
                        flashOffset += len + 8;
                    }
                    // The search limit is the end of the last skipped section. Blocks are read one
                    // at a time going backward from there until a match is found or fewer than 256
                    // bytes remain before the image start.
                    int limit_address = flashOffset;
                    int index = 0;
                    while (flashOffset >= 256)
                    {
                        bufferOffset -= 256;
                        flashOffset -= 256;
                        device.ReadBlockFromFlash(Register.BaseAddress, (uint)(offset + flashOffset), buffer, bufferOffset);
                        VersionData = CMcsUsbFactoryNet.FindFirmwareVersionMagicInBuffer(buffer, limit_address, ref index);
                        if (VersionData.Length != 0)
                        {
                            cached_cypress_firmwarepos = index - 100;
                            break;
                        }
                    }
                }
            }
            if (VersionData.Length != 0)
            {
                // Splits at the first dot, e.g. "3.12" → (3 << 16) + 12 = 0x3000C; a missing or
                // leading dot returns 0.
                int dotIndex = VersionData.IndexOf('.');
                if (dotIndex <= 0)
                    return 0;
                int version1 = Int32.Parse(VersionData.Substring(0, dotIndex));
                int version2 = Int32.Parse(VersionData.Substring(dotIndex + 1));
                return (uint)((version1 << 16) + version2);
            }
            return 0;
        }

        /// <summary>
        /// Walks up to ten records starting at word 1 of the destination, each headed by a length
        /// in words and an address. The record at FX3MCSDataAddress supplies device ID, version and
        /// image ID. A zero-length record at any other address supplies the revision number. A
        /// version of 0 falls back to ReadCypressVersionFromFlash.
        /// </summary>
        public (uint, uint, uint, string) ReadCypressInformationFromFlash(CFirmwareDestinationNet cypressFirmwareDestination)
        {
            int offset = device.GetXilinxFlashOffset(cypressFirmwareDestination);

            uint revisionNumber = 0, deviceId = 0, cyVersion = 0;
            string imageVersion = "";

            int pos = 1;
            int len;
            // pos counts 32-bit words, so the byte address is offset + pos × 4. The increment adds
            // len after the two header words, so the next pass lands on the following header. The
            // walk stops once pos reaches 131072 words.
            for (int i = 0; i < 10; pos += len, i++)
            {
                if (pos >= 128 * 1024)
                {
                    break;
                }
                uint[] recordHeader = ReadMemorySwapped((UInt32)((offset + pos * 4)), 2);

                len = (int)recordHeader[0];
                uint address = recordHeader[1];
                pos += 2;
                if (address == CMcsUsbFactoryNet.FX3MCSDataAddress)
                {
                    // Takes 62 more words from the FIFO without a new trigger, following the two
                    // header words read above.
                    uint[] buffer = ReadFifoSwapped(62);
                    deviceId = buffer[CMcsUsbFactoryNet.FX3MCSDataDeviceIdOffset / 4];
                    cyVersion = buffer[CMcsUsbFactoryNet.FX3MCSDataVersionOffset / 4];
                    byte[] imageIdBytes = new byte[32];
                    // The library offsets are byte offsets into the word buffer. The image ID is
                    // up to 32 bytes long, cut at the first zero.
                    Buffer.BlockCopy(buffer, (int)CMcsUsbFactoryNet.FX3MCSDataIFB2ImageOffset, imageIdBytes, 0, imageIdBytes.Length);
                    int count = 0;
                    for (; count < imageIdBytes.Length; count++)
                        if (imageIdBytes[count] == 0) break;
                    imageVersion = Encoding.ASCII.GetString(imageIdBytes, 0, count);
                    // The word at index len decides the outcome: a non-zero value moves on to the
                    // next record, and zero takes the revision from index len + 2.
                    int bufMapPos = len;
                    uint docMark = buffer[bufMapPos];
                    bufMapPos += 2;
                    if (docMark != 0)
                    {
                        continue;
                    }
                    revisionNumber = buffer[bufMapPos];
                    break;
                }
                else
                {
                    if (len == 0)
                    {
                        // Continues from the FIFO in the same way, taking the word after the
                        // header as the revision.
                        revisionNumber = ReadFifoSwapped(1)[0];
                        break;
                    }
                }
            }
            if (cyVersion == 0)
            {
                cyVersion = ReadCypressVersionFromFlash(cypressFirmwareDestination);
            }
            return (revisionNumber, deviceId, cyVersion, imageVersion);
        }

        /// <summary>
        /// Tests bit 0x20000000 of the controller status.
        /// </summary>
        public bool WriteProtectControlAvailable()
        {
            uint value = Register.Read(EEPROM_STATUS);
            return ((value & EEPROM_STATUS_WP_CONTROL_AVAILABLE) != 0);
        }

        /// <summary>
        /// Writes 1 for true and 0 for false to the pin-control register.
        /// </summary>
        public void DisableWriteProtect(bool disable)
        {
            Register.Write(EEPROM_WP_PIN_CONTROL, (uint)(disable ? 1 : 0));
        }

        /// <summary>
        /// Returns whether bit 0 of the pin-control register is set, which is the bit
        /// DisableWriteProtect(true) writes.
        /// </summary>
        public bool WriteProtectDisabled()
        {
            uint value = Register.Read(EEPROM_WP_PIN_CONTROL);
            return ((value & EEPROM_WP_PIN_CONTROL_WP_ACTIVE) != 0);
        }

        /// <summary>
        /// These three pass the request on to the device object, adding this instance's BaseAddress
        /// as the first argument.
        /// </summary>
        public bool ReadEepromRegisterPreconfig(uint DMA_reg, out uint DMA_value, uint EEPROMSize, uint EepromStartAddress)
        {
            return device.ReadEepromRegisterPreconfig(Register.BaseAddress, DMA_reg, out DMA_value, EEPROMSize, EepromStartAddress);
        }

        public void WriteEepromRegisterPreconfig(uint DMA_reg, uint DMA_value, uint EEPROMSize, uint EepromStartAddress)
        {
            device.WriteEepromRegisterPreconfig(Register.BaseAddress, DMA_reg, DMA_value, EEPROMSize, EepromStartAddress);
        }

        public void EraseEepromRegisterPreconfig(uint DMA_reg, uint EEPROMSize, uint EepromStartAddress)
        {
            device.EraseEepromRegisterPreconfig(Register.BaseAddress, DMA_reg, EEPROMSize, EepromStartAddress);
        }
    }
}
