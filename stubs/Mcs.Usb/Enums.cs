// Stand-in for the driver library Mcs.Usb, written from the program's calls (not from the real library):
// every enum and delegate the program uses. Values follow what the calls imply; the rest are picked here.
namespace Mcs.Usb
{
    using System;

    public delegate void OnUpdateFirmwareStatusChange(string text);

    public delegate void OnUpdateFirmwareProgress(int progress);

    public delegate void OnError(string msg, int action);

    public delegate void OnChannelData(CMcsUsbDacqNet dacq, int cbHandle, int numFrames);

    public delegate void OnDeviceArrivalRemoval(CMcsUsbListEntryNet entry);

    // Signed. Low byte = base destination code (codes >= 0x40 are FPGA destinations); the bits above are
    // offsets OR-ed onto a base code: 0x100 gold, 0x200 test, 0x300 the user-section/gold mask,
    // 0x1000..0x3000 the Altera multiboot slot (mask 0xF000). (CFirmwareDestinationNet)(-1) = no destination.
    public enum CFirmwareDestinationNet
    {
        none = -1,
        CFIRMW_LSP_CONTROL = 0x01,
        CFIRMW_BASE_CONTROL = 0x02,
        CFIRMW_FLASH1_BITSTREAM = 0x400,
        CFIRMW_ALTERA_MULTIBOOT = 0xF000,
        CFIRMW_MUBO_GOLD_MASK = 0x200,
        CFIRMW_GENERIC_GOLD_MASK = 0x100,
        DestinationGold = 0x100,
        DestinationIFB2 = 0x10000,
        DestinationBoot = 0x800,
        BootBlock = 0x800,
        FpgaIfMSRAM = 0xC00,
        FlashArea2FPGAFirmware = 0x140,
        UserSectionMask = 0x300,
        UserSectionGold = 0x100,
        Default = 0,
        Golden = 0x100,
        TestBit = 0x200,
        CFIRMW_FLASH1_ALTERA_INDEX0 = 0x1000,
        CFIRMW_FLASH1_ALTERA_INDEX1 = 0x2000,
        CFIRMW_FLASH1_ALTERA_INDEX2 = 0x3000,
    }

    // USB product ids; the program casts other ids to it. StimulationUnit's value is picked by the stand-in.
    public enum ProductIdEnumNet
    {
        StimulationUnit = 0xC000,
    }

    // USB vendor ids; the program only casts and prints them.
    public enum VendorIdEnumNet
    {
    }

    public enum DeviceEnumNet
    {
        DEV_CUSTOM_ID_MCS_BOOTLOADER,
    }

    // Ascending: a larger value is a faster speed.
    public enum McsUsbSpeedEnumNet
    {
        LowSpeed = 0,
        FullSpeed = 1,
        HighSpeed = 2,
        SuperSpeed = 3,
    }

    public enum DataModeEnumNet
    {
        Normal,
        Mode0,
        Mode1,
        Mode2,
        StreamingRespectEndOfFrame,
        StreamingRespectFrameTimeout,
        Packed,
        PackedRespectEndOfFrame,
    }

    public enum SampleSizeNet
    {
        SampleSize16Unsigned,
        SampleSize24Unsigned,
        SampleSize32Unsigned,
        SampleSize16Signed,
        SampleSize24Signed,
        SampleSize32Signed,
    }

    public enum SampleDstSizeNet
    {
        SampleDstSize16,
        SampleDstSize32,
    }

    [Flags]
    public enum DigitalDatastreamEnableEnumNet
    {
        Disable = 0,
        MuxLow = 1 << 0,
        MuxHigh = 1 << 1,
        DigitalInLow = 1 << 2,
        DigitalInHigh = 1 << 3,
        DigitalOutLow = 1 << 4,
        DigitalOutHigh = 1 << 5,
        RegisterLow = 1 << 6,
        RegisterHigh = 1 << 7,
        FeedbackLow = 1 << 8,
        FeedbackHigh = 1 << 9,
        AUX = 1 << 10,
        HS1Digital = 1 << 11,
        HS1Trigger = 1 << 12,
        HS1SidebandLow = 1 << 13,
        HS1SidebandHigh = 1 << 14,
        HS2Digital = 1 << 15,
        HS2Trigger = 1 << 16,
        HS2SidebandLow = 1 << 17,
        HS2SidebandHigh = 1 << 18,
    }

    public enum DacqGroupChannelEnumNet
    {
        DacqGroupHs1,
        DacqGroupIf,
        AllChannelsGroupNumber,
    }

    // Digital sources: the value is the first bit index of a source, its width runs to the next member
    // (DigitalSourceGeneral.MaxBitNumber); the last member only ends the list. The program ORs the bit number
    // into the value, so each source starts on a multiple of a power of two at least its width.
    public enum MEA2100DigitalSourceEnumNet
    {
        DigitalIn = 0,
        Trigger = 16,
        Sideband = 24,
        ConstantLow = 30,
        ConstantHigh = 31,
        End = 32,
    }

    public enum W2100DigitalSourceEnumNet
    {
        DigitalIn = 0,
        Headstage = 16,
        ConstantLow = 24,
        ConstantHigh = 25,
        End = 26,
    }

    // The digital sources of the devices of neither family (the general case of the IFB digital targets).
    public enum DigitalSourceEnumNet
    {
        DigitalIn = 0,
        Trigger = 16,
        ConstantLow = 24,
        ConstantHigh = 25,
        End = 26,
    }

    public enum LIH30_ADC_Channel_EnumNet
    {
    }

    public enum LIH30_DAC_Channel_EnumNet
    {
    }

    public enum LIH30_EPC10_Bus_EnumNet
    {
        DigitalIND,
        DigitalMCS,
    }

    public enum STG_DestinationEnumNet
    {
        si,
        channeldata_voltage,
        channeldata_current,
        STG_DESTINATION_DAC_0_CHANNEL,
    }

    // 0 (unnamed) = not running.
    public enum Stg200xTriggerStatusEnumNet
    {
        ACTIVE = 1,
    }

    public enum ElectrodeModeEnumNet
    {
        AUTO,
    }

    public enum ElectrodeDacMuxEnumNet
    {
        OPEN,
        ELECTRODE_DAC0,
    }
}
