/*
 * Provides a device control page for the DSP, offering boot and clock control bits, a mailbox dump
 * and a 16 by 16 grid of group/segment enable checkboxes. The constructor creates the
 * DeviceControlBase and a RegisterList tied to DspBaseAddress. FirstShown builds the grid, reads
 * it once, fills the boot mode list and binds the fixed controls to register bits. SelectedEvent
 * re-reads those bound controls through registerList. The grid and the mailbox bypass registerList
 * and read registers directly inside DeviceConnector.Send delegates.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using TalvoTro.DataStructures;

namespace TalvoTro.DeviceControls
{
    /// <summary>
    /// user control representing the DSP interface 
    /// </summary>
    public partial class DSP : UserControl, IDeviceControlBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceControlBaseCollection">data slot that supplies required shared data slots</param>
        public DSP(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();
            // init base class and add accessible register list objects
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "DSP", new[] { "IFB" });
            DeviceControl.FirstShown += new DeviceControlBase.FirstShownEventDelegate(FirstShown);
            DeviceControl.SelectedEvent += new DeviceControlBase.SelectedEventDelegate(SelectedEvent);
            // The DspBaseAddress method itself is handed over rather than a computed address.
            registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector, DspBaseAddress);
        }

        /// <summary>
        /// The base class containing accessibility to fundament functionality of the concrete device control
        /// </summary>
   
        public DeviceControlBase DeviceControl
        {
            get;
        }

        /// <summary>
        /// Indexed [group][segment]; the 16 rows are allocated only when ChannelselectRegisters
        /// runs, so grid reads depend on that having happened first.
        /// </summary>
        CheckBox[][] EnabledSegments = new CheckBox[16][];

        /// <summary>
        /// Row j is a group and column i a segment, laid out right to left: segment 0 sits at x=280
        /// and segment 15 at 280-15*15=55, while group 15 sits at y=45+15*18=315. Header labels
        /// appear only for segments 0, 8 and 15 and row labels only for groups 0, 8 and 15, then
        /// the current state is loaded from the device.
        /// </summary>
        private void ChannelselectRegisters()
        {
            for (var j = 0; j < 16; j++)
            {
                EnabledSegments[j] = new CheckBox[16];
                for (var i = 0; i < 16; i++)
                {
                    var ChannelEnabling = new CheckBox();
                    ChannelEnabling.AutoSize = true;
                    ChannelEnabling.Location = new System.Drawing.Point(280 - i * 15, 45 + j * 18);
                    ChannelEnabling.Name = "Group and Segment";
                    ChannelEnabling.Size = new System.Drawing.Size(54, 17);
                    ChannelEnabling.TabIndex = 0;
                    ChannelEnabling.Text = "";
                    ChannelEnabling.UseVisualStyleBackColor = true;
                    this.EnabledSegments[j][i] = ChannelEnabling;
                    gBSelectedSegments.Controls.Add(this.EnabledSegments[j][i]);
                    if( (j == 0) && ((i == 0) || (i == 8) || (i == 15)))
                    {
                        var text = new Label();

                        text.AutoSize = true;
                        int offset = 280;
                        // Moves only the segment 15 header 5 px further left, to x=275-225=50.
                        if(i == 15)
                        {
                            offset = 275;
                        }
                        text.Location = new System.Drawing.Point(offset - i * 15, 25);
                        text.Name = "label";
                        text.Size = new System.Drawing.Size(58, 13);
                        text.Text = i.ToString();
                        gBSelectedSegments.Controls.Add(text);
                    }

                    
                }
                if ((j == 0) || (j == 8) || (j == 15))
                {
                    var label = new Label();

                    label.AutoSize = true;
                    label.Location = new System.Drawing.Point(30, 45 + j * 18);
                    label.Name = "label";
                    label.Size = new System.Drawing.Size(58, 13);
                    label.Text = j.ToString();
                    gBSelectedSegments.Controls.Add(label);
                }
            }
            ReadSelectRegisters();
        }

        /// <summary>
        /// Each group j has its own register at base + DSP_GROUPENABLE_REGISTER + j, where bit i
        /// (least significant first) drives segment i. For example, a value of 0x0005 checks
        /// segments 0 and 2 and clears the rest. The channel count comes from base + 24 and is
        /// shown in decimal.
        /// </summary>
        private void ReadSelectRegisters()
        {
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CMcsUsbNet>(delegate (Mcs.Usb.CMcsUsbNet UsbDevice)
            {
                uint i;
                for (var j = 0; j < 16; j++)
                {
                    // The address step here is 1 per group, unlike the mailbox read, which steps
                    // by 4.
                    var channelStatus = UsbDevice.ReadRegister(DspBaseAddress() + DSP_GROUPENABLE_REGISTER + (uint)j);
                    for (i = 0; i < 16; i++)
                    {
                        if ((channelStatus & 1) == 1)
                        {
                            EnabledSegments[j][i].Checked = true;
                        }
                        else
                        {
                            EnabledSegments[j][i].Checked = false;
                        }
                        channelStatus = channelStatus >> 1;
                    }
                }
                tBChannelcount.Text = UsbDevice.ReadRegister(DspBaseAddress() + 24).ToString();
            });
        }

        /// <summary>
        /// QD device has different base addresses for sending mailbox messages.
        /// </summary>
        /// <returns>address according to the connected device.</returns>
        private uint DspBaseAddress()
        {
            // Product IDs 0xC541 and 0xC544 use base 0x400, and every other device uses 0xB00.
            if ((int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xC541 || (int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 0xC544)
            {
                return 0x400;
            }
            else
            {
                return 0xB00;
            }
        }
        /// <summary>
        /// called when device control has been selected. Data is updated
        /// </summary>
        private void SelectedEvent()
        {
            ReadDevice();
        }

        /// <summary>
        /// read feature map from the device
        /// </summary>
        private void ReadDevice()
        {

            registerList.ReadFromDevice();

        }

        /// <summary>
        /// The grid is built and read first, then the fixed controls are bound. The placeholder
        /// "dummy" entries keep "No Boot" at index 0 and "I2C Master" at index 5 in the 4-bit boot
        /// mode field that starts at bit 16.
        /// </summary>
        private void FirstShown()
        {
            ChannelselectRegisters();
            cbDspBootMode.Items.Add("No Boot");
            cbDspBootMode.Items.Add("dummy");
            cbDspBootMode.Items.Add("dummy");
            cbDspBootMode.Items.Add("dummy");
            cbDspBootMode.Items.Add("dummy");
            cbDspBootMode.Items.Add("I2C Master");
            // POR, Reset, Reset Status and the three clock enables occupy bits 8 to 13 of the boot
            // config register. Reset Status alone is passed false, and its checkbox is also
            // disabled in the layout.
            registerList.AddCheckBox(cbDspPor, DSP_BOOT_CONFIG_REGISTER, 8, true);
            registerList.AddCheckBox(cbDspReset, DSP_BOOT_CONFIG_REGISTER, 9, true);
            registerList.AddCheckBox(cbDspResetStatus, DSP_BOOT_CONFIG_REGISTER, 10, false);
            registerList.AddCheckBox(cbDspClkIn1, DSP_BOOT_CONFIG_REGISTER, 11, true);
            registerList.AddCheckBox(cbDspClkIn2, DSP_BOOT_CONFIG_REGISTER, 12, true);
            registerList.AddCheckBox(cbDspAeClk, DSP_BOOT_CONFIG_REGISTER, 13, true);
            registerList.AddCheckBox(cbDspI2Ca, DSP_I2C_CONFIG_REGISTER, 0, true);
            registerList.AddCheckBox(cbDspI2Cb, DSP_I2C_CONFIG_REGISTER, 1, true);
            registerList.AddCheckBox(cbDspPower, DSP_POWER_REGISTER, 0, true);
            registerList.AddComboBox(cbDspBootMode, DSP_BOOT_CONFIG_REGISTER, 16, 4, true);
            // Both text boxes are bound to the same register, but only LastUsedAddress is given
            // the Read button.
            registerList.AddTextBox(LastUsedAddress, DSP_MAILBOX_LASTUSED_REGISTER, null, bReadMailbox, null, true);
            registerList.AddTextBox(MailboxStartReadAddress, DSP_MAILBOX_LASTUSED_REGISTER, null, null, null, true);
        }
        /// <summary>
        /// Dumps 32 words starting at the hex address typed into MailboxStartReadAddress plus 4096,
        /// stepping 4 addresses per word. For example, typing "10" reads 0x1010 through 0x108C.
        /// Each word is appended as 8 hex digits followed by a space. The text is parsed inside the
        /// loop, so an empty or non-hex entry makes uint.Parse throw a FormatException.
        /// </summary>
        private void bReadMailbox_Click(object sender, EventArgs e)
        {
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CMcsUsbNet>(delegate (Mcs.Usb.CMcsUsbNet UsbDevice)
            {
                tBMailboxContent.Text = "";
                for (uint i = 0; i < 32; i++) // read all 32 registers
                {
                    var startAddress = uint.Parse(MailboxStartReadAddress.Text, NumberStyles.HexNumber, CultureInfo.CurrentCulture) + 4096;
                    var mailboxWord = UsbDevice.ReadRegister(startAddress + (i * 4));
                    tBMailboxContent.Text = tBMailboxContent.Text + mailboxWord.ToString("X8") + " ";
                }
            });        

        }
        private void bRefresh_Click(object sender, EventArgs e)
        {
            ReadSelectRegisters();
        }

        private readonly RegisterList registerList;

        /// <summary>
        /// Register offsets are relative to DspBaseAddress. The group enable block uses 16
        /// consecutive offsets starting at 0x80.
        /// </summary>
        private const uint DSP_BOOT_CONFIG_REGISTER = 0x20;
        private const uint DSP_POWER_REGISTER = 0x21;
        private const uint DSP_MAILBOX_LASTUSED_REGISTER = 0x28;
        private const uint DSP_I2C_CONFIG_REGISTER = 0x38;
        private const uint DSP_GROUPENABLE_REGISTER = 0x80;
    }
}
