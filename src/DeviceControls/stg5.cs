/*
 * Provides a WinForms panel for two stimulus channels on a baseboard or one of three satellites,
 * binding checkboxes, text boxes and combo boxes to device registers through a shared
 * RegisterList. Controls are bound once, on first show, for both channel sub-controls. Every read
 * and every calibration work item adds the offset of the satellite currently selected in the combo
 * box. The two calibration buttons set the channel to a fixed state and read averaged ADC values
 * on the device connector. They compute a new offset and let the user apply it or also copy it
 * into EEPROM preconfiguration.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalvoTro.DataStructures;

namespace TalvoTro.DeviceControls
{
	/// <summary>
	/// Plugs into the device control framework through DeviceControl, whose FirstShown and
	/// SelectedEvent drive setup and refreshes.
	/// </summary>
	public class Stg5 : UserControl, IDeviceControlBase
	{
		/// <summary>
		/// Shared by both channels and handed GetBaseAddress as a callback, so it depends on
		/// cbSatelliteSelect for the active satellite.
		/// </summary>
		private readonly RegisterList registerList;

		/// <summary>
		/// LED register per channel; it also carries the switch and OPA enable bits 16 to 19.
		/// </summary>
		private const uint LedChannel1 = 0xC02C;
		private const uint LedChannel2 = 0xC02D;
		/// <summary>
		/// Base of the per-board hardware property block; both channels bind the same addresses
		/// 0x80 to 0xC4 above it.
		/// </summary>
		private const uint HwProperties = 0xC100;
		/// <summary>
		/// DAC register blocks are 0x80 apart; ADC, calibration and stream registers sit at fixed
		/// offsets inside each block.
		/// </summary>
		private const uint DacBaseChannel1 = 0xc700;
		private const uint DacBaseChannel2 = 0xc780;

		private IContainer components;
		private Button btRefresh;
		private UserControls.Stg5Channel stg5Channel1;
		private UserControls.Stg5Channel stg5Channel2;
		private ComboBox cbSatelliteSelect;

		public DeviceControlBase DeviceControl { get; }

		public Stg5(DeviceControlBaseCollection deviceControlBaseCollection)
		{
			InitializeComponent();
			// Both event handlers are subscribed before the register list exists, so the list must
			// be built in this constructor before either event can fire.
			DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, nameof(Stg5), new[] { "STG Control" });
			DeviceControl.FirstShown += FirstShown;
			DeviceControl.SelectedEvent += SelectedEvent;
			this.registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector, this.GetBaseAddress);
		}
		

		private void FirstShown()
		{
			// The item order fixes the address offset: index n selects base n * 0x1000 in
			// GetBaseAddress.
			cbSatelliteSelect.Items.Add("Baseboard");
			cbSatelliteSelect.Items.Add("Satellite 1");
			cbSatelliteSelect.Items.Add("Satellite 2");
			cbSatelliteSelect.Items.Add("Satellite 3");
			cbSatelliteSelect.SelectedIndex = 0;

			// Binding happens here rather than in the constructor, so it runs once on first show
			// and not for each selection.
			this.AddChannelRegister(this.stg5Channel1, LedChannel1, DacBaseChannel1, "Channel 1");
			this.AddChannelRegister(this.stg5Channel2, LedChannel2, DacBaseChannel2, "Channel 2");

		}

		/// <summary>
		/// Converts a raw ADC value to volts.
		/// </summary>
		private double AdcToVoltage(int value, bool hasOffset)
		{
			// With hasOffset the raw value is offset binary; without it, the value is read as
			// 16-bit two's complement. Example: 0x8100 with offset gives 256 * 42.553 * 1.65 /
			// 32768 ≈ +0.549 V.
			if (hasOffset)
			{
				value -= 0x8000; // bipolar range 50V +/-25
			}
			else
			{
				if (value >= 0x8000)
				{
					value -= 0x10000;
				}
			}

			return value * 42.553 * 1.65 / 0x8000; 
		}


		private string FormatAdc(int value, bool hasOffset)
		{
			// The three-part format forces a sign on nonzero values and prints exact zero as
			// 0.000; for 0.549 the # placeholder drops the leading zero, giving "+.549 V".
			return $"{AdcToVoltage(value, hasOffset):+#.000;-#.000;0.000} V";
		}

		/// <summary>
		/// Add all register to the register list and do some one time setup.
		/// </summary>
		/// <param name="channel">The user control for a channel on the STG.</param>
		/// <param name="ledRegister">Register address of the LED control.</param>
		/// <param name="dacBaseRegister">Base address of the DAC control registers.</param>
		/// <param name="title">Text for the group box.</param>
		private void AddChannelRegister(UserControls.Stg5Channel channel, uint ledRegister, uint dacBaseRegister, string title)
		{
			channel.groupBox1.Text = title;

			// The four labels cover the four values of each 2-bit power-down field bound below, in
			// item order.
			object[] labels = { "Normal", "1k GND", "100k GND", "High-Z" };
			channel.cbVoltageDacPd.Items.AddRange(labels);
			channel.cbCurrentDacPdA.Items.AddRange(labels);
			channel.cbCurrentDacPdB.Items.AddRange(labels);
			channel.cbCurrentDacPdC.Items.AddRange(labels);
			channel.cbCurrentDacPdD.Items.AddRange(labels);
			channel.cbVoltageDacPd.SelectedIndex = 0;
			channel.cbCurrentDacPdA.SelectedIndex = 0;
			channel.cbCurrentDacPdB.SelectedIndex = 0;
			channel.cbCurrentDacPdC.SelectedIndex = 0;
			channel.cbCurrentDacPdD.SelectedIndex = 0;

			// register initialization
			registerList.AddCheckBox(channel.cbLEDRed, ledRegister, 0, true);
			registerList.AddCheckBox(channel.cbLEDGreen, ledRegister, 1, true);
			registerList.AddCheckBox(channel.cbLEDBlue, ledRegister, 2, true);
			registerList.AddCheckBox(channel.cbLEDSync, ledRegister, 8, true);

			// Each ADC register is bound twice, as hex here and as volts below. The offset
			// register is the only one shown as signed without the 0x8000 shift.
			registerList.AddTextBox(channel.tbAdcRaw, dacBaseRegister + 64, 0, 16, FormatFunction.Hex, null, null, true);
			registerList.AddTextBox(channel.tbAdcOffset, dacBaseRegister + 65, 0, 16, FormatFunction.Hex, channel.btnSetAdcOffset, null, true);
			registerList.AddTextBox(channel.tbAdcAverage, dacBaseRegister + 66, 0, 16, FormatFunction.Hex, null, null, true);
			registerList.AddTextBox(channel.tbAdcReal, dacBaseRegister + 67, 0, 16, FormatFunction.Hex, null, null, true);

			registerList.AddTextBox(channel.tbAdcRawVolt, dacBaseRegister + 64, 0, 16, (v, l) => FormatAdc(v, true), null, null, true);
			registerList.AddTextBox(channel.tbAdcOffsetVolt, dacBaseRegister + 65, 0, 16, (v, l) => FormatAdc(v, false), null, null, true);
			registerList.AddTextBox(channel.tbAdcAverageVolt, dacBaseRegister + 66, 0, 16, (v, l) => FormatAdc(v, true), null, null, true);
			registerList.AddTextBox(channel.tbAdcRealVolt, dacBaseRegister + 67, 0, 16, (v, l) => FormatAdc(v, true), null, null, true);

			registerList.AddCheckBox(channel.cbVoltageSwitch, ledRegister, 16, true);
			registerList.AddCheckBox(channel.cbCurrentSwitch, ledRegister, 17, true);
			registerList.AddCheckBox(channel.cbITestSwitch, ledRegister, 18, true);
			registerList.AddCheckBox(channel.cbEnableOpa2, ledRegister, 19, true);

			registerList.AddCheckBox(channel.cbEnableCalib, dacBaseRegister + 14, 0, true);
			registerList.AddCheckBox(channel.cbForceCalib, dacBaseRegister + 14, 1, true);

			// DAC registers
			registerList.AddTextBox(channel.tbVoltageDac, dacBaseRegister + 32, 0, 16, null, channel.btnSetVoltageDac, null, true);
			registerList.AddTextBox(channel.tbCurrentDacOutA, dacBaseRegister + 0, 0, 16, null, channel.btnSetCurrentDacOutA, null, true);
			registerList.AddTextBox(channel.tbCurrentDacOutB, dacBaseRegister + 1, 0, 16, null, channel.btnSetCurrentDacOutB, null, true);
			registerList.AddTextBox(channel.tbCurrentDacOutC, dacBaseRegister + 2, 0, 16, null, channel.btnSetCurrentDacOutC, null, true);
			registerList.AddTextBox(channel.tbCurrentDacOutD, dacBaseRegister + 3, 0, 16, null, channel.btnSetCurrentDacOutD, null, true);

			// Field width 2 matches the four labels added above; a longer label list would exceed
			// the field.
			registerList.AddComboBox(channel.cbVoltageDacPd, dacBaseRegister + 36, 0, 2, true);
			registerList.AddComboBox(channel.cbCurrentDacPdA, dacBaseRegister + 4, 0, 2, true);
			registerList.AddComboBox(channel.cbCurrentDacPdB, dacBaseRegister + 5, 0, 2, true);
			registerList.AddComboBox(channel.cbCurrentDacPdC, dacBaseRegister + 6, 0, 2, true);
			registerList.AddComboBox(channel.cbCurrentDacPdD, dacBaseRegister + 7, 0, 2, true);

			// streaming DAC registers
			registerList.AddCheckBox(channel.cbVoltageStream, dacBaseRegister + 44, 0, true);
			registerList.AddCheckBox(channel.cbCurrentStream, dacBaseRegister + 12, 0, true);
			registerList.AddTextBox(channel.tbStreamAddress, dacBaseRegister + 13, 0, 2, null, null, null, true);

			// configuration values calculated by STG software and stored in device memory
			registerList.AddTextBox(channel.tbVoltageRange, HwProperties + 0x80, (v, l) => (v / 1000).ToString() + " mV", null, null, true);
			registerList.AddTextBox(channel.tbVoltageResolution, HwProperties + 0x84, (v, l) => v.ToString() + " µV", null, null, true);
			registerList.AddTextBox(channel.tbCurrentRange, HwProperties + 0x88, (v, l) => (v / 1000).ToString() + " µA", null, null, true);
			registerList.AddTextBox(channel.tbCurrentResolution, HwProperties + 0x8C, (v, l) => v.ToString() + " nA", null, null, true);
			registerList.AddTextBox(channel.tbDacBits, HwProperties + 0xC4, FormatFunction.Decimal, null, null, true);

			// setup some control events
			channel.btnStoreCurrentDacOutDInEeprom.Tag = dacBaseRegister;
			channel.btnStoreCurrentDacOutDInEeprom.Click += this.btnStoreCurrentDacOutDInEeprom_Click;
			channel.btnStoreAdcOffset.Tag = dacBaseRegister;
			channel.btnStoreAdcOffset.Click += this.btnStoreAdcOffset_Click;
			channel.btnCalibrateAdcOffset.Tag = dacBaseRegister;
			channel.btnCalibrateAdcOffset.Click += this.btnCalibrateAdcOffset_Click;
			channel.btnCalibrateDacOffset.Tag = dacBaseRegister;
			channel.btnCalibrateDacOffset.Click += this.btnCalibrateDacOffset_Click;
		}

		/// <summary>
		/// Stores the CurrentDac_OutD value by transferring it to the CurrentDacOffset_OutD
		/// value.
		/// </summary>
		private void btnStoreCurrentDacOutDInEeprom_Click(object sender, EventArgs e)
		{
			// Every handler here expects the button to sit in a GroupBox whose parent is the
			// Stg5Channel; a change in that nesting breaks the casts.
			Button button = (Button)sender;
			uint dacBaseRegister = (uint)button.Tag;

			GroupBox groupBox = (GroupBox)button.Parent;
			UserControls.Stg5Channel channel = (UserControls.Stg5Channel)groupBox.Parent;

			// The set button runs first, so the value typed in the box goes to the device before
			// the work item reads it back.
			channel.btnSetCurrentDacOutD.PerformClick();

			DeviceConnector.ControlFunctionDelegate<Mcs.Usb.CMcsUsbNet> work = delegate (Mcs.Usb.CMcsUsbNet device)
			{
				uint baseAddress = GetBaseAddress();
				// Example: base 0xC780 on satellite 1 reads 0xD783 and stores it through 0xD040
				// with slot 0x783, the low 12 bits plus 3.
				uint data = device.ReadRegister(dacBaseRegister + baseAddress + 3);
				device.WriteEepromRegisterPreconfig(0xC040 + baseAddress, (dacBaseRegister & 0xFFF) + 3, data);
			};

			DeviceControl.DeviceConnector.Send(work);
		}

		/// <summary>
		/// Stores the Adc_Offset value in the Adc_Average_Offset value of the
		/// currently selected channel.
		/// </summary>
		private void btnStoreAdcOffset_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			uint dacBaseRegister = (uint)button.Tag;

			GroupBox groupBox = (GroupBox)button.Parent;
			UserControls.Stg5Channel channel = (UserControls.Stg5Channel)groupBox.Parent;

			// Same sequence as the DAC D store, but for register +65, the ADC offset.
			channel.btnSetAdcOffset.PerformClick();

			DeviceConnector.ControlFunctionDelegate<Mcs.Usb.CMcsUsbNet> work = delegate (Mcs.Usb.CMcsUsbNet device)
			{
				uint baseAddress = GetBaseAddress();
				uint data = device.ReadRegister(dacBaseRegister + baseAddress + 65);
				device.WriteEepromRegisterPreconfig(0xC040 + baseAddress, (dacBaseRegister & 0xFFF) + 65, data);
			};

			DeviceControl.DeviceConnector.Send(work);
		}

		/// <summary>
		/// Sets a known state before measuring: streaming off, OPA2 on, the chosen switches, and
		/// DACs A to C plus the voltage DAC at mid-scale 0x8000. Each value is written by clicking
		/// its set button.
		/// </summary>
		private void PrepareForCalib(UserControls.Stg5Channel channel, bool enableTestSwitch, bool enableVoltageSwitch, bool enableCurrentSwitch)
		{
			// Deactivate all streamings
			channel.cbVoltageStream.Checked = false;
			channel.cbCurrentStream.Checked = false;

			channel.cbEnableOpa2.Checked = true;
			channel.cbITestSwitch.Checked = enableTestSwitch;
			channel.cbVoltageSwitch.Checked = enableVoltageSwitch;
			channel.cbCurrentSwitch.Checked = enableCurrentSwitch;
			channel.tbCurrentDacOutA.Text = 0x8000.ToString("X4");
			channel.btnSetCurrentDacOutA.PerformClick();
			channel.tbCurrentDacOutB.Text = 0x8000.ToString("X4");
			channel.btnSetCurrentDacOutB.PerformClick();
			channel.tbCurrentDacOutC.Text = 0x8000.ToString("X4");
			channel.btnSetCurrentDacOutC.PerformClick();
			channel.tbVoltageDac.Text = 0x8000.ToString("X4");
			channel.btnSetVoltageDac.PerformClick();
		}

		private DialogResult CalibDialogMessage(string caption, uint newOffset, uint previousOffset)
		{
			// The unsigned subtraction wraps, and the int cast restores the sign for small
			// changes: new 0x7FF0 against 0x8000 gives -16.
			int difference = (int)(newOffset - previousOffset);
			string message;

			if (difference == 0)
				message = "Offset unchanged at " + newOffset.ToString("X4") + Environment.NewLine;
			else
			{
				message = "New Offset: " + newOffset.ToString("X4") + Environment.NewLine;
				message += "Previous Offset: " + previousOffset.ToString("X4") + Environment.NewLine;
				message += "Difference: " + difference.ToString() + Environment.NewLine;
			}
			message += Environment.NewLine + "Store in EEprom?";
			// Yes, No and Cancel are mapped by the callers to store, apply only and discard.
			return MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel);
		}

		/// <summary>
		/// In order to avoid messing with signs this is not implemented exactly according
		/// to the manual (SP20220314-309535 Rev. O) which is somewhat hard to follow, anyway.
		/// All voltages are in Volts, all other variables are 16 Bit units.
		/// </summary>
		private void btnCalibrateDacOffset_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			uint dacBaseRegister = (uint)button.Tag;

			GroupBox groupBox = (GroupBox)button.Parent;
			UserControls.Stg5Channel channel = (UserControls.Stg5Channel)groupBox.Parent;

			// Only the test switch is closed, so the reading reflects DAC output D alone.
			PrepareForCalib(channel, true, false, false);

			DeviceConnector.ControlFunctionDelegate<Mcs.Usb.CMcsUsbNet> work = delegate (Mcs.Usb.CMcsUsbNet device)
			{
				uint baseAddress = GetBaseAddress();
				// Uses register +67 with the 0x8000 shift, and current DAC D at +3 as the previous
				// offset.
				uint adcAverage = device.ReadRegister(dacBaseRegister + baseAddress + 67);
				uint v1Offset = device.ReadRegister(dacBaseRegister + baseAddress + 3);
				double vRelativeOffset = AdcToVoltage((int)adcAverage, true);
				// A voltage becomes DAC counts at 65536 per 160 V, truncated toward zero: 0.549 V
				// gives 224.7, so 224 counts are added to the old offset.
				int v2OffsetDelta = (int)(0x10000 / 160.0 * vRelativeOffset);
				uint newOffset = v1Offset + (uint)v2OffsetDelta;

				DialogResult result = CalibDialogMessage("DAC Calibration", newOffset, v1Offset);
				if (result == DialogResult.Cancel)
					return;

				// Yes writes the value and copies it to EEPROM through the store button; No only
				// writes it.
				channel.tbCurrentDacOutD.Text = newOffset.ToString("X4");
				switch (result)
				{
					case DialogResult.Yes:
					channel.btnStoreCurrentDacOutDInEeprom.PerformClick();
					break;

					case DialogResult.No:
					channel.btnSetCurrentDacOutD.PerformClick();
					break;
				};
			};

			DeviceControl.DeviceConnector.Send(work);
		}

		/// <summary>
		/// In order to avoid messing with signs this is not implemented exactly according
		/// to the manual (SP20220314-309535 Rev. O) which is somewhat hard to follow, anyway.
		/// All voltages are in Volts, all other variables are 16 Bit units.
		/// </summary>
		private void btnCalibrateAdcOffset_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			uint dacBaseRegister = (uint)button.Tag;

			GroupBox groupBox = (GroupBox)button.Parent;
			UserControls.Stg5Channel channel = (UserControls.Stg5Channel)groupBox.Parent;

			// Voltage and current switches are closed, and the test switch is opened.
			PrepareForCalib(channel, false, true, true);

			DeviceConnector.ControlFunctionDelegate<Mcs.Usb.CMcsUsbNet> work = delegate (Mcs.Usb.CMcsUsbNet device)
			{
				uint baseAddress = GetBaseAddress();
				uint adcAverage = device.ReadRegister(dacBaseRegister + baseAddress + 66);
				uint v1Offset = device.ReadRegister(dacBaseRegister + baseAddress + 65);

				// The offset is chosen so that the average plus the offset is 0x8000, masked to 16
				// bits. Example: average 0x8010 gives 0xFFF0, shown as a difference of -16 against
				// offset 0.
				uint newOffset = (0x8000 - adcAverage) & 0xffff;

				DialogResult result = CalibDialogMessage("ADC Calibration", newOffset, v1Offset);
				if (result == DialogResult.Cancel)
					return;

				channel.tbAdcOffset.Text = newOffset.ToString("X4");
				switch (result)
				{
					case DialogResult.Yes:
					channel.btnStoreAdcOffset.PerformClick();
					break;

					case DialogResult.No:
					channel.btnSetAdcOffset.PerformClick();
					break;
				};
			};

			DeviceControl.DeviceConnector.Send(work);

		}

		private uint GetBaseAddress()
		{
			// SelectedIndex is -1 while the combo box has no selection; that case falls back to
			// the baseboard offset 0.
			if (cbSatelliteSelect.SelectedIndex < 0)
			{
				return 0;
			}
			// Example: "Satellite 2" at index 2 gives 0x2000, added to every register address.
			return (uint) (cbSatelliteSelect.SelectedIndex*0x1000);
		}

		private void SelectedEvent()
		{
			// Each trigger refreshes the whole list: selecting the panel, Refresh, and a satellite
			// change.
			ReadDevice();
		}

		/// <summary>
		/// Read all register from device.
		/// </summary>
		private void ReadDevice()
		{
			registerList.ReadFromDevice();
		}

		private void btRefresh_Click(object sender, EventArgs e)
		{
			ReadDevice();
		}

		private void cbSatelliteSelect_SelectedIndexChanged(object sender, EventArgs e)
		{
			ReadDevice();
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components; child controls are released by the base class.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Both channel controls are 469 pixels wide, side by side, and the
		/// satellite list is a DropDownList, so only the four fixed entries can be chosen.
		/// </summary>
		private void InitializeComponent()
		{
			this.btRefresh = new Button();
			this.cbSatelliteSelect = new ComboBox();
			this.stg5Channel2 = new UserControls.Stg5Channel();
			this.stg5Channel1 = new UserControls.Stg5Channel();
			this.SuspendLayout();
			// 
			// btRefresh
			// 
			this.btRefresh.Location = new Point(3, 3);
			this.btRefresh.Name = "btRefresh";
			this.btRefresh.Size = new Size(75, 23);
			this.btRefresh.TabIndex = 0;
			this.btRefresh.Text = "Refresh";
			this.btRefresh.UseVisualStyleBackColor = true;
			this.btRefresh.Click += new EventHandler(this.btRefresh_Click);
			// 
			// cbSatelliteSelect
			// 
			this.cbSatelliteSelect.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbSatelliteSelect.FormattingEnabled = true;
			this.cbSatelliteSelect.Location = new Point(84, 4);
			this.cbSatelliteSelect.Name = "cbSatelliteSelect";
			this.cbSatelliteSelect.Size = new Size(121, 21);
			this.cbSatelliteSelect.TabIndex = 3;
			this.cbSatelliteSelect.SelectedIndexChanged += new EventHandler(this.cbSatelliteSelect_SelectedIndexChanged);
			// 
			// stg5Channel2
			// 
			this.stg5Channel2.Location = new Point(473, 32);
			this.stg5Channel2.Name = "stg5Channel2";
			this.stg5Channel2.Size = new Size(469, 429);
			this.stg5Channel2.TabIndex = 2;
			// 
			// stg5Channel1
			// 
			this.stg5Channel1.Location = new Point(3, 32);
			this.stg5Channel1.Name = "stg5Channel1";
			this.stg5Channel1.Size = new Size(469, 429);
			this.stg5Channel1.TabIndex = 1;
			// 
			// Stg5
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.cbSatelliteSelect);
			this.Controls.Add(this.stg5Channel2);
			this.Controls.Add(this.stg5Channel1);
			this.Controls.Add(this.btRefresh);
			this.Name = "Stg5";
			this.Size = new Size(945, 478);
			this.ResumeLayout(false);
		}
	}
} 
