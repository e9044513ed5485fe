/*
 * Shows and changes the state of one headstage of a measurement device through the shared device
 * connector, and combines three devices: registers read and written over a USB register device, a
 * TCX temperature regulator and an STG stimulus generator. The register address of the selected
 * headstage comes from the SCU and headstage combo boxes. Register reads, TCX calls and STG calls
 * all use that address or channel when they run, so changing either selection moves the whole
 * screen to another headstage. FirstShown fills the checkbox lists, the register bindings and the
 * combo boxes. The selected event and the 100 ms timer then poll the device: a full read happens
 * once, and after that only live values are read. A thermistor voltage read from the ADC is turned
 * into resistance and temperature, and a target temperature is turned back into the ADC count it
 * should produce.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DataStructures;

namespace TalvoTro.DeviceControls
{
    public partial class BetaScreen : UserControl, IDeviceControlBase
    {

        /// <summary>
        /// Ties text boxes to register offsets. It gets GetBaseAddress as a delegate, so the
        /// offsets follow the current SCU and headstage selection.
        /// </summary>
        private readonly RegisterList registerList;

        /// <summary>
        /// Trigger 0 and STG channel 0 are used throughout, so both masks are 1 (bit 0).
        /// </summary>
        private const uint TriggerNum = 0;
        private const int TriggerMask = 1 << (int)TriggerNum;
        private const uint StgChannelNum = 0;
        private const int StgChannelMask = 1 << (int)StgChannelNum;

        // Base address of one entity of betaScreen
        private const uint RegId = 0x00000000;
        /// <summary>
        /// The ADC channel registers are consecutive from this offset. RegAdcTemp is channel 0 + 7,
        /// so tbChannel7 shows the same raw value that ReadAdcDac turns into a temperature.
        /// </summary>
        private const uint RegAdcChannel0 = 0x00000400;
        private const uint RegAdcTemp = 0x00000407;
        private const uint RegDacPower = 0x00000702;
        private const uint RegDacStepSize = 0x00000712;
        /// <summary>
        /// B-parameter thermistor model: R(T) = R25 · exp(B · (1/T − 1/T25)), with temperatures in
        /// kelvin.
        /// </summary>
        private const double BCoeff = 3380;
        private const double R25 = 10e3;// is the resistance of the sensor at t25
        private const double T0 = 273.15; //in kelvin
        private const double T25 = 298.15;//in kelvin
        /// <summary>
        /// The thermistor sits in a divider with Rref (in kOhm) fed from Vref (in mV): V = Vref · R
        /// / (Rref + R).
        /// </summary>
        private const double Vref = 2500.0;//in mV
        private const double Rref = 10.0; //kOhm
        /// <summary>
        /// Full-scale counts: 24 bits for the ADC and 16 bits for the DAC.
        /// </summary>
        private const uint AdcRangeDigits = 0xFFFFFF;
        private const uint DacRangeDigits = 0xFFFF;
        /// <summary>
        /// The full ADC count range maps onto 5000 mV. For example, 0x800000 gives 8388608 · 5000 /
        /// 16777215 ≈ 2500 mV.
        /// </summary>
        private const double AdcRangeVolt = 5 * 1000; // +-2.5V use fix scale factor of 2 here
        private const double DacRangeVolt = 2.5 * 1000;

        private readonly System.Windows.Forms.Timer timer1;

        /// <summary>
        /// True while ReadStg copies device state into the STG checkboxes, so their change handlers
        /// do not write that state back to the device.
        /// </summary>
        public bool DoNotUpdate { get; set; }
        public DeviceControlBase DeviceControl { get; }
        readonly ContextMenu cmFast = new ContextMenu();
        readonly ContextMenu cmSlow = new ContextMenu();
        private readonly List<CheckBox> cbMList = new List<CheckBox>();
        private readonly List<CheckBox> cbSList = new List<CheckBox>();

        public BetaScreen(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();

            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "BetaScreen", new String[] { "SCU" });
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;
            DeviceControl.DeselectedEvent += DeselectedEvent;

            registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector, GetBaseAddress);

            // The timer is created disabled. EnableTimer sets its interval and turns it on.
            timer1 = new System.Windows.Forms.Timer();
            timer1.Tick += Timer1Tick;
        }

        private void FirstShown()
        {
            // These lists are filled before the combo selections below. Setting those selections
            // fires ReadDevice, and ReadStg indexes these lists 0–4.
            cbMList.Add(cbStg1M);
            cbMList.Add(cbStg2M);
            cbMList.Add(cbStg3M);
            cbMList.Add(cbStg4M);
            cbMList.Add(cbStg5M);
            cbSList.Add(cbStg1S);
            cbSList.Add(cbStg2S);
            cbSList.Add(cbStg3S);
            cbSList.Add(cbStg4S);
            cbSList.Add(cbStg5S);

            registerList.AddTextBox(tbId, RegId);
            registerList.AddTextBox(tbChannel0, RegAdcChannel0);
            registerList.AddTextBox(tbChannel1, RegAdcChannel0 + 1);
            registerList.AddTextBox(tbChannel2, RegAdcChannel0 + 2);
            registerList.AddTextBox(tbChannel3, RegAdcChannel0 + 3);
            registerList.AddTextBox(tbChannel4, RegAdcChannel0 + 4);
            registerList.AddTextBox(tbChannel5, RegAdcChannel0 + 5);
            registerList.AddTextBox(tbChannel6, RegAdcChannel0 + 6);
            registerList.AddTextBox(tbChannel7, RegAdcTemp);
            // The step-size box is bound together with its Set button. That button has no click
            // handler of its own here.
            registerList.AddTextBox(tbDacStepSize, RegDacStepSize, null, btnDacStepSize);

            // Both menus offer the same preset hex values. ClickContextMenu tells them apart by
            // which menu was used, to choose between a plain write and an at-once write.
            cmFast.MenuItems.Add("0000", ClickContextMenu);
            cmFast.MenuItems.Add("7000", ClickContextMenu);
            tbWriteAtOnce.ContextMenu = cmFast;
            cmSlow.MenuItems.Add("0000", ClickContextMenu);
            cmSlow.MenuItems.Add("7000", ClickContextMenu);
            tbWrite.ContextMenu = cmSlow;

            cbVoltageCurrent.Items.Add("Voltage");
            cbVoltageCurrent.Items.Add("Current");
            // Setting the index fires cbVoltageCurrent_SelectedIndexChanged, which is the only
            // place that fills cbUnit.
            cbVoltageCurrent.SelectedIndex = 0;

            cbFrequency.Items.Add(new UnitItem("100 Hz", 100));
            cbFrequency.Items.Add(new UnitItem("1 kHz", 1000));
            cbFrequency.Items.Add(new UnitItem("12.5 kHz", 12500));
            cbFrequency.SelectedIndex = 1;

            cbSCU.Items.Clear();
            cbSCU.Items.Add("SCU1");
            cbSCU.Items.Add("SCU2");
            cbSCU.SelectedIndex = 0;

            cbHeadstage.Items.Clear();
            cbHeadstage.Items.Add("HS1");
            cbHeadstage.Items.Add("HS2");
            cbHeadstage.Items.Add("HS3");
            cbHeadstage.Items.Add("HS4");
            cbHeadstage.SelectedIndex = 0;
        }

        private uint GetBaseAddress()
        {
            // Each SCU block is 0x4000 wide and each headstage block 0x800 wide. For example, SCU2
            // (index 1) with HS3 (index 2) gives 0xA000 + 0x4000 + 0x1000 = 0xF000.
            return (uint)(0xA000 + cbSCU.SelectedIndex * 0x4000 + cbHeadstage.SelectedIndex * 0x0800);
        }

        private uint GetTcxChannel()
        {
            // The TCX channel is just the headstage index (0–3), whatever SCU is selected.
            return (uint)cbHeadstage.SelectedIndex;
        }

        private void SelectedEvent()
        {
            ReadDevice();
            EnableTimer();
        }

        private void DeselectedEvent()
        {
            timer1.Enabled = false;
        }

        private void ReadDevice()
        {
            ReadAdcDac(true);
            ReadTcx(true);
        }

        private void ReadAdcDac(bool readAll)
        {
            DeviceControl.DeviceConnector.Send<CMeaUSBDeviceNet>((device) =>
            {
                // ADC
                uint register = device.ReadRegister(GetBaseAddress() + RegAdcTemp);
                uint dac = device.ReadRegister(GetBaseAddress() + RegDacPower);
                tbAdc.Text = register.ToString("X06");
                tbDacPower.Text = dac.ToString("X06");
                // Example: a raw 0x400000 gives about 1250 mV. The resistance is then 10 · 1250 /
                // (2500 − 1250) = 10 kOhm, and the temperature is 1 / (ln(1) / 3380 + 1/298.15) =
                // 298.15 K, which is 25 °C.
                double measuredVolt = (int)register * AdcRangeVolt / AdcRangeDigits;
                // Only the low 16 bits count toward the DAC voltage, so the bit-31 flag set by
                // Write has no effect here. For example, 0x7000 gives about 1093.8 mV.
                double dacVolt = ((dac & DacRangeDigits) * DacRangeVolt) / DacRangeDigits;
                tbAdcVoltage.Text = measuredVolt.ToString("0.00") + " mV";
                tbDacVoltage.Text = dacVolt.ToString("0.00") + " mV";
                // This inverts the divider equation. A voltage at Vref gives an infinite
                // resistance, and one above Vref gives a negative resistance and a NaN
                // temperature.
                double resistanceKohm = (Rref * measuredVolt) / (Vref - measuredVolt);
                tbResistance.Text = resistanceKohm.ToString("0.000") + " kOhm";
                // Inverse of the B-parameter model. The resistance is turned from kOhm to Ohm to
                // match R25.
                double tempKelvin = 1 / (Math.Log((resistanceKohm * 1000) / R25) / BCoeff + 1 / T25);
                double temperatureC = tempKelvin - T0;
                tbTemperature.Text = temperatureC.ToString("0.00") + " °C";
            });
            // A full read also refreshes every register-bound text box and the STG trigger and
            // electrode states.
            if (readAll)
            {
                registerList.ReadFromDevice();
                ReadStg();
            }
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }

        private void ClickContextMenu(object sender, EventArgs e)
        {
            MenuItem m = (MenuItem)sender;

            // The chosen preset goes into the new-value box, so Write parses it exactly like typed
            // input.
            tbDacPowerNew.Text = m.Text;
            var c = (ContextMenu)m.Parent;
            Write(c == cmFast);

            // Waits 10 ms before reading back, so the DAC fields show the value just written.
            Thread.Sleep(10);
            ReadAdcDac(true);
        }

        private void Timer1Tick(object sender, EventArgs e)
        {
            // Full reads happen only while tbId or tbTcxSetpoint are empty, which means until a
            // first full read has filled them. Clearing the editable setpoint box therefore causes
            // one more full TCX read.
            ReadAdcDac(tbId.Text == string.Empty);
            ReadTcx(tbTcxSetpoint.Text == string.Empty);
        }

        private void cbAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            EnableTimer();
        }

        private void EnableTimer()
        {
            timer1.Interval = 100;
            timer1.Enabled = cbAutoUpdate.CheckState == CheckState.Checked;
        }

        private void btnSetTemp_Click(object sender, EventArgs e)
        {
            SetTargetTemp();
        }

        private void SetTargetTemp()
        {
            // Only computes and shows the target values; nothing is written to the device. For
            // example, 29 °C is 302.15 K, giving R ≈ 8.606 kOhm, V ≈ 1156.3 mV and about 3,880,000
            // counts.
            double tempCelsius;
            if (double.TryParse(tbTargetTemp.Text, out tempCelsius))
            {
                double tempKelvin = tempCelsius + T0;

                //Calc target resistance
                double targetResistance = R25 * Math.Exp(BCoeff * (1 / tempKelvin - 1 / T25)) / 1000;

                //Calc target voltage
                double targetVoltage = (Vref * targetResistance) / (Rref + targetResistance);

                uint targetDigits = (uint)((AdcRangeDigits * targetVoltage) / AdcRangeVolt);
                tbTargetResistiance.Text = targetResistance.ToString("F3") + " kOhm";
                tbTargetVoltage.Text = targetVoltage.ToString("F2") + " mV";
                tbTargetAdc.Text = targetDigits.ToString("X6");
                tbTargetTemp.BackColor = Color.White;
            }
            else
            {
                // On a parse failure the box turns red and the earlier target fields stay as they
                // were.
                tbTargetTemp.BackColor = Color.Red;
            }
        }

        private void tbWriteAtOnce_Click(object sender, EventArgs e)
        {
            Write(true);
            Thread.Sleep(10);
            ReadAdcDac(true);
        }

        private void tbWrite_Click(object sender, EventArgs e)
        {
            Write(false);
            Thread.Sleep(10);
            ReadAdcDac(true);
        }

        private uint FromString(String text)
        {
            try
            {
                // Parses hex. Any text that fails to parse or is out of range gives 0, so that
                // value 0 is what gets written.
                return Convert.ToUInt32(text, 16);
            }
            catch
            {
                return 0;
            }
        }

        private void Write(bool atOnce)
        {
            uint val = FromString(tbDacPowerNew.Text);
            if (atOnce)
            {
                // The "Set at once" path sets bit 31 on top of the parsed value.
                val = val | (1u << 31);
            }
            SetDacValue(val);
        }

        private void SetDacValue(uint value)
        {
            DeviceControl.DeviceConnector.Send<CMeaUSBDeviceNet>((device) =>
            {
                device.WriteRegister(GetBaseAddress() + RegDacPower, value);
            });
        }

        private void ReadTcx(bool readAll)
        {
            DeviceControl.DeviceConnector.Send<CTcxDeviceNet>((tcxDevice) =>
            {
                // When the TCX is not connected nothing is updated, and the fields keep their old
                // text.
                if (tcxDevice.IsConnected())
                {
                    try
                    {
                        if (readAll)
                        {
                            // The setpoint and temperature are divided by Rref (10) and shown with
                            // one decimal, so a raw 370 shows as 37.0. The gains and outputs are
                            // divided by 1000.
                            tbTcxSetpoint.Text = (tcxDevice.GetSetpoint(GetTcxChannel()) / Rref).ToString("F1");
                            tbTcxP.Text = (tcxDevice.GetP(GetTcxChannel()) / 1000d).ToString("F3");
                            tbTcxI.Text = (tcxDevice.GetI(GetTcxChannel()) / 1000d).ToString("F3");
                            tbTcxMaxP.Text = tcxDevice.GetMaxP(GetTcxChannel()).ToString();
                            cbEnableInternalRegulator.CheckState = tcxDevice.GetOnOff(GetTcxChannel()) == 0 ? CheckState.Unchecked : CheckState.Checked;
                        }
                        tbTcxTemp.Text = (tcxDevice.GetValue(GetTcxChannel()) / Rref).ToString("F1");
                        tbTcxTempHires.Text = (tcxDevice.GetValueHires(GetTcxChannel()) / 100d).ToString("F2");
                        tbU.Text = (tcxDevice.GetUOut(GetTcxChannel()) / 1000d).ToString("F1");
                        tbI.Text = (tcxDevice.GetIOut(GetTcxChannel()) / 1000d).ToString("F3");
                        tbP.Text = (tcxDevice.GetPOut(GetTcxChannel()) / 1000d).ToString("F3");
                        tbPwr.Text = (tcxDevice.GetPwrOut(GetTcxChannel()) / 1000d).ToString("F3");

                    }
                    catch (Exception ex)
                    {
                        // Errors are only logged. Fields after the call that failed keep their old
                        // values.
                        Console.WriteLine(ex.Message);
                    }
                }
            });
        }

        private void btnTcxSet_Click(object sender, EventArgs e)
        {
            DeviceControl.DeviceConnector.Send<CTcxDeviceNet>((tcxDevice) =>
            {
                // A parse failure leaves 0, and that 0 is still sent. Values are scaled back the
                // same way ReadTcx shows them: 37.0 becomes 370, and P 1 becomes 1000.
                double.TryParse(tbTcxSetpoint.Text, out var tcxSetpoint);
                double.TryParse(tbTcxP.Text, out var tcxP);
                double.TryParse(tbTcxI.Text, out var tcxI);
                double.TryParse(tbTcxMaxP.Text, out var tcxMaxP);

                tcxDevice.SetSetpoint(GetTcxChannel(), (int)Math.Round(tcxSetpoint * Rref));
                tcxDevice.SetP(GetTcxChannel(), (int)Math.Round(tcxP * 1000));
                tcxDevice.SetI(GetTcxChannel(), (int)Math.Round(tcxI * 1000));
                tcxDevice.SetMaxP(GetTcxChannel(), (int)Math.Round(tcxMaxP));
            });
            // Reads back so the boxes show what the device accepted.
            ReadTcx(true);
        }

        private void cbEnableInternalRegulator_CheckedChanged(object sender, EventArgs e)
        {
            DeviceControl.DeviceConnector.Send<CTcxDeviceNet>((tcxDevice) =>
            {
                // This handler also fires when ReadTcx sets the checkbox from the device, which
                // sends the state it just read back to the device.
                tcxDevice.SetOnOff(GetTcxChannel(), cbEnableInternalRegulator.CheckState == CheckState.Checked);
            });
        }

        private void btnTcxRead_Click(object sender, EventArgs e)
        {
            ReadTcx(true);
        }

        private void ReadStg()
        {
            DoNotUpdate = true;
            DeviceControl.DeviceConnector.Send<CStg200xDownloadNet>((stgDevice) =>
            {
                // Copies the trigger status into Run while DoNotUpdate is set, so no start or stop
                // command is sent.
                cbStgRun.Checked = stgDevice.QueryTriggerstatus().TiggerStatus[TriggerNum] == Stg200xTriggerStatusEnumNet.ACTIVE;
                for (var i = 0; i < 5; i++)
                {
                    // A checked M box means the amplifier protection switch is off. The S box
                    // shows whether the electrode is enabled for STG channel 0.
                    cbMList[i].Checked = !stgDevice.GetEnableAmplifierProtectionSwitch((uint)i);
                    cbSList[i].Checked = stgDevice.GetElectrodeEnable((uint)i, 0);
                }
            });
            DoNotUpdate = false;
        }

        private void btnStgDownload_Click(object sender, EventArgs e)
        {
            var running = cbStgRun.Checked;
            // Unchecking Run sends a stop before the download if it was running. Restoring it
            // afterwards sends a start, because the trigger is then no longer active.
            cbStgRun.Checked = false;
            DeviceControl.DeviceConnector.Send<CStg200xDownloadNet>((stgDevice) =>
            {
                double.TryParse(tbStgAmplitude.Text, out var ampl);
                double.TryParse(tbStgOffset.Text, out var offset);
                var unit = ((UnitItem)cbUnit.SelectedItem).Value;
                // Two equal segments, each 500000 / f long, with integer division. At 1 kHz each
                // segment is 500; at 12.5 kHz each is 40.
                var period = 500000 / ((UnitItem)cbFrequency.SelectedItem).Value;

                var durations = new[] { (ulong)period, (ulong)period };
                // Offset plus and minus amplitude, times the unit factor. For example, amplitude 1
                // and offset 0 in mV give +1000 and −1000 in µV steps.
                var values = new[] { (int)((offset + ampl) * unit), (int)((offset - ampl) * unit) };
                STG_DestinationEnumNet target;
                if (cbVoltageCurrent.SelectedIndex == 0)
                {
                    stgDevice.SetVoltageMode();
                    target = STG_DestinationEnumNet.channeldata_voltage;
                }
                else
                {
                    stgDevice.SetCurrentMode();
                    target = STG_DestinationEnumNet.channeldata_current;
                }

                // Ties trigger 0 to the channel mask of STG channel 0.
                stgDevice.SetupTrigger(TriggerNum, new[] { (uint)StgChannelMask }, new uint[1], new uint[1]);

                stgDevice.PrepareAndSendData(StgChannelNum, values, durations, target);
            });
            cbStgRun.Checked = running;
        }


        private void cbStgRun_CheckedChanged(object sender, EventArgs e)
        {
            if (DoNotUpdate) return;
            DeviceControl.DeviceConnector.Send<CStg200xDownloadNet>((stgDevice) =>
            {
                if (cbStgRun.Checked)
                {
                    // Start is sent only if the trigger is not already active. Stop is sent every
                    // time.
                    if (stgDevice.QueryTriggerstatus().TiggerStatus[TriggerNum] != Stg200xTriggerStatusEnumNet.ACTIVE)
                    {
                        stgDevice.SendStart((uint)TriggerMask);
                    }
                }
                else
                {
                    stgDevice.SendStop((uint)TriggerMask);
                }
            });
        }

        private void cbStg_CheckedChanged(object sender, EventArgs e)
        {
            if (DoNotUpdate) return;
            // The Tag holds the zero-based column index. The M and S boxes of a column share it,
            // so a change to either one writes both states for that electrode.
            var channel = int.Parse((string)((CheckBox)sender).Tag);
            DeviceControl.DeviceConnector.Send<CStg200xDownloadNet>((stgDevice) =>
            {
                stgDevice.SetElectrodeMode((uint)channel, ElectrodeModeEnumNet.AUTO);
                stgDevice.SetElectrodeEnable((uint)channel, StgChannelNum, cbSList[channel].Checked);
                if (cbSList[channel].Checked)
                {
                    stgDevice.SetElectrodeDacMux((uint)channel, StgChannelNum, ElectrodeDacMuxEnumNet.ELECTRODE_DAC0);
                }
                else
                {
                    stgDevice.SetElectrodeDacMux((uint)channel, StgChannelNum, ElectrodeDacMuxEnumNet.OPEN);
                }
                stgDevice.SetEnableAmplifierProtectionSwitch((uint)channel, !cbMList[channel].Checked);
            });

        }

        private void cbVoltageCurrent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items resets the selection, so the index is saved first to keep mV or
            // µA chosen across a mode switch. An index of −1 (no selection yet) becomes 0.
            int selectedIndex = cbUnit.SelectedIndex;
            if (selectedIndex < 0)
            {
                selectedIndex = 0;
            }
            cbUnit.Items.Clear();
            if (cbVoltageCurrent.SelectedIndex == 0)
            {
                cbUnit.Items.Add(new UnitItem("µV", 1));
                cbUnit.Items.Add(new UnitItem("mV", 1000));
            }
            else
            {
                cbUnit.Items.Add(new UnitItem("nA", 1));
                cbUnit.Items.Add(new UnitItem("µA", 1000));
            }
            cbUnit.SelectedIndex = selectedIndex;
        }

        private void btnDacStepSizePermanent_Click(object sender, EventArgs e)
        {
            DeviceControl.DeviceConnector.Send<CMeaUSBDeviceNet>(device =>
            {
                const uint dacStepSizeData = 0x00000040;
                const uint dacStepSizeSub = 0x00000000;
                const uint storeValue = 0x00000006;

                // The current step size is read before the store command, and is then written back
                // to its register.
                var dacStepSize = device.ReadRegister(GetBaseAddress() + RegDacStepSize);
                device.WriteRegister(GetBaseAddress() + dacStepSizeData + dacStepSizeSub, storeValue);
                device.WriteRegister(GetBaseAddress() + RegDacStepSize, dacStepSize);
            });
        }

        /// <summary>
        /// Combo-box entry. ToString returns the display name, and Value is the unit factor or the
        /// frequency in Hz.
        /// </summary>
        private class UnitItem
        {
            private string Name { get; }
            public int Value { get; }

            public UnitItem(string name, int value)
            {
                Name = name;
                Value = value;
            }

            public override string ToString()
            {
                return Name;
            }
        }

        private void cbSCU_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new SCU gives a new base address, so all fields are read again.
            ReadDevice();
        }

        private void cbHeadstage_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReadDevice();
        }
    }
}
