namespace Mcs.Usb
{
    using System;
    using System.Collections.Generic;

    // ------------------------------------------------------------------------------------ delegates

    // Handlers: void X(string text).
    // callers: CypressFirmwareImage.cs, FPGAFirmwareBoot.cs, FPGAFirmwareImage.cs
    public delegate void OnUpdateFirmwareStatusChange(string text);

    // Handlers: void X(int progress).
    // callers: CypressFirmwareImage.cs, FPGAFirmwareBoot.cs, FPGAFirmwareImage.cs
    public delegate void OnUpdateFirmwareProgress(int progress);

    // Handlers: void X(string msg, int action); also constructed explicitly: new Mcs.Usb.OnError(handler).
    // callers: UsbDacq.cs
    public delegate void OnError(string msg, int action);

    // Handlers: void X(Mcs.Usb.CMcsUsbDacqNet dacq, int cbHandle, int numFrames); also new Mcs.Usb.OnChannelData(handler).
    // callers: UsbDacq.cs
    public delegate void OnChannelData(CMcsUsbDacqNet dacq, int cbHandle, int numFrames);

    // NAME NOT VISIBLE IN CODE: event type of CMcsUsbListNet.DeviceArrival/DeviceRemoval; handler is void DeviceArrivalRemoval(CMcsUsbListEntryNet entry).
    // callers (via CMcsUsbListNet.DeviceArrival/DeviceRemoval): MainForm.cs
    public delegate void OnDeviceArrivalRemoval(CMcsUsbListEntryNet entry);

    // ------------------------------------------------------------------------------------ device list

    // callers: MainForm.cs
    public class CMcsUsbListNet
    {
        // callers: MainForm.cs
        public CMcsUsbListNet(DeviceEnumNet deviceEnum) { throw new NotImplementedException(); }

        // callers: MainForm.cs
        public event OnDeviceArrivalRemoval DeviceArrival;

        // callers: MainForm.cs
        public event OnDeviceArrivalRemoval DeviceRemoval;

        // Result assigned to CMcsUsbListEntryNet[]; LINQ Contains() is used on it.
        // callers: MainForm.cs
        public CMcsUsbListEntryNet[] GetUsbListEntries() { throw new NotImplementedException(); }
    }

    // Also relied upon (inherited from object, semantics only): ToString() gives a stable text that is stored in
    // the device history and shown in messages; Equals() must compare two entries for the same device
    // (ComboBox.Items.Contains, array Contains, DeviceEntry.Equals(entry)).
    // callers: DeviceConnector.cs, MainForm.cs
    public class CMcsUsbListEntryNet
    {
        // callers: DSP.cs, DeviceConnector.cs, IFBChannelSelectOverview.cs, MainForm.cs, PWM_Config.cs, STGTriggerControl.cs, StgBlockList.cs, UsbDacq.cs
        public CMcsUsbDeviceIdNet DeviceId { get { throw new NotImplementedException(); } }

        // Assigned to a string.
        // callers: DeviceConnector.cs
        public string SerialNumber { get { throw new NotImplementedException(); } }
    }

    // NAME NOT VISIBLE IN CODE: type of CMcsUsbListEntryNet.DeviceId and of CMcsUsbNet.GetDeviceId().
    // callers (via CMcsUsbListEntryNet.DeviceId / CMcsUsbNet.GetDeviceId()): DSP.cs, DeviceConnector.cs, IFBChannelSelectOverview.cs, MainForm.cs, PWM_Config.cs, STGTriggerControl.cs, StgBlockList.cs, UsbDacq.cs
    public class CMcsUsbDeviceIdNet
    {
        // Shown as "0x" + ((uint)IdVendor).ToString("X4") + " - " + IdVendor.ToString(): same pattern as IdProduct, so
        // most probably an enum (name not visible). Any type with an explicit conversion to uint compiles.
        // callers: MainForm.cs
        public VendorIdEnumNet IdVendor { get { throw new NotImplementedException(); } }

        // Assigned to a ProductIdEnumNet field (IFBChannelSelectOverview.cs:671) => ProductIdEnumNet.
        // CONFLICT: PWM_Config.cs:35, StgBlockList.cs:55, STGTriggerControl.cs:554 and UsbDacq.cs:1555-1567 compare it
        // directly with int literals (CS0019 for an enum); DSP.cs:135 casts to (int) first. See GAPS.md.
        // callers: DSP.cs, DeviceConnector.cs, IFBChannelSelectOverview.cs, MainForm.cs, PWM_Config.cs, STGTriggerControl.cs, StgBlockList.cs, UsbDacq.cs
        public ProductIdEnumNet IdProduct { get { throw new NotImplementedException(); } }

        // Assigned to int, formatted with ToString("X4"): a 16-bit BCD value; ushort/short/int all compile.
        // callers: DeviceConnector.cs, MainForm.cs
        public ushort BcdDevice { get { throw new NotImplementedException(); } }
    }

    // ------------------------------------------------------------------------------------ device classes

    // callers: DSP.cs, DeviceConnector.cs, DeviceControlBaseCollection.cs, HEKALIH30DeviceTest.cs, HEKALIH30UARTInterface.cs, IFBChannelSelectOverview.cs, IFBDigital.cs, IFBDigitalGroupBox.cs, MainForm.cs, PWM_Config.cs, RegisterList.cs, RegisterToCheckBox.cs, RegisterToComboBox.cs, RegisterToGuiElement.cs, RegisterToTextBox.cs, RegisterToValue.cs, SCU_HeadstageConfiguration.cs, STGTriggerControl.cs, StgBlockList.cs, UsbDacq.cs, stg5.cs
    public class CMcsUsbNet
    {
        // new CMcsUsbNet() and new() constraints.
        // callers: DeviceConnector.cs
        public CMcsUsbNet() { }

        // uint error = device.Connect(DeviceEntry, 0); error != 0 => failure. 2nd arg only ever the literal 0 (type unknown).
        // callers: DeviceConnector.cs
        public uint Connect(CMcsUsbListEntryNet entry, uint lockMask) { throw new NotImplementedException(); }

        // Result never used.
        // callers: DeviceConnector.cs, StgBlockList.cs
        public void Disconnect() { throw new NotImplementedException(); }

        // Called directly as device.Dispose(); implementing IDisposable is not required by the code.
        // callers: DeviceConnector.cs
        public void Dispose() { throw new NotImplementedException(); }

        // Used as bool: if (x.IsConnected()) and x?.IsConnected() ?? false.
        // callers: BetaScreen.cs, UsbDacq.cs
        public bool IsConnected() { throw new NotImplementedException(); }

        // Concatenated into a message; argument is the uint returned by Connect.
        // callers: DeviceConnector.cs
        public static string GetErrorText(uint error) { throw new NotImplementedException(); }

        // callers: DeviceConnector.cs
        public DriverVersionNet GetVersion() { throw new NotImplementedException(); }

        // callers: DeviceConnector.cs
        public DriverVersionNet GetVersion(CFirmwareDestinationNet destination) { throw new NotImplementedException(); }

        // Only .BcdDevice is read.
        // callers: DeviceConnector.cs
        public CMcsUsbDeviceIdNet GetDeviceId() { throw new NotImplementedException(); }

        // (int) casts of both speeds are compared: a larger value means a faster speed.
        // callers: MainForm.cs
        public McsUsbSpeedEnumNet GetDeviceSpeed() { throw new NotImplementedException(); }

        // callers: MainForm.cs
        public McsUsbSpeedEnumNet GetDeviceCapableSpeed() { throw new NotImplementedException(); }

        // Assigned to TextBox.Text.
        // callers: MainForm.cs
        public string GetHardwareRevision() { throw new NotImplementedException(); }

        // Any numeric type compiles (.ToString(), "- 1", compared with a uint); byte chosen to match GetConfiguration().
        // callers: UsbDacq.cs
        public byte GetNumConfigurations() { throw new NotImplementedException(); }

        // callers: BetaScreen.cs, DSP.cs, EepromProgrammingFunctions.cs, IFBChannelSelectOverview.cs, IFBDigitalGroupBox.cs, PWM_Config.cs, RegisterToCheckBox.cs, RegisterToComboBox.cs, RegisterToTextBox.cs, RegisterToValue.cs, SCU_HeadstageConfiguration.cs, STGTriggerControl.cs, StgBlockList.cs, stg5.cs
        public uint ReadRegister(uint address) { throw new NotImplementedException(); }

        // Result assigned to uint[]; count passed as int (e.g. ReadRegister(0x8080, 0x200)).
        // callers: EepromProgrammingFunctions.cs, HEKALIH30UARTInterface.cs
        public uint[] ReadRegister(uint address, int count) { throw new NotImplementedException(); }

        // Value args include char (string[i]) and uint expressions.
        // callers: BetaScreen.cs, EepromProgrammingFunctions.cs, HEKALIH30DigitalIO.cs, HEKALIH30EPC10Eeprom.cs, HEKALIH30UARTInterface.cs, IFBChannelSelectOverview.cs, IFBDigital.cs, IFBDigitalGroupBox.cs, RegisterToCheckBox.cs, RegisterToComboBox.cs, RegisterToTextBox.cs, RegisterToValue.cs, SCU_HeadstageConfiguration.cs, STGTriggerControl.cs, StgBlockList.cs
        public void WriteRegister(uint address, uint value) { throw new NotImplementedException(); }

        // 3-argument form; the 5-argument form is only called through CMcsUsbFactoryNet (may be one method with optional parameters).
        // callers: SCU_HeadstageConfiguration.cs, stg5.cs
        public void WriteEepromRegisterPreconfig(uint baseAddress, uint register, uint value) { throw new NotImplementedException(); }
    }

    // callers: CypressEeprom.cs, CypressFirmwareImage.cs, DeviceConnector.cs, EepromProgrammingFunctions.cs, FPGAFirmwareBoot.cs, FPGAFirmwareImage.cs, FirmwareFileVersionCache.cs, FirmwareVersionAndUpdate.cs, FlashConfigurationLine.cs, HEKALIH30UARTInterface.cs, IFB2CypressMultiBootEntry.cs
    public class CMcsUsbFactoryNet : CMcsUsbNet
    {
        // new CMcsUsbFactoryNet() and used as T.
        // callers: CypressFirmwareImage.cs, FPGAFirmwareBoot.cs, FPGAFirmwareImage.cs
        public CMcsUsbFactoryNet() { }

        // Compared with a uint ("address == FX3MCSDataAddress"). VALUE UNKNOWN; const/static field/property all compile.
        // callers: EepromProgrammingFunctions.cs
        public const uint FX3MCSDataAddress = 0;

        // Used as buffer[FX3MCSDataDeviceIdOffset / 4] (byte offset into a 32-bit word array). VALUE UNKNOWN.
        // callers: EepromProgrammingFunctions.cs
        public const uint FX3MCSDataDeviceIdOffset = 0;

        // Used as buffer[FX3MCSDataVersionOffset / 4]. VALUE UNKNOWN.
        // callers: EepromProgrammingFunctions.cs
        public const uint FX3MCSDataVersionOffset = 0;

        // Used as (int)FX3MCSDataIFB2ImageOffset byte offset in Buffer.BlockCopy; 32-byte image id string there. VALUE UNKNOWN.
        // callers: EepromProgrammingFunctions.cs
        public const uint FX3MCSDataIFB2ImageOffset = 0;

        // Called with an ini label text and a destination code; result assigned to string fields.
        // callers: DeviceConnector.cs
        public static string GetDestinationDisplayLabel(string label, CFirmwareDestinationNet destination) { throw new NotImplementedException(); }

        // bool result used (retry loop in FirmwareFileVersionCache).
        // callers: FirmwareFileVersionCache.cs
        public static bool GetFirmwareVersionFromFile(string filename, ref uint version) { throw new NotImplementedException(); }

        // Result ignored (bool assumed by analogy with the 2-arg overload); 3rd ref receives a position in the image (cached_cypress_firmwarepos).
        // callers: CypressFirmwareImage.cs
        public static bool GetFirmwareVersionFromFile(string filename, ref uint version, ref uint position) { throw new NotImplementedException(); }

        // Assigned to uint, formatted "X8".
        // callers: CypressFirmwareImage.cs
        public static uint GetChecksumFromFX3Image(string filename) { throw new NotImplementedException(); }

        // Assigned to uint, formatted "X4".
        // callers: CypressFirmwareImage.cs
        public static uint GetUSBDeviceIDFromFX3Image(string filename) { throw new NotImplementedException(); }

        // Result ignored (return type unknown); out uint usercode used as version (high byte major, low byte minor).
        // callers: EepromProgrammingFunctions.cs
        public static bool GetUsercodeFromBitFile(string filename, out uint usercode) { throw new NotImplementedException(); }

        // Result is a version text like "3.5" or "" when not found; index receives the match position.
        // callers: EepromProgrammingFunctions.cs
        public static string FindFirmwareVersionMagicInBuffer(byte[] buffer, int limit, ref int index) { throw new NotImplementedException(); }

        // Assigned to string.
        // callers: DeviceConnector.cs
        public string GetDestinationSerialNumber(CFirmwareDestinationNet destination) { throw new NotImplementedException(); }

        // Assigned to UInt32; may throw CUsbExceptionNet.
        // callers: FirmwareVersionAndUpdate.cs
        public uint GetFirmwareVersion(CFirmwareDestinationNet destination) { throw new NotImplementedException(); }

        // Zero-based image slot (uint); result compared with image-id strings.
        // callers: DeviceConnector.cs
        public string MultibootGetImageId(uint id) { throw new NotImplementedException(); }

        // Assigned to uint (register base address of the destination's programming interface).
        // callers: EepromProgrammingFunctions.cs
        public uint GetDestinationTargetAddress(CFirmwareDestinationNet destination) { throw new NotImplementedException(); }

        // Must be int: assigned to int, negative means "not in flash", subtracted from an int.
        // callers: CypressFirmwareImage.cs, EepromProgrammingFunctions.cs, FPGAFirmwareBoot.cs, FPGAFirmwareImage.cs, FlashConfigurationLine.cs
        public int GetXilinxFlashOffset(CFirmwareDestinationNet destination) { throw new NotImplementedException(); }

        // Assigned to uint.
        // callers: EepromProgrammingFunctions.cs
        public uint GetXilinxFlashReadCommand(CFirmwareDestinationNet destination) { throw new NotImplementedException(); }

        // bool = flash found.
        // callers: EepromProgrammingFunctions.cs
        public bool GetUsercodeFromFlash(uint baseAddress, uint offset, out uint usercode) { throw new NotImplementedException(); }

        // Must be byte[] (assigned to byte[] and passed to byte[] parameters).
        // callers: EepromProgrammingFunctions.cs
        public byte[] ReadBlockFromFlash(uint baseAddress, uint offset) { throw new NotImplementedException(); }

        // 4-arg overload fills buffer at bufferOffset (int); result ignored (return type unknown).
        // callers: EepromProgrammingFunctions.cs
        public void ReadBlockFromFlash(uint baseAddress, uint offset, byte[] buffer, int bufferOffset) { throw new NotImplementedException(); }

        // Returned as bool by EepromProgrammingFunctions.ReadEepromRegisterPreconfig.
        // callers: EepromProgrammingFunctions.cs
        public bool ReadEepromRegisterPreconfig(uint baseAddress, uint register, out uint value, uint eepromSize, uint eepromStartAddress) { throw new NotImplementedException(); }

        // Result ignored.
        // callers: EepromProgrammingFunctions.cs
        public void WriteEepromRegisterPreconfig(uint baseAddress, uint register, uint value, uint eepromSize, uint eepromStartAddress) { throw new NotImplementedException(); }

        // Result ignored.
        // callers: EepromProgrammingFunctions.cs
        public void EraseEepromRegisterPreconfig(uint baseAddress, uint register, uint eepromSize, uint eepromStartAddress) { throw new NotImplementedException(); }

        // bool used in "if (factory.UpdateFirmware(...))". Delegate args are passed as method groups or new-expressions.
        // callers: CypressFirmwareImage.cs, FPGAFirmwareBoot.cs, FPGAFirmwareImage.cs
        public bool UpdateFirmware(string filename, CMcsUsbListEntryNet entry, CFirmwareDestinationNet destination, OnUpdateFirmwareStatusChange statusChange, OnUpdateFirmwareProgress progress, bool flag) { throw new NotImplementedException(); }

        // Result passed to BinaryWriter.Write(...): byte[] assumed (any Write overload type compiles).
        // callers: CypressEeprom.cs
        public byte[] DownloadFirmware(CFirmwareDestinationNet destination, uint offset, uint length) { throw new NotImplementedException(); }
    }

    // callers: CMOSGrapheneDeviceTest.cs, IFBChannelSelectOverview.cs, UsbDacq.cs
    public class CMcsUsbDacqNet : CMcsUsbNet
    {
        // Used through CMeaUSBDeviceNet and CCMOSMeaDeviceNet.
        // callers: CMOSGrapheneDeviceTest.cs, UsbDacq.cs
        public event OnChannelData ChannelDataEvent;

        // Used through CMeaUSBDeviceNet and CCMOSMeaDeviceNet.
        // callers: CMOSGrapheneDeviceTest.cs, UsbDacq.cs
        public event OnError ErrorEvent;

        // 5 x out int (exact int: passed int fields/`out var`). Called through a (CMcsUsbDacqNet) cast and on CCMOSMeaDeviceNet.
        // callers: CMOSGrapheneDeviceTest.cs, IFBChannelSelectOverview.cs
        public void GetChannelLayout(out int analogChannels, out int digitalChannels, out int checksumChannels, out int timestampChannels, out int channelsInBlock) { throw new NotImplementedException(); }

        // Used through CMeaUSBDeviceNet and CCMOSMeaDeviceNet; args are (uint) casts and the literal 0.
        // callers: CMOSGrapheneDeviceTest.cs, UsbDacq.cs
        public void ChannelBlock_SetCheckChecksum(uint checksumChannels, uint timestampChannels) { throw new NotImplementedException(); }

        // (cbHandle, frames, ref words): result marshalled to a handler taking ushort[].
        // callers: UsbDacq.cs
        public ushort[] ChannelBlock_ReadFramesUI16(int handle, int frames, ref int sizeRet) { throw new NotImplementedException(); }

        // Result marshalled to a handler taking uint[].
        // callers: UsbDacq.cs
        public uint[] ChannelBlock_ReadFramesUI32(int handle, int frames, ref int sizeRet) { throw new NotImplementedException(); }
    }

    // callers: BetaScreen.cs, HEKALIH30DigitalIO.cs, HEKALIH30EPC10Eeprom.cs, IFBChannelSelectOverview.cs, UsbDacq.cs
    public class CMeaUSBDeviceNet : CMcsUsbDacqNet
    {
        // Used as T.
        // callers (only required by new() constraint; used as T in): BetaScreen.cs, HEKALIH30DigitalIO.cs, HEKALIH30EPC10Eeprom.cs, IFBChannelSelectOverview.cs, UsbDacq.cs
        public CMeaUSBDeviceNet() { }

        // Method (called with parentheses); returns a hardware-info object.
        // callers: UsbDacq.cs
        public CHWInfoNet HWInfo() { throw new NotImplementedException(); }

        // Must be byte (assigned to a byte); 1-based configuration number.
        // callers: UsbDacq.cs
        public byte GetConfiguration() { throw new NotImplementedException(); }

        // Called with a (byte) cast.
        // callers: UsbDacq.cs
        public void SetConfiguration(byte configuration) { throw new NotImplementedException(); }

        // Called with (1 << int) => int (or wider signed) virtual-device bit mask.
        // callers: UsbDacq.cs
        public void SendStartDacq(int mask) { throw new NotImplementedException(); }

        // Called with (1 << int).
        // callers: UsbDacq.cs
        public void SendStopDacq(int mask) { throw new NotImplementedException(); }

        // Called as StartLoop(-1, -1, -1, -1, virtualDevice).
        // callers: UsbDacq.cs
        public void StartLoop(int a, int b, int c, int d, uint virtualDevice) { throw new NotImplementedException(); }

        // callers: UsbDacq.cs
        public void StopLoop() { throw new NotImplementedException(); }

        // Called as SetSamplerate(int desiredSamplerate, 1, uint virtualDevice).
        // callers: UsbDacq.cs
        public void SetSamplerate(int samplerate, int oversample, uint virtualDevice) { throw new NotImplementedException(); }

        // Only .ToString() is used.
        // callers: UsbDacq.cs
        public int GetSamplerate(uint virtualDevice) { throw new NotImplementedException(); }

        // callers: UsbDacq.cs
        public void SetTriggerMaskValue(uint mask, uint value, uint virtualDevice) { throw new NotImplementedException(); }

        // callers: UsbDacq.cs
        public void SetTriggerPeriod(int period, uint virtualDevice) { throw new NotImplementedException(); }

        // callers: UsbDacq.cs
        public void SetDataMode(DataModeEnumNet dataMode, uint virtualDevice) { throw new NotImplementedException(); }

        // callers: UsbDacq.cs
        public void SetVoltageRangeByIndex(int index, uint virtualDevice) { throw new NotImplementedException(); }

        // (HS1, HS2, DSP, IF channel counts, virtualDevice) per the UI labels.
        // callers: UsbDacq.cs
        public void SetNumberOfAnalogChannels(uint hs1, uint hs2, uint dsp, uint ifChannels, uint virtualDevice) { throw new NotImplementedException(); }

        // callers: UsbDacq.cs
        public void SetNumberOfChannels(int channels, uint virtualDevice) { throw new NotImplementedException(); }

        // callers: UsbDacq.cs
        public void EnableChecksum(bool enable, uint virtualDevice) { throw new NotImplementedException(); }

        // Two overloads are used: flags enum and bool.
        // callers: UsbDacq.cs
        public void EnableDigitalIn(DigitalDatastreamEnableEnumNet enable, uint virtualDevice) { throw new NotImplementedException(); }

        // callers: UsbDacq.cs
        public void EnableDigitalIn(bool enable, uint virtualDevice) { throw new NotImplementedException(); }

        // callers: UsbDacq.cs
        public void EnableTimestamp(bool enable, uint virtualDevice) { throw new NotImplementedException(); }

        // 5 x out int + virtualDevice.
        // callers: UsbDacq.cs
        public void GetChannelLayout(out int analogChannels, out int digitalChannels, out int checksumChannels, out int timestampChannels, out int channelsInBlock, uint virtualDevice) { throw new NotImplementedException(); }

        // Assigned to uint.
        // callers: UsbDacq.cs
        public uint GetAdcDataFormat(uint virtualDevice) { throw new NotImplementedException(); }

        // callers: UsbDacq.cs
        public void GetNumberOfDataBits(uint virtualDevice, DacqGroupChannelEnumNet group, ref int bits) { throw new NotImplementedException(); }

        // Cast to decimal: any numeric type compiles.
        // callers: UsbDacq.cs
        public int GetVoltageRangeInMicroVolt(uint virtualDevice) { throw new NotImplementedException(); }

        // Cast to decimal; divided by 1000 (milli-units).
        // callers: UsbDacq.cs
        public int GetAnalogGain() { throw new NotImplementedException(); }

        // Cast to decimal; may throw on devices without headstage gain.
        // callers: UsbDacq.cs
        public int GetGain() { throw new NotImplementedException(); }

        // (virtualDevice, group, ref resolution, ref exponent) - both ref int.
        // callers: UsbDacq.cs
        public void GetResolutionPerDigit(uint virtualDevice, DacqGroupChannelEnumNet group, ref int resolution, ref int exponent) { throw new NotImplementedException(); }

        // Called as SetSelectedData(datawordsInBlock, threshold*10, threshold, SampleSizeNet, SampleDstSizeNet, numChannelsInBlock) - all int.
        // callers: UsbDacq.cs
        public void SetSelectedData(int channelsInBlock, int queueSize, int threshold, SampleSizeNet sampleSize, SampleDstSizeNet sampleDstSize, int channelsInBlockTotal) { throw new NotImplementedException(); }
    }

    // NAME NOT VISIBLE IN CODE: return type of CMeaUSBDeviceNet.HWInfo().
    // callers (via CMeaUSBDeviceNet.HWInfo()): UsbDacq.cs
    public class CHWInfoNet
    {
        // Called as "_ = HWInfo().GetNumberOfHWADCChannels(out int adc0)": must return a value (type unknown).
        // callers: UsbDacq.cs
        public uint GetNumberOfHWADCChannels(out int channels) { throw new NotImplementedException(); }

        // foreach (var s in result) s.ToString(): any IEnumerable; int[] assumed. Called with 1000.
        // callers: UsbDacq.cs
        public int[] GetAvailableVoltageRangesInMicroVolt(int gain) { throw new NotImplementedException(); }

        // Called with 1000; result ignored (return type unknown).
        // callers: UsbDacq.cs
        public void GetAvailableVoltageRangesInMicroVoltAndStringsInMilliVolt(int gain) { throw new NotImplementedException(); }
    }

    // callers: CMOSGrapheneDeviceTest.cs
    public class CCMOSMeaDeviceNet : CMcsUsbDacqNet
    {
        // Used as Dictionary<int, CCMOSMeaDeviceNet.CRegionOfInterestRect> value type.
        // callers: CMOSGrapheneDeviceTest.cs
        public class CRegionOfInterestRect
        {
            // Called as new CRegionOfInterestRect(1, 1, 64, 32).
            // callers: CMOSGrapheneDeviceTest.cs
            public CRegionOfInterestRect(int x, int y, int width, int height) { throw new NotImplementedException(); }
        }

        // Property; only .EnableChannelsInGroup(...) is called on it.
        // callers: CMOSGrapheneDeviceTest.cs
        public CCMosMeaNet CMosMea { get { throw new NotImplementedException(); } }

        // No-argument form (CMeaUSBDeviceNet has SendStopDacq(int)).
        // callers: CMOSGrapheneDeviceTest.cs
        public void SendStopDacq() { throw new NotImplementedException(); }

        // callers: CMOSGrapheneDeviceTest.cs
        public void StartDacq() { throw new NotImplementedException(); }

        // callers: CMOSGrapheneDeviceTest.cs
        public void StopDacq() { throw new NotImplementedException(); }

        // Called with a Dictionary<int, CRegionOfInterestRect>.
        // callers: CMOSGrapheneDeviceTest.cs
        public void SetRegionOfInterests(Dictionary<int, CRegionOfInterestRect> regions) { throw new NotImplementedException(); }

        // Called as UpdateChannelBlock(150000, 10000, samplesPerChannelInBlock) - ints.
        // callers: CMOSGrapheneDeviceTest.cs
        public void UpdateChannelBlock(int queueSize, int threshold, int samplesPerChannel) { throw new NotImplementedException(); }

        // Result assigned to Dictionary<int, short[][]>; second argument is "out var _" (type unknown).
        // callers: CMOSGrapheneDeviceTest.cs
        public Dictionary<int, short[][]> GetCMOSDataDictionary(int numFrames, out int framesRet) { throw new NotImplementedException(); }
    }

    // NAME NOT VISIBLE IN CODE: type of CCMOSMeaDeviceNet.CMosMea.
    // callers (via CCMOSMeaDeviceNet.CMosMea): CMOSGrapheneDeviceTest.cs
    public class CCMosMeaNet
    {
        // Called with (DacqGroupChannelEnumNet.AllChannelsGroupNumber, List<bool> of 4 flags).
        // callers: CMOSGrapheneDeviceTest.cs
        public void EnableChannelsInGroup(DacqGroupChannelEnumNet group, List<bool> enabled) { throw new NotImplementedException(); }
    }

    // callers: CMOSGrapheneDeviceTest.cs
    public class CGrapheneASICDeviceNet : CCMOSMeaDeviceNet
    {
        // Used as T of GetConnectedDevice<T>; result assigned to a CCMOSMeaDeviceNet variable.
        // callers (only required by new() constraint; used as T in): CMOSGrapheneDeviceTest.cs
        public CGrapheneASICDeviceNet() { }
    }

    // callers: HEKALIH30ADCDACOffsets.cs, HEKALIH30EPC10Eeprom.cs, HEKALIH30UARTInterface.cs, HEKALIH3AudioDAC.cs
    public class CLIH3DeviceNet : CMcsUsbNet
    {
        // Used as T.
        // callers (only required by new() constraint; used as T in): HEKALIH30ADCDACOffsets.cs, HEKALIH30EPC10Eeprom.cs, HEKALIH30UARTInterface.cs, HEKALIH3AudioDAC.cs
        public CLIH3DeviceNet() { }

        // Offset parsed from hex text as int.
        // callers: HEKALIH30ADCDACOffsets.cs
        public void SetAdcOffset(LIH30_ADC_Channel_EnumNet channel, int offset) { throw new NotImplementedException(); }

        // Assigned to int, shown with "X8".
        // callers: HEKALIH30ADCDACOffsets.cs
        public int GetAdcOffset(LIH30_ADC_Channel_EnumNet channel) { throw new NotImplementedException(); }

        // callers: HEKALIH30ADCDACOffsets.cs
        public void SetAdcOffsetPermanent(LIH30_ADC_Channel_EnumNet channel) { throw new NotImplementedException(); }

        // callers: HEKALIH30ADCDACOffsets.cs
        public void ErasePermanentAdcOffset(LIH30_ADC_Channel_EnumNet channel) { throw new NotImplementedException(); }

        // callers: HEKALIH30ADCDACOffsets.cs
        public void SetDacOffset(LIH30_DAC_Channel_EnumNet channel, int offset) { throw new NotImplementedException(); }

        // Assigned to int, shown with "X4".
        // callers: HEKALIH30ADCDACOffsets.cs
        public int GetDacOffset(LIH30_DAC_Channel_EnumNet channel) { throw new NotImplementedException(); }

        // callers: HEKALIH30ADCDACOffsets.cs
        public void SetDacOffsetPermanent(LIH30_DAC_Channel_EnumNet channel) { throw new NotImplementedException(); }

        // callers: HEKALIH30ADCDACOffsets.cs
        public void ErasePermanentDacOffset(LIH30_DAC_Channel_EnumNet channel) { throw new NotImplementedException(); }

        // Must be sbyte[] (assigned to sbyte[]). Called as GetEEpromPage(0, 256, bus): literal args, numeric types unknown.
        // callers: HEKALIH30EPC10Eeprom.cs
        public sbyte[] GetEEpromPage(uint address, uint length, LIH30_EPC10_Bus_EnumNet bus) { throw new NotImplementedException(); }

        // Assigned to string.
        // callers: HEKALIH30UARTInterface.cs
        public string ReadUARTData() { throw new NotImplementedException(); }

        // callers: HEKALIH30UARTInterface.cs
        public void WriteUARTData(string data) { throw new NotImplementedException(); }

        // Both ref uint (in/out).
        // callers: HEKALIH3AudioDAC.cs
        public void GetAudioOutDacParameter(ref uint frequency, ref uint amplification) { throw new NotImplementedException(); }

        // callers: HEKALIH3AudioDAC.cs
        public void SetAudioOutDacParameter(uint frequency, uint amplification) { throw new NotImplementedException(); }
    }

    // Temperature controller. All getters: numeric results divided by double / compared with 0 / ToString(); int assumed (setters take int).
    // callers: BetaScreen.cs
    public class CTcxDeviceNet : CMcsUsbNet
    {
        // Used as T.
        // callers (only required by new() constraint; used as T in): BetaScreen.cs
        public CTcxDeviceNet() { }

        // callers: BetaScreen.cs
        public int GetSetpoint(uint channel) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public void SetSetpoint(uint channel, int value) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public int GetP(uint channel) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public void SetP(uint channel, int value) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public int GetI(uint channel) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public void SetI(uint channel, int value) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public int GetMaxP(uint channel) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public void SetMaxP(uint channel, int value) { throw new NotImplementedException(); }

        // Compared "== 0", so numeric (not bool).
        // callers: BetaScreen.cs
        public int GetOnOff(uint channel) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public void SetOnOff(uint channel, bool on) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public int GetValue(uint channel) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public int GetValueHires(uint channel) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public int GetUOut(uint channel) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public int GetIOut(uint channel) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public int GetPOut(uint channel) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public int GetPwrOut(uint channel) { throw new NotImplementedException(); }
    }

    // callers: BetaScreen.cs, MultiwellOptoStim.cs, StgBlockList.cs
    public class CStg200xDownloadNet : CMcsUsbNet
    {
        // Used as T (also via Send(delegate (CStg200xDownloadNet d) {...}) type inference).
        // callers (only required by new() constraint; used as T in): BetaScreen.cs, MultiwellOptoStim.cs, StgBlockList.cs
        public CStg200xDownloadNet() { }

        // Cast with (int): numeric.
        // callers: MultiwellOptoStim.cs
        public uint GetNumberOfAnalogChannels() { throw new NotImplementedException(); }

        // callers: MultiwellOptoStim.cs, StgBlockList.cs
        public void ClearChannelData(uint channel) { throw new NotImplementedException(); }

        // (uint channel, int[] amplitudes, ulong[] durations, destination).
        // callers: BetaScreen.cs, MultiwellOptoStim.cs, StgBlockList.cs
        public void PrepareAndSendData(uint channel, int[] amplitude, ulong[] duration, STG_DestinationEnumNet destination) { throw new NotImplementedException(); }

        // Called as SetupTrigger(0u / 0, uint[], uint[], uint[]).
        // callers: BetaScreen.cs, MultiwellOptoStim.cs
        public void SetupTrigger(uint trigger, uint[] array1, uint[] array2, uint[] array3) { throw new NotImplementedException(); }

        // Called with (uint) casts and the literal 1.
        // callers: BetaScreen.cs, MultiwellOptoStim.cs
        public void SendStart(uint triggerMask) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public void SendStop(uint triggerMask) { throw new NotImplementedException(); }

        // Only .TiggerStatus[uint] is read (sic: "Tigger").
        // callers: BetaScreen.cs
        public CStg200xTriggerStatusNet QueryTriggerstatus() { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public void SetVoltageMode() { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public void SetCurrentMode() { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public void SetElectrodeMode(uint electrode, ElectrodeModeEnumNet mode) { throw new NotImplementedException(); }

        // Called as GetElectrodeEnable((uint)i, 0); assigned to CheckBox.Checked.
        // callers: BetaScreen.cs
        public bool GetElectrodeEnable(uint electrode, uint channel) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public void SetElectrodeEnable(uint electrode, uint channel, bool enable) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public void SetElectrodeDacMux(uint electrode, uint channel, ElectrodeDacMuxEnumNet mux) { throw new NotImplementedException(); }

        // Negated with "!".
        // callers: BetaScreen.cs
        public bool GetEnableAmplifierProtectionSwitch(uint electrode) { throw new NotImplementedException(); }

        // callers: BetaScreen.cs
        public void SetEnableAmplifierProtectionSwitch(uint electrode, bool enable) { throw new NotImplementedException(); }
    }

    // NAME NOT VISIBLE IN CODE: return type of CStg200xDownloadNet.QueryTriggerstatus().
    // callers (via CStg200xDownloadNet.QueryTriggerstatus()): BetaScreen.cs
    public class CStg200xTriggerStatusNet
    {
        // Indexed with a uint constant => an array (List<T> would not accept a uint index). Spelling "TiggerStatus" as used.
        // callers: BetaScreen.cs
        public Stg200xTriggerStatusEnumNet[] TiggerStatus { get { throw new NotImplementedException(); } }
    }

    // ------------------------------------------------------------------------------------ function wrappers (constructed around a device)

    // callers: SCU_HeadstageConfiguration.cs
    public class CSCUFunctionNet
    {
        // new CSCUFunctionNet(CMcsUsbNet device).
        // callers: SCU_HeadstageConfiguration.cs
        public CSCUFunctionNet(CMcsUsbNet device) { throw new NotImplementedException(); }

        // callers: SCU_HeadstageConfiguration.cs
        public void SetHeadstagePowerStateAtStart(uint headstage, bool on) { throw new NotImplementedException(); }

        // callers: SCU_HeadstageConfiguration.cs
        public void SetHeadstageNumberOfAnalogChannelsPermanent(uint headstage, uint channels) { throw new NotImplementedException(); }

        // Called with 200000 / uint => uint.
        // callers: SCU_HeadstageConfiguration.cs
        public void SetHeadstageSampleratePermanent(uint headstage, uint samplerate) { throw new NotImplementedException(); }

        // callers: SCU_HeadstageConfiguration.cs
        public void SetHeadstageLinkSpeedPermanent(uint headstage, uint linkSpeed) { throw new NotImplementedException(); }

        // callers: SCU_HeadstageConfiguration.cs
        public void SetHeadstageFrameCyclesToComparePermanent(uint headstage, uint cycles) { throw new NotImplementedException(); }
    }

    // callers: HEKALIH30DeviceTest.cs
    public class CStimulusFunctionNet
    {
        // new Mcs.Usb.CStimulusFunctionNet(CMcsUsbNet device).
        // callers: HEKALIH30DeviceTest.cs
        public CStimulusFunctionNet(CMcsUsbNet device) { throw new NotImplementedException(); }

        // callers: HEKALIH30DeviceTest.cs
        public void SendMultiplexedData(ushort[] data) { throw new NotImplementedException(); }

        // Called with the literal 1.
        // callers: HEKALIH30DeviceTest.cs
        public void SendStart(uint triggerMask) { throw new NotImplementedException(); }
    }

    // All getters assigned to uint / compared with uint fields; channel passed as (ushort).
    // callers: MultiwellOptoStim.cs
    public class CMultiwellOptoStimFunctionNet
    {
        // new CMultiwellOptoStimFunctionNet(CStg200xDownloadNet device).
        // callers: MultiwellOptoStim.cs
        public CMultiwellOptoStimFunctionNet(CStg200xDownloadNet device) { throw new NotImplementedException(); }

        // callers: MultiwellOptoStim.cs
        public uint GetWaveLengthInNanometer(ushort channel) { throw new NotImplementedException(); }

        // callers: MultiwellOptoStim.cs
        public void SetWaveLengthInNanometer(ushort channel, uint value) { throw new NotImplementedException(); }

        // callers: MultiwellOptoStim.cs
        public uint GetAbsMaxCurrentInMicroAmp(ushort channel) { throw new NotImplementedException(); }

        // callers: MultiwellOptoStim.cs
        public void SetAbsMaxCurrentInMicroAmp(ushort channel, uint value) { throw new NotImplementedException(); }

        // callers: MultiwellOptoStim.cs
        public uint GetMaxDurationHighCurrentInMicroSec(ushort channel) { throw new NotImplementedException(); }

        // callers: MultiwellOptoStim.cs
        public void SetMaxDurationHighCurrentInMicroSec(ushort channel, uint value) { throw new NotImplementedException(); }

        // callers: MultiwellOptoStim.cs
        public uint GetMaxDutyCycleHighCurrent(ushort channel) { throw new NotImplementedException(); }

        // callers: MultiwellOptoStim.cs
        public void SetMaxDutyCycleHighCurrent(ushort channel, uint value) { throw new NotImplementedException(); }

        // callers: MultiwellOptoStim.cs
        public uint GetPermanentCurrentInMicroAmp(ushort channel) { throw new NotImplementedException(); }

        // callers: MultiwellOptoStim.cs
        public void SetPermanentCurrentInMicroAmp(ushort channel, uint value) { throw new NotImplementedException(); }

        // 0xRRGGBB in the low 24 bits.
        // callers: MultiwellOptoStim.cs
        public uint GetColorRgb(ushort channel) { throw new NotImplementedException(); }

        // callers: MultiwellOptoStim.cs
        public void SetColorRgb(ushort channel, uint value) { throw new NotImplementedException(); }

        // Compared with / concatenated as string; the code truncates names to 20 chars before SetColorStr.
        // callers: MultiwellOptoStim.cs
        public string GetColorStr(ushort channel) { throw new NotImplementedException(); }

        // callers: MultiwellOptoStim.cs
        public void SetColorStr(ushort channel, string value) { throw new NotImplementedException(); }
    }

    // ------------------------------------------------------------------------------------ misc classes

    // callers: CypressFirmwareImage.cs, DeviceConnector.cs
    public class DriverVersionNet
    {
        // version is uint (0xMMMMmmmm style, see EepromProgrammingFunctions.ReadCypressVersionFromFlash); result concatenated as text.
        // callers: CypressFirmwareImage.cs
        public static string FormatVersion(uint version) { throw new NotImplementedException(); }

        // Compared with a uint loop index; numeric.
        // callers: DeviceConnector.cs
        public uint GetNumEntries() { throw new NotImplementedException(); }

        // Returns (CFirmwareDestinationNet)(-1) for entries to skip.
        // callers: DeviceConnector.cs
        public CFirmwareDestinationNet GetDestinationCode(uint index) { throw new NotImplementedException(); }

        // callers: DeviceConnector.cs
        public string GetDestinationName(uint index) { throw new NotImplementedException(); }

        // Assigned to UInt32; 0 = OK.
        // callers: DeviceConnector.cs
        public uint GetStatus(uint index) { throw new NotImplementedException(); }

        // Assigned to UInt32.
        // callers: DeviceConnector.cs
        public uint GetVersionInt(uint index) { throw new NotImplementedException(); }
    }

    // Caught in a catch clause => must derive from System.Exception.
    // callers: FirmwareVersionAndUpdate.cs
    public class CUsbExceptionNet : Exception
    {
        // Assigned to UInt32 versionstatus.
        // callers: FirmwareVersionAndUpdate.cs
        public uint Status { get { throw new NotImplementedException(); } }
    }

    // AMBIGUOUS ORIGIN: referenced unqualified in HelperFunctions/IFBDigital.cs (namespace TalvoTro.HelperFunctions, usings:
    // System, System.Collections.Generic, Mcs.Usb). Not defined in the project, so it is either Mcs.Usb (as stubbed here) or
    // a MISSING OWN class in TalvoTro.HelperFunctions (see GAPS.md).
    // callers: IFBDigital.cs
    public static class DigitalSourceGeneral
    {
        // Called as MaxBitNumber(typeof(MEA2100DigitalSourceEnumNet) or typeof(W2100DigitalSourceEnumNet), (int)enumValue); result assigned to int (bit width of that source).
        // callers: IFBDigital.cs
        public static int MaxBitNumber(Type digitalSourceEnumType, int value) { throw new NotImplementedException(); }
    }

    // ------------------------------------------------------------------------------------ enums

    // Underlying type must be SIGNED (int): DeviceConnector.cs:285 casts the constant -1 without unchecked().
    // (CFirmwareDestinationNet)(-1) is the "no destination / skip" sentinel. Members are OR-ed together as base code | offset flags
    // and masked with &. Related literals in the code: ~0xFF (any bit above the low byte => last UpdateFirmware arg, FPGAFirmwareImage),
    // 0x300/0x100 (gold bits), 0xFF00 (IFB2 USB slot, >> 8), 0xF000 (Altera multiboot slot, >> 12), 0x140 (special Altera offset),
    // (i << 12) + code (flash slot i); codes >= 64 are FPGA-flash candidates (DeviceConnector.GetFirmwareCodeEntriesFromFPGA).
    // callers: CypressEeprom.cs, DeviceConnector.cs, EepromProgrammingFunctions.cs, FPGAFirmware.cs, FPGAFirmwareBoot.cs, FPGAFirmwareImage.cs, FirmwareCodeEntry.cs, FlashConfigurationLine.cs, IFB1MultibootEntry.cs, IFB2CypressMultiBootEntry.cs, IFB2FPGAMultiBootEntry.cs
    public enum CFirmwareDestinationNet
    {
        // Compared as "no second destination" in EepromProgrammingFunctions.CheckBootBlock.
        // callers: EepromProgrammingFunctions.cs
        none,
        // callers: DeviceConnector.cs
        CFIRMW_LSP_CONTROL,
        // callers: DeviceConnector.cs
        CFIRMW_BASE_CONTROL,
        // Must differ from CFIRMW_FLASH1_ALTERA_INDEX0..2 (same switch).
        // callers: DeviceConnector.cs
        CFIRMW_FLASH1_BITSTREAM,
        // Mask of the Altera multiboot slot bits; (code & mask) is switched against 0x1000/0x2000/0x3000 => covers at least 0x3000 (0xF000 likely).
        // callers: DeviceConnector.cs
        CFIRMW_ALTERA_MULTIBOOT,
        // "(code & (CFIRMW_MUBO_GOLD_MASK | CFIRMW_GENERIC_GOLD_MASK)) == CFIRMW_GENERIC_GOLD_MASK" => "_gold" key.
        // callers: DeviceConnector.cs
        CFIRMW_MUBO_GOLD_MASK,
        // callers: DeviceConnector.cs
        CFIRMW_GENERIC_GOLD_MASK,
        // callers: EepromProgrammingFunctions.cs
        DestinationGold,
        // callers: EepromProgrammingFunctions.cs
        DestinationIFB2,
        // callers: EepromProgrammingFunctions.cs
        DestinationBoot,
        // callers: FPGAFirmwareBoot.cs
        BootBlock,
        // callers: FPGAFirmwareBoot.cs
        FpgaIfMSRAM,
        // callers: IFB2FPGAMultiBootEntry.cs
        FlashArea2FPGAFirmware,
        // "(code & UserSectionMask) == UserSectionGold" => gold image; IFB2FPGAMultiBootEntry does the same test with literals (code & 0x300) == 0x100 (hint: 0x300 / 0x100).
        // callers: FPGAFirmwareImage.cs
        UserSectionMask,
        // callers: FPGAFirmwareImage.cs
        UserSectionGold,
        // = 0: an offset of 0 means the base destination itself (DeviceConnector.GetFirmwareCodeEntryFromOffset); FlashConfigurationLine names the result "offset0".
        // callers: FPGAFirmware.cs, FlashConfigurationLine.cs
        Default = 0,
        // = 0x100: FlashConfigurationLine names "code | Golden" offset "offset256"; gold bits 8..9 == 01 (IFB2FPGAMultiBootEntry).
        // callers: FPGAFirmware.cs, FlashConfigurationLine.cs
        Golden = 0x100,
        // = 0x200: FlashConfigurationLine names "code | TestBit" offset "offset512".
        // callers: FPGAFirmware.cs, FlashConfigurationLine.cs
        TestBit = 0x200,
        // = 0x1000/0x2000/0x3000: slot = (uint)code >> 12 is 1-based (GetImagePositionFromDestinationOffset, MultibootGetImageId(slot-1)),
        // and GetMultibootEntry maps (0x1<<12, 0x2<<12, 0x3<<12) to image ids 0, 1, 2.
        // callers: DeviceConnector.cs
        CFIRMW_FLASH1_ALTERA_INDEX0 = 0x1000,
        // callers: DeviceConnector.cs
        CFIRMW_FLASH1_ALTERA_INDEX1 = 0x2000,
        // callers: DeviceConnector.cs
        CFIRMW_FLASH1_ALTERA_INDEX2 = 0x3000,
    }

    // Values are USB product ids: DeviceTypeEntry casts the hex number of an ini section name "0xPPPP[#0xBBBB]" to it, and
    // ((uint)IdProduct).ToString("X4") rebuilds that section name. Literal product ids compared in the code: 0xC248 (=49736),
    // 0xC541, 0xC542, 0xC543, 0xC544, 0xC546, 0xC548, 0xC588, 0xC5A0, 0xB101 (not named members).
    // callers: DeviceTypeEntry.cs, IFBChannelSelectOverview.cs
    public enum ProductIdEnumNet
    {
        // Value not implied (switches register bases 0x8500/0x8900 in IFBChannelSelectOverview).
        // callers: IFBChannelSelectOverview.cs
        StimulationUnit,
    }

    // NAME NOT VISIBLE IN CODE: type of DeviceId.IdVendor (probably an enum of USB vendor ids; no member referenced).
    // callers (via DeviceId.IdVendor): MainForm.cs
    public enum VendorIdEnumNet
    {
    }

    // callers: MainForm.cs
    public enum DeviceEnumNet
    {
        // new CMcsUsbListNet(DeviceEnumNet.DEV_CUSTOM_ID_MCS_BOOTLOADER).
        // callers: MainForm.cs
        DEV_CUSTOM_ID_MCS_BOOTLOADER,
    }

    // No member referenced; ToString() shown; (int) values ordered by speed (higher = faster).
    // callers: MainForm.cs
    public enum McsUsbSpeedEnumNet
    {
    }

    // Bound to a ComboBox via Enum.GetValues. All 8 members must have DISTINCT values (they are separate case labels of one switch).
    // callers: UsbDacq.cs
    public enum DataModeEnumNet
    {
        // callers: UsbDacq.cs
        Normal,
        // callers: UsbDacq.cs
        Mode0,
        // callers: UsbDacq.cs
        Mode1,
        // callers: UsbDacq.cs
        Mode2,
        // callers: UsbDacq.cs
        StreamingRespectEndOfFrame,
        // callers: UsbDacq.cs
        StreamingRespectFrameTimeout,
        // callers: UsbDacq.cs
        Packed,
        // callers: UsbDacq.cs
        PackedRespectEndOfFrame,
    }

    // Bound to a ComboBox via Enum.GetValues.
    // callers: UsbDacq.cs
    public enum SampleSizeNet
    {
        // callers: UsbDacq.cs
        SampleSize16Unsigned,
        // callers: UsbDacq.cs
        SampleSize24Unsigned,
        // callers: UsbDacq.cs
        SampleSize32Unsigned,
        // callers: UsbDacq.cs
        SampleSize16Signed,
        // callers: UsbDacq.cs
        SampleSize24Signed,
        // callers: UsbDacq.cs
        SampleSize32Signed,
    }

    // Bound to a ComboBox via Enum.GetValues.
    // callers: UsbDacq.cs
    public enum SampleDstSizeNet
    {
        // callers: UsbDacq.cs
        SampleDstSize16,
        // callers: UsbDacq.cs
        SampleDstSize32,
    }

    // Flags: combined with |= starting from Disable. Distinct single-bit values required for correct behaviour (actual bits unknown).
    // callers: UsbDacq.cs
    public enum DigitalDatastreamEnableEnumNet
    {
        // = 0: start value of the |= accumulation.
        // callers: UsbDacq.cs
        Disable = 0,
        // callers: UsbDacq.cs
        MuxLow,
        // callers: UsbDacq.cs
        MuxHigh,
        // callers: UsbDacq.cs
        DigitalInLow,
        // callers: UsbDacq.cs
        DigitalInHigh,
        // callers: UsbDacq.cs
        DigitalOutLow,
        // callers: UsbDacq.cs
        DigitalOutHigh,
        // callers: UsbDacq.cs
        RegisterLow,
        // callers: UsbDacq.cs
        RegisterHigh,
        // callers: UsbDacq.cs
        FeedbackLow,
        // callers: UsbDacq.cs
        FeedbackHigh,
        // callers: UsbDacq.cs
        AUX,
        // callers: UsbDacq.cs
        HS1Digital,
        // callers: UsbDacq.cs
        HS1Trigger,
        // callers: UsbDacq.cs
        HS1SidebandLow,
        // callers: UsbDacq.cs
        HS1SidebandHigh,
        // callers: UsbDacq.cs
        HS2Digital,
        // callers: UsbDacq.cs
        HS2Trigger,
        // callers: UsbDacq.cs
        HS2SidebandLow,
        // callers: UsbDacq.cs
        HS2SidebandHigh,
    }

    // callers: CMOSGrapheneDeviceTest.cs, UsbDacq.cs
    public enum DacqGroupChannelEnumNet
    {
        // callers: UsbDacq.cs
        DacqGroupHs1,
        // callers: UsbDacq.cs
        DacqGroupIf,
        // callers: CMOSGrapheneDeviceTest.cs
        AllChannelsGroupNumber,
    }

    // Only used via typeof(...) and Enum.GetValues: underlying type must be int ((int)boxedValue unboxing), values ascending,
    // the LAST member is a terminator that IFBDigital skips. No member referenced by name.
    // callers: IFBConfIDIncrEU1.cs, IFBConfIDIncrEU2.cs, IFBDigDataToUSBA.cs, IFBDigDataToUSBB.cs, IFBDigOutStimulator.cs, IFBDigital.cs, IFBDigitalOut.cs, IFBSTGTrigger1.cs, IFBSTGTrigger2.cs, IFBStartDACQGateTrig.cs
    public enum MEA2100DigitalSourceEnumNet
    {
    }

    // Same usage as MEA2100DigitalSourceEnumNet.
    // callers: IFBConfIDIncrEU1.cs, IFBDigDataToUSBA.cs, IFBDigDataToUSBB.cs, IFBDigOutStimulator.cs, IFBDigital.cs, IFBDigitalOut.cs, IFBStartDACQGateTrig.cs
    public enum W2100DigitalSourceEnumNet
    {
    }

    // Only produced by casting int channel indexes 0..15; no member referenced.
    // callers: HEKALIH30ADCDACOffsets.cs
    public enum LIH30_ADC_Channel_EnumNet
    {
    }

    // Only produced by casting int channel indexes 0..7; no member referenced.
    // callers: HEKALIH30ADCDACOffsets.cs
    public enum LIH30_DAC_Channel_EnumNet
    {
    }

    // Added to a ComboBox; SelectedItem cast back to the enum.
    // callers: HEKALIH30EPC10Eeprom.cs
    public enum LIH30_EPC10_Bus_EnumNet
    {
        // callers: HEKALIH30EPC10Eeprom.cs
        DigitalIND,
        // callers: HEKALIH30EPC10Eeprom.cs
        DigitalMCS,
    }

    // callers: BetaScreen.cs, MultiwellOptoStim.cs, StgBlockList.cs
    public enum STG_DestinationEnumNet
    {
        // callers: StgBlockList.cs
        si,
        // callers: BetaScreen.cs
        channeldata_voltage,
        // callers: BetaScreen.cs
        channeldata_current,
        // callers: MultiwellOptoStim.cs
        STG_DESTINATION_DAC_0_CHANNEL,
    }

    // callers: BetaScreen.cs
    public enum Stg200xTriggerStatusEnumNet
    {
        // callers: BetaScreen.cs
        ACTIVE,
    }

    // callers: BetaScreen.cs
    public enum ElectrodeModeEnumNet
    {
        // callers: BetaScreen.cs
        AUTO,
    }

    // callers: BetaScreen.cs
    public enum ElectrodeDacMuxEnumNet
    {
        // callers: BetaScreen.cs
        OPEN,
        // callers: BetaScreen.cs
        ELECTRODE_DAC0,
    }
}
