/*
 * A WinForms user control that shows and edits the configuration registers of one headstage on one
 * SCU, chosen with the two dropdowns. In FirstShown, each text box or check box is tied to a
 * register offset and a display formatter through RegisterList, which gets GetBaseAddress so that
 * offsets are taken relative to the current selection. ReadDevice refreshes those controls and
 * then moves the frame-rate and link-speed dropdowns to match the link registers. Changing either
 * dropdown writes both link registers, polls, and reads back. The "Set Perm." buttons go through
 * the SCU function wrapper instead. The doUpdate flag blocks dropdown writes until setup is
 * finished and while ReadDevice changes selections itself.
 */
using TalvoTro.DataStructures;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TalvoTro.DeviceControls
{
    public partial class SCU_HeadstageConfiguration : UserControl, IDeviceControlBase
    {
        public DeviceControlBase DeviceControl { get; }
        readonly RegisterList registerList;
        /// <summary>
        /// Replaced by a new wrapper around the USB device on each permanent-setting click, so it
        /// holds only the most recent one.
        /// </summary>
        public Mcs.Usb.CSCUFunctionNet ScuDevice;
        /// <summary>
        /// Starts false and becomes true only at the end of FirstShown. ReadDevice clears it while
        /// it sets dropdown selections, so cBLinkConfigurationRequest_SelectedIndexChanged does not
        /// write those selections back to the device.
        /// </summary>
        private bool doUpdate;

        public SCU_HeadstageConfiguration(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();

            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "Headstage", new[] { "SCU" }, HelperFunctions.GroupIdentifier.Groups.SCU_Group);
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;

            //Init registerlist
            registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector, GetBaseAddress);
        }

        private void FirstShown()
        {
            //Setting up registerlist
            registerList.AddTextBox(tbAdcEletrodes, 0x100, (value, length) => string.Format("{0}", value));
            registerList.AddTextBox(tbAdcRange, 0x110, (value, length) => string.Format("{0}", (value / 1000.0)));
            // If the top bit is set, the low 31 bits are shown as they are; otherwise the value is
            // multiplied by 1000. For example, 0x80000064 shows 100 and 5 shows 5000.
            registerList.AddTextBox(tbAdcResolution, 0x114, (value, length) => string.Format("{0}", (value & 0x80000000) != 0 ? value & 0x7fffffff : value * 1000));
            registerList.AddTextBox(tbAdcBits, 0x118, (value, length) => string.Format("{0}", (value)));
            // If the top bit is set, the low 31 bits are divided by 1000. For example, 0x800004B0
            // shows 1.2. A value without the flag is shown raw.
            registerList.AddTextBox(tbAdcGain, 0x11C, (value, length) => string.Format("{0}", (value & 0x80000000) != 0 ? (value & 0x7fffffff) / 1000.0 : value));
            registerList.AddTextBox(tbAdcMaxSamplefreq, 0x130, (value, length) => string.Format("{0}", value));
            // The display is the register times 5. A write sends (text + 2) / 5, which rounds to
            // the nearest step: "12" writes 2 (shown as 10), and "13" writes 3 (shown as 15).
            // uint.Parse throws on text that is not a number.
            registerList.AddTextBox(tbSamplerate, 0x138, (value, length) => string.Format("{0}", value * 5), btnSetSamplerate, text => (uint.Parse(text) + 2) / 5);
            registerList.AddCheckBox(cBSCUHeadstageGrapheneClockMode, 0x230, 0);
            registerList.AddTextBox(tbDacEletrodes, 0x1E0, (value, length) => string.Format("{0}", (value)));
            registerList.AddTextBox(tbDacURange, 0x180, (value, length) => string.Format("{0}", (value)));
            registerList.AddTextBox(tbDacUResolution, 0x184, (value, length) => string.Format("{0}", (value & 0x80000000) != 0 ? value & 0x7fffffff : value * 1000));
            registerList.AddTextBox(tbDacIRange, 0x188, (value, length) => string.Format("{0}", (value)));
            registerList.AddTextBox(tbDacIResolution, 0x18C, (value, length) => string.Format("{0}", (value)));
            registerList.AddTextBox(tbDacBits, 0xC14, (value, length) => string.Format("{0}", (value)));
            registerList.AddTextBox(tbPlateType, 0x104, (value, length) => string.Format("{0}", (value)));
            registerList.AddTextBox(tbPlateMux, 0x108, (value, length) => string.Format("{0}", (value)));
            registerList.AddTextBox(tbPowerStateAtStartUp, 0x24, (value, length) => string.Format("{0}", (value)));
            // The frame-rate divisor sits in bits 8 and up, matching the Key << 8 write in
            // cBLinkConfigurationRequest_SelectedIndexChanged.
            registerList.AddTextBox(tBFrameRateRequest, 0x10, (value, length) => string.Format("{0}", (value >> 8)));
            registerList.AddTextBox(tBLinkSpeedRequest, 0x11, (value, length) => string.Format("{0}", (value)));
            registerList.AddTextBox(tBCyclesInFrameCompare, 0x12, (value, length) => string.Format("{0}", (value)), btSetCyclesInFrameCompare, ParseFunction.Decimal);

            //Dropdown for SCU
            cbSCU.Items.Clear();
            cbSCU.Items.Add("SCU1");
            cbSCU.Items.Add("SCU2");
            // Setting the index fires cbSCU_SelectedIndexChanged and so ReadDevice. Because
            // doUpdate is still false here, only the register controls are read.
            cbSCU.SelectedIndex = 0;

            //Dropdown for Headstage
            cbHeadstage.Items.Clear();
            cbHeadstage.Items.Add("HS1");
            cbHeadstage.Items.Add("HS2");
            cbHeadstage.Items.Add("HS3");
            cbHeadstage.Items.Add("HS4");
            cbHeadstage.SelectedIndex = 0;

            //Dropdown for FrameRateRequest
            var frameRateItems = new Dictionary<uint, string>
            {
                { 80, "2.500 kHz" },
                { 16, "12.500 kHz" },
                { 8, "25.000 kHz" },
                { 4, "50.000 kHz" },
            };
            cBFrameRateRequest.Items.Clear();
            cBFrameRateRequest.DisplayMember = "Value";
            cBFrameRateRequest.ValueMember = "Key";
            // Through the BindingSource, the items become KeyValuePair<uint, string>, which the
            // handlers cast back. The key is a divisor of 200000: 200000 / 80 = 2500, matching the
            // label "2.500 kHz".
            cBFrameRateRequest.DataSource = new System.Windows.Forms.BindingSource(frameRateItems, null);
            // This fires the shared link handler, but nothing is written because doUpdate is still
            // false. cBLinkSpeedRequest is not bound yet, so its SelectedIndex would be -1.
            cBFrameRateRequest.SelectedIndex = 0;

            //Dropdown for LinkSpeedRequest
            var linkSpeedItems = new Dictionary<uint, string>
            {
                { 0, "0: Normal" },
                { 1, "1: Full" },
                { 2, "2: Super" }
            };
            cBLinkSpeedRequest.DisplayMember = "Value";
            cBLinkSpeedRequest.ValueMember = "Key";
            cBLinkSpeedRequest.DataSource = new System.Windows.Forms.BindingSource(linkSpeedItems, null);
            cBLinkSpeedRequest.SelectedIndex = 0;

            // From here on, a dropdown change writes to the device.
            doUpdate = true;
        }
        uint GetBaseAddress()
        {
            // SCU blocks are 0x4000 apart and headstage blocks 0x800 apart. For example, SCU2 with
            // HS3 gives 0xA000 + 0x4000 + 2 * 0x800 = 0xF000.
            return (uint)(0xA000 + cbSCU.SelectedIndex * 0x4000 + cbHeadstage.SelectedIndex * 0x800);
        }

        /// <summary>
        /// Returns defaultResult when the text is not a valid uint, for example an empty box gives
        /// the caller's 256.
        /// </summary>
        uint StringToUint32(string text, uint defaultResult)
        {
            uint value;
            if (!uint.TryParse(text, out value))
            {
                text = defaultResult.ToString();
                return defaultResult;
            }
            return value;
        }

        private void SelectedEvent()
        {
            ReadDevice();
        }

        /// <summary>
        /// Register-bound controls are read on every call. The dropdown sync runs only when
        /// doUpdate is true, and it clears the flag for its duration so its own selection changes
        /// are not written back.
        /// </summary>
        private void ReadDevice()
        {
            registerList.ReadFromDevice();
            if (doUpdate)
            {
                doUpdate = false;
                uint cBFrameRateRequestValue = 0, cbLinkSpeedReqestValue = 0;
                //Read HS link configuration
                DeviceControl.DeviceConnector.Send<Mcs.Usb.CMcsUsbNet>(uSBDevice =>
                {
                    cBFrameRateRequestValue = uSBDevice.ReadRegister(GetBaseAddress() + 0x10) >> 8;
                    cbLinkSpeedReqestValue = uSBDevice.ReadRegister(GetBaseAddress() + 0x11);
                });
                // A value of zero leaves the selection as it is, and it also keeps the division in
                // the default branch away from zero.
                if (cBFrameRateRequest.Items.Count > 0 && cBFrameRateRequestValue > 0)
                {
                    switch (cBFrameRateRequestValue)
                    {
                        case 80:
                            cBFrameRateRequest.SelectedIndex = 0;
                            break;
                        case 16:
                            cBFrameRateRequest.SelectedIndex = 1;
                            break;
                        case 8:
                            cBFrameRateRequest.SelectedIndex = 2;
                            break;
                        case 4:
                            cBFrameRateRequest.SelectedIndex = 3;
                            break;
                        // A divisor that is not one of the four presets is added as a fifth entry
                        // and selected. For example, 40 gives the text "5000 kHz" from 200000 /
                        // 40.
                        default:
                            var frameRateItems = new Dictionary<uint, string>
                            {
                                { 80, "2.500 kHz" },
                                { 16, "12.500 kHz" },
                                { 8, "25.000 kHz" },
                                { 4, "50.000 kHz" },
                                { cBFrameRateRequestValue, (200000 / cBFrameRateRequestValue).ToString() + " kHz" }
                            };
                            cBFrameRateRequest.DataSource = new System.Windows.Forms.BindingSource(frameRateItems, null);
                            cBFrameRateRequest.SelectedIndex = 4;
                            break;
                    }
                }
                if (cBLinkSpeedRequest.Items.Count > 0)
                {
                    // The dropdown index equals the register value because the keys are 0, 1 and 2
                    // in order. An out-of-range value only shows a message and keeps the current
                    // selection.
                    if (cbLinkSpeedReqestValue >= 0 && cbLinkSpeedReqestValue < cBLinkSpeedRequest.Items.Count)
                    {
                        cBLinkSpeedRequest.SelectedIndex = (int)cbLinkSpeedReqestValue;
                    }
                    else
                    {
                        MessageBox.Show("Wrong Linkspeed Value 0x" + cbLinkSpeedReqestValue.ToString("X8"));
                    }
                }
                doUpdate = true;
            }
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }

        private void cbSCU_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReadDevice();
        }

        private void cbHeadstage_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReadDevice();
        }

        private void btSetPowerstatePermanent_Click(object sender, EventArgs e)
        {
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CMcsUsbNet>(uSBDevice =>
            {
                string stringValue = tbPowerStateAtStartUp.Text;
                bool value = false;
                uint resultValue;
                // Only text that parses to 0 passes true. Any other number, empty text or
                // non-numeric text passes false.
                if (uint.TryParse(stringValue, out resultValue) && resultValue == 0)
                {
                    value = true;
                }
                ScuDevice = new Mcs.Usb.CSCUFunctionNet(uSBDevice);
                ScuDevice.SetHeadstagePowerStateAtStart((uint)cbHeadstage.SelectedIndex, value);
            });
        }

        /// <summary>
        /// Shared by both link dropdowns. Each change writes both registers from the current
        /// selections, waits for the device, and then rereads everything.
        /// </summary>
        private void cBLinkConfigurationRequest_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (doUpdate)
            {
                var frameRrate = (KeyValuePair<uint, string>)cBFrameRateRequest.Items[cBFrameRateRequest.SelectedIndex];
                var linkSpeed = (KeyValuePair<uint, string>)cBLinkSpeedRequest.Items[cBLinkSpeedRequest.SelectedIndex];
                DeviceControl.DeviceConnector.Send<Mcs.Usb.CMcsUsbNet>(uSBDevice =>
                {
                    uSBDevice.WriteRegister(GetBaseAddress() + 0x10, frameRrate.Key << 8);
                    uSBDevice.WriteRegister(GetBaseAddress() + 0x11, linkSpeed.Key);
                    // Waits while the base register reads 0, for at most 10 tries of 100 ms each,
                    // so about one second. The loop ends early once the value is nonzero.
                    for (int i = 0; uSBDevice.ReadRegister(GetBaseAddress()) == 0 && i < 10; i++)
                    {
                        System.Threading.Thread.Sleep(100);
                    }

                });
                ReadDevice();
            }
        }

        private void btSetElektrodeChannelsPermanent_Click(object sender, EventArgs e)
        {
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CMcsUsbNet>(uSBDevice =>
            {
                string stringValue = tbAdcEletrodes.Text;
                uint value = 256;
                uint resultValue;
                // Empty text, text that is not a number, or 0 falls back to 256 channels.
                if (uint.TryParse(stringValue, out resultValue) && resultValue > 0)
                {
                    value = resultValue;
                }
                ScuDevice = new Mcs.Usb.CSCUFunctionNet(uSBDevice);
                ScuDevice.SetHeadstageNumberOfAnalogChannelsPermanent((uint)cbHeadstage.SelectedIndex, value);
            });
        }

        private void btSetHSSCULinkConfigurationPermanent_Click(object sender, EventArgs e)
        {
            var frameRrate = (KeyValuePair<uint, string>)cBFrameRateRequest.Items[cBFrameRateRequest.SelectedIndex];
            var linkSpeed = (KeyValuePair<uint, string>)cBLinkSpeedRequest.Items[cBLinkSpeedRequest.SelectedIndex];
            // Falls back to 256 when the text is not a valid uint.
            var CyclesToCompare = StringToUint32(tBCyclesInFrameCompare.Text, 256);
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CMcsUsbNet>(uSBDevice =>
            {
                // Keeps the 200000 division away from zero. If the key is 0, none of the three
                // settings is written.
                if (frameRrate.Key > 0)
                {
                    ScuDevice = new Mcs.Usb.CSCUFunctionNet(uSBDevice);
                    // The divisor is turned back into a rate, for example key 8 gives 200000 / 8 =
                    // 25000.
                    ScuDevice.SetHeadstageSampleratePermanent((uint)cbHeadstage.SelectedIndex, 200000 / frameRrate.Key);
                    ScuDevice.SetHeadstageLinkSpeedPermanent((uint)cbHeadstage.SelectedIndex, linkSpeed.Key);
                    ScuDevice.SetHeadstageFrameCyclesToComparePermanent((uint)cbHeadstage.SelectedIndex, CyclesToCompare);
                }
            });
        }

        private void btSetSCUHeadstageGrapheneClockModePermanent_Click(object sender, EventArgs e)
        {
            // The address and the check state are read on the UI thread before Send, so the
            // delegate uses the selection as it was at the time of the click.
            var baseAddress = GetBaseAddress();
            uint value = cBSCUHeadstageGrapheneClockMode.Checked ? 1U : 0U; //checked: 100% of link clock, unchecked: 50% of link clock frequency
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CMcsUsbNet>(uSBDevice =>
            {
                // The target is passed as the headstage base plus 0x40, together with 0x230, the
                // same offset the check box is bound to in FirstShown.
                uSBDevice.WriteEepromRegisterPreconfig(baseAddress + 0x40, 0x230, value);
            });
        }
    }
}
