/*
 * Shows and edits the flash memory behind one firmware entry: identification, size, status
 * register, write and bottom protection, protected fraction, overlay, and a full erase. Every
 * device access runs as a callback through SendEepromProgrammingFunctions, mostly via Send, which
 * first builds a FlashDeviceInfo. ReadFromDevice fills the controls from that info. Each user
 * change writes registers, through SetStatusAndCR1NVRegister or a direct register write, and then
 * calls ReadFromDevice again so the controls show what the device reports afterwards. The
 * inReadFromDevice flag keeps the change handlers from writing while ReadFromDevice is setting
 * controls.
 */
using TalvoTro.DataStructures;
using TalvoTro.HelperFunctions;
using System;
using System.Windows.Forms;

namespace TalvoTro.UserControls
{
    public partial class FlashConfigurationLine : UserControl
    {
        readonly DeviceControlBase deviceControl;
        readonly FirmwareCodeEntry firmwareCodeEntry;
        /// <summary>
        /// True while ReadFromDevice sets Checked or SelectedIndex, which raise the same events a
        /// user click does.
        /// </summary>
        bool inReadFromDevice;
        public delegate void ProgressDelegate(int progress);
        public event ProgressDelegate Progress;
        /// <summary>
        /// Raised only by the erase handler, which sends 0 once erasing ends.
        /// </summary>
        void FireProgress(int progress)
        {
            Progress?.Invoke(progress);
        }
        public delegate void AdvanceProgressDelegate();
        public event AdvanceProgressDelegate AdvanceProgress;
        /// <summary>
        /// Hooked to the programming functions' AdvanceProgress during erase, so each step they
        /// report reaches this control's subscribers.
        /// </summary>
        void FireAdvanceProgress()
        {
            AdvanceProgress?.Invoke();
        }
        public delegate void StatusTextChangeDelegate(String text);
        public event StatusTextChangeDelegate StatusTextChange;
        void FireStatueTextChange(string text)
        {
            StatusTextChange?.Invoke(text);
        }

        delegate void SendDelegate(Mcs.Usb.CMcsUsbFactoryNet device, EepromProgrammingFunctions eepromProgrammingFunctions, EepromProgrammingFunctions.FlashDeviceInfo flashDeviceInfo);
        /// <summary>
        /// The callback always receives a FlashDeviceInfo built from the same programming functions
        /// it is given, so callers never build one themselves.
        /// </summary>
        void Send(SendDelegate sendDelegate)
        {
            deviceControl.DeviceConnector.SendEepromProgrammingFunctions(firmwareCodeEntry, EepromProgrammingFunctions.DeviceType.Flash,
                (Mcs.Usb.CMcsUsbFactoryNet device, EepromProgrammingFunctions eepromProgrammingFunctions) =>
                {
                    EepromProgrammingFunctions.FlashDeviceInfo flashDeviceInfo = new EepromProgrammingFunctions.FlashDeviceInfo(eepromProgrammingFunctions);
                    sendDelegate(device, eepromProgrammingFunctions, flashDeviceInfo);
                });
        }
        public void ReadFromDevice()
        {
            // Set before any control is touched, so handlers fired by the assignments below return
            // without writing.
            inReadFromDevice = true;
            lbDestination.Text = firmwareCodeEntry.ToString();
            Send(new SendDelegate((device, eepromProgrammingFunctions, flashDeviceInfo) =>
            {
                // Flash offsets of the Default and Golden images for this destination; their order
                // decides below which bottom-protect setting fits.
                int offset0 = device.GetXilinxFlashOffset(firmwareCodeEntry.destinationcode | Mcs.Usb.CFirmwareDestinationNet.Default);
                int offset256 = device.GetXilinxFlashOffset(firmwareCodeEntry.destinationcode | Mcs.Usb.CFirmwareDestinationNet.Golden);
                int offset512 = device.GetXilinxFlashOffset(firmwareCodeEntry.destinationcode | Mcs.Usb.CFirmwareDestinationNet.TestBit);
                if (flashDeviceInfo.FlashFound)
                {
                    // Integer division: 16777216 bytes shows as 16 MB, and anything under 1 MB
                    // shows as 0 MB.
                    tbSize.Text = string.Format("{0} MB", flashDeviceInfo.FlashSize / 1024 / 1024);
                }
                string protectSize = EepromProgrammingFunctions.GetProtectSizeString(flashDeviceInfo.protectSize, flashDeviceInfo.EnableProtect);
                tbIdentification.Text = flashDeviceInfo.FlashName;
                tbSuggestedProtectionFraction.Text = protectSize;
                cbWriteProtectStatusReg.Enabled = flashDeviceInfo.EnableProtect;
                cbBottomProtect.Enabled = flashDeviceInfo.EnableProtect;
                btErase.Enabled = flashDeviceInfo.FlashFound;
                // The overlay checkbox starts hidden and the hint empty; both are changed only
                // when the flash reports an overlay.
                cbOverlayDisable.Enabled = flashDeviceInfo.HasOverlay;
                cbOverlayDisable.Visible = false;
                lbOverlayWarningAndHinText.Text = "";
                if (flashDeviceInfo.HasOverlay)
                {
                    cbOverlayDisable.Checked = flashDeviceInfo.overlayDisabled;
                    cbOverlayDisable.Visible = true;
                    // Once the overlay is off, the checkbox is locked so it cannot be turned back
                    // on from here; while it is on, the hint and a message box appear on every
                    // read.
                    if (flashDeviceInfo.overlayDisabled)
                    {
                        cbOverlayDisable.Enabled = false;
                    }
                    else
                    {
                        lbOverlayWarningAndHinText.Text += "Disable overlay first!! ";
                        MessageBox.Show("Please disable overlay first!!!");
                    }
                }
                cbProtectionFraction.Enabled = flashDeviceInfo.FlashFound;
                if (flashDeviceInfo.FlashFound)
                {
                    tbStatus.Text = String.Format("{0:X2}", flashDeviceInfo.FlashStatus);
                    cbBottomProtect.Checked = flashDeviceInfo.bottomProtect;
                    if (flashDeviceInfo.EnableProtect)
                    {
                        // Golden at the lower offset: a clear bottom-protect bit gets a hint and a
                        // set one locks the checkbox. Otherwise a set bit gets the replace hint
                        // and a clear one locks the checkbox.
                        if (offset256 < offset0)
                        {
                            if (!flashDeviceInfo.bottomProtect)
                            {
                                lbOverlayWarningAndHinText.Text += "Set Bottom Protect. ";
                            }
                            else
                            {
                                cbBottomProtect.Enabled = false;
                            }
                        }
                        else
                        {
                            if (flashDeviceInfo.bottomProtect)
                                lbOverlayWarningAndHinText.Text += "Replace Flash. Bottom protect is set. ";
                            else
                                cbBottomProtect.Enabled = false;
                        }
                    }

                    // Bit 7 of the status register drives this checkbox; SetStatusAndCR1NVRegister
                    // writes it back to the same bit.
                    cbWriteProtectStatusReg.Checked = ((flashDeviceInfo.FlashStatus & (1 << 7)) != 0);
                    // Format 1 has four protect bits: status bits 2 to 4 give the low three and
                    // bit 6 the fourth. For example, status 0x5C gives 7 + 8 = 15.
                    if(flashDeviceInfo.ProtectFormat==1)
                    {
                        int protect = ((flashDeviceInfo.FlashStatus >> 2) & 0x7)  + ((flashDeviceInfo.FlashStatus >> 3) & 0x8);
                        if (protect == 0)
                        {
                            cbProtectionFraction.SelectedIndex = 0;

                        }
                        else
                        {
                            // The size offset shifts the raw value onto list positions. For 32 MB
                            // the offset is 3, so raw 4 selects index 1 (1/64), raw 10 or more
                            // selects 7 (all), and raw 1 to 3 clears the selection.
                            int protectOffset = GetProtectOffset(flashDeviceInfo);
                            protect -= protectOffset;
                            if (protect > 6)
                            {
                                cbProtectionFraction.SelectedIndex = 7;
                            }
                            else if(protect > 0)
                            {
                                cbProtectionFraction.SelectedIndex = protect;
                            }
                            else
                            {
                                cbProtectionFraction.SelectedIndex = -1;
                            }
                        }

                    }
                    else
                    {
                        // Other formats use status bits 2 to 4 directly as the list index, 0 to 7.
                        cbProtectionFraction.SelectedIndex = (flashDeviceInfo.FlashStatus >> 2) & 0x7;
                    }
                }

            }));
            inReadFromDevice = false;
        }

        /// <summary>
        /// Counts how many halvings bring the number of 64 KB blocks down to 64 or fewer. 4 MB (64
        /// blocks) gives 0, 16 MB (256 blocks) gives 2 and 32 MB (512 blocks) gives 3; sizes below
        /// 64 KB give 0.
        /// </summary>
        private static int GetProtectOffset(EepromProgrammingFunctions.FlashDeviceInfo flashDeviceInfo)
        {
            int blocks = flashDeviceInfo.FlashSize / 65536;
            int divisor = 1;
            int shift = 0;
            while ((blocks / divisor) > 64)
            {
                divisor *= 2;
                shift++;
            }

            return shift;
        }

        public FlashConfigurationLine()
        {
            InitializeComponent();
        }
        public FlashConfigurationLine(DeviceControlBase deviceControl, FirmwareCodeEntry firmwareCodeEntry)
        {
            InitializeComponent();
            lbOverlayWarningAndHinText.Text = "";
            // The order of these eight items makes the list position the protect index that
            // ReadFromDevice selects: 0 none, 1 to 6 for 1/64 through 1/2, and 7 all.
            cbProtectionFraction.Items.Add(new EepromProgrammingFunctions.ProtectSize(EepromProgrammingFunctions.ProtectSizeEnum.PROTECT_NONE));
            cbProtectionFraction.Items.Add(new EepromProgrammingFunctions.ProtectSize(EepromProgrammingFunctions.ProtectSizeEnum.PROTECT_1_64));
            cbProtectionFraction.Items.Add(new EepromProgrammingFunctions.ProtectSize(EepromProgrammingFunctions.ProtectSizeEnum.PROTECT_1_32));
            cbProtectionFraction.Items.Add(new EepromProgrammingFunctions.ProtectSize(EepromProgrammingFunctions.ProtectSizeEnum.PROTECT_1_16));
            cbProtectionFraction.Items.Add(new EepromProgrammingFunctions.ProtectSize(EepromProgrammingFunctions.ProtectSizeEnum.PROTECT_1_8));
            cbProtectionFraction.Items.Add(new EepromProgrammingFunctions.ProtectSize(EepromProgrammingFunctions.ProtectSizeEnum.PROTECT_1_4));
            cbProtectionFraction.Items.Add(new EepromProgrammingFunctions.ProtectSize(EepromProgrammingFunctions.ProtectSizeEnum.PROTECT_1_2));
            cbProtectionFraction.Items.Add(new EepromProgrammingFunctions.ProtectSize(EepromProgrammingFunctions.ProtectSizeEnum.PROTECT_ALL));

            this.deviceControl = deviceControl;
            this.firmwareCodeEntry = firmwareCodeEntry;
        }

        private void SetStatusAndCR1NVRegister()
        {
            Send(new SendDelegate((device, eepromProgrammingFunctions, flashDeviceInfo) =>
            {
                // Starts from zero, so every status bit not set below is written as cleared.
                byte newStatusRegister = 0;

                if (cbWriteProtectStatusReg.Checked)
                {
                    newStatusRegister |= (1 << 7);
                }
                // Depending on the chip, bottom protection is bit 5 of the CR1NV register or bit 5
                // of the status register. The CR1NV write carries only that bit, so its other bits
                // are written as 0.
                if (flashDeviceInfo.HasBottomProtectInCR1V)
                {
                    eepromProgrammingFunctions.WriteCR1NVRegister((byte)(cbBottomProtect.Checked ? (1 << 5) : 0));
                }
                else
                {
                    if (cbBottomProtect.Checked)
                    {
                        newStatusRegister |= (1 << 5);
                    }
                }
                // With nothing selected the index falls back to 0, which leaves all protect bits
                // clear.
                int protectSelectedIndex = (((EepromProgrammingFunctions.ProtectSize)cbProtectionFraction.SelectedItem)?.GetIndex() ?? 0);

                if (protectSelectedIndex >= 0)
                {
                    if (flashDeviceInfo.ProtectFormat == 1)
                    {
                        // This reverses the decoding in ReadFromDevice. Index 7 sets all four bits
                        // (0xF), and other nonzero indexes add the size offset. Bits 0 to 2 of the
                        // value go to status bits 2 to 4 and bit 3 goes to bit 6. For example,
                        // index 1 on 32 MB gives 1 + 3 = 4, written as 0x10.
                        int protect = 0;
                        if (protectSelectedIndex > 0)
                            if (protectSelectedIndex == 7)
                                protect = 0xf;
                            else
                            {
                                int protectOffset = GetProtectOffset(flashDeviceInfo);
                                protect = protectSelectedIndex + protectOffset;
                            }
                        newStatusRegister |= (byte) (((protect & 7) << 2) + ((protect & 8) << 3));
                    }
                    else
                    {
                        // Other formats store the low three bits of the index in status bits 2 to
                        // 4.
                        newStatusRegister |= (byte)((protectSelectedIndex & 0x7) << 2);
                    }
                }
                eepromProgrammingFunctions.WriteStatusRegister(newStatusRegister);
            }));
        }
        private void cbWriteProtectStatusReg_CheckedChanged(object sender, EventArgs e)
        {
            //We chage the button state both inside ReadFromDevice() and programmatically
            //We don't want to loop.
            if (!inReadFromDevice)
            {
                // Reading back shows what the device now holds rather than what was clicked.
                SetStatusAndCR1NVRegister();
                ReadFromDevice();
            }
        }

        private void cbBottomProtect_CheckedChanged(object sender, EventArgs e)
        {
            //We chage the button state both inside ReadFromDevice() and programmatically
            //We don't want to loop.
            if (!inReadFromDevice)
            {
                SetStatusAndCR1NVRegister();
                ReadFromDevice();
            }
        }

        private void cbProtectionFraction_SelectedIndexChanged(object sender, EventArgs e)
        {
            //We chage the button state both inside ReadFromDevice() and programmatically
            //We don't want to loop.
            if (!inReadFromDevice)
            {
                SetStatusAndCR1NVRegister();
                ReadFromDevice();
            }
        }

        private void btErase_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you really want to erase flash memory?" + Environment.NewLine
                + "***Warning ***" + Environment.NewLine
                + "The device will not boot any more!",
                "Really erase flash memory?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                deviceControl.DeviceConnector.SendEepromProgrammingFunctions(firmwareCodeEntry, EepromProgrammingFunctions.DeviceType.Flash,
                    (Mcs.Usb.CMcsUsbFactoryNet device, EepromProgrammingFunctions eepromProgrammingFunctions) =>
                    {
                        // Read before the status register is cleared, so the die count and die
                        // size come from the flash as found.
                        EepromProgrammingFunctions.FlashDeviceInfo flashDeviceInfo = new EepromProgrammingFunctions.FlashDeviceInfo(eepromProgrammingFunctions);
                        eepromProgrammingFunctions.AdvanceProgress += FireAdvanceProgress;
                        FireStatueTextChange("Erasing Flash... Please Wait...");
                        // The main form stays disabled until the finally block, which also runs if
                        // an erase step throws.
                        deviceControl.FireEnableMainForm(false);
                        try
                        {
                            // Writing 0 clears the write-protect bit and all protect bits that
                            // SetStatusAndCR1NVRegister can set, before anything is erased.
                            eepromProgrammingFunctions.WriteStatusRegister(0);
                            if (flashDeviceInfo.NumberOfDies > 0)
                            {
                                // Dies are erased from last to first while the text counts up;
                                // with 2 dies, die 1 shows as 1/2 and die 0 as 2/2.
                                for (int die = flashDeviceInfo.NumberOfDies - 1; die >= 0; die--)
                                {
                                    string diestring = String.Format("Die: {0}/{1}", flashDeviceInfo.NumberOfDies - die, flashDeviceInfo.NumberOfDies);
                                    FireStatueTextChange("Erasing Flash... Please Wait... " + diestring);
                                    // SizeOfDie >> 24 is the die size in 16 MB units, and times
                                    // the die number it gives the top address byte of that die.
                                    // For example, 64 MB dies give 4, so die 1 is selected with 4
                                    // and die 2 with 8.
                                    eepromProgrammingFunctions.WriteExtendedAddressRegister((byte)(die * (flashDeviceInfo.SizeOfDie >> 24)));
                                    eepromProgrammingFunctions.WriteDieErase();
                                }
                            }
                            else
                            {
                                // Flash that reports no dies is erased in one bulk erase.
                                eepromProgrammingFunctions.WriteBulkErase();
                            }
                        }
                        finally
                        {
                            FireStatueTextChange("");
                            FireProgress(0);
                            deviceControl.FireEnableMainForm(true);
                        }
                    });
            }
        }

        private void cbOverlayDisable_CheckedChanged(object sender, EventArgs e)
        {
            if (!inReadFromDevice)
            {
                // Only checking the box writes bit 3 of CR3NV; unchecking writes nothing, and the
                // read that follows resets the box from the device.
                if (cbOverlayDisable.Checked)
                {
                    deviceControl.DeviceConnector.SendEepromProgrammingFunctions(firmwareCodeEntry, EepromProgrammingFunctions.DeviceType.Flash,
                        (Mcs.Usb.CMcsUsbFactoryNet device, EepromProgrammingFunctions eepromProgrammingFunctions) =>
                        {
                            eepromProgrammingFunctions.WriteCR3NVRegister(1 << 3);
                        });
                }
                ReadFromDevice();
            }
        }
    }
}
