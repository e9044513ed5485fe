/*
 * Binds eight monitor ADC channels of a connected device to this control's text boxes and check
 * boxes, and converts between raw register values and volts or milliamps. The registers come in
 * blocks of eight consecutive addresses, one per channel, starting at 0xD40. The blocks hold
 * readings, average, min, max, offset, gain, lower limit and upper limit. The constructor creates
 * an empty RegisterList, and FirstShown fills it with every binding; selecting the control,
 * pressing Refresh or toggling Raw then calls ReadFromDevice. Each formatter sign-extends a 24-bit
 * two's-complement value and scales it; each parser inverts that scaling and masks the result back
 * to 24 bits.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using TalvoTro.DataStructures;


namespace TalvoTro.DeviceControls {
    public partial class IFB2_Monitor_ADC : UserControl, IDeviceControlBase {
		/// <summary>
		/// Set once in the constructor; it registers this control with the collection under the
		/// name "Monitor ADC" and the "IFB" group, and raises FirstShown and SelectedEvent.
		/// </summary>
		public DeviceControlBase DeviceControl { get; }

		/// <summary>
		/// InitializeComponent runs first, so every designer control exists before any later
		/// binding uses it. The register list starts empty here and is only filled in FirstShown.
		/// </summary>
		public IFB2_Monitor_ADC(DeviceControlBaseCollection deviceControlBaseCollection) {
			InitializeComponent();
			DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "Monitor ADC", new[] { "IFB" });
			DeviceControl.FirstShown += FirstShown;
			DeviceControl.SelectedEvent += SelectedEvent;
			registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector);
		}

		/// <summary>
		/// Values at or above 0x800000 are negative in 24-bit two's complement, so 0x1000000 is
		/// subtracted. value / 0x800000 is then a fraction of full scale in [-1, 1), which is
		/// multiplied by 0.8 V and by the divider ratio (r1 + r2) / r1. Example with the SCU
		/// divider: 0x400000 gives 0.5 * 0.8 * 152.7 / 2.7 = 22.622 V.
		/// </summary>
		private static string MCP3914VoltageFormatter(int value, double r1, double r2) {
			value = (value < 0x800000) ? value : value - 0x1000000;
			return string.Format("{0:F3} V", value * 0.8 * (r1 + r2) / r1 / 0x800000);
		}
		private static uint MCP3914VoltageParser(string text, double r1, double r2) {
			return (uint)(ParseFunction.ExtractDouble(text) * 0x800000 / 0.8 * (r1 / (r1 + r2))) & 0xFFFFFF;
		}
		// SCU Voltage
		private static string VoltageFormatter_SCU(int value, int length) {
			// Divider ratio 152.7 / 2.7 is about 56.56, so full scale is about ±45.24 V.
			return MCP3914VoltageFormatter(value, 2.7, 150);
		}
		private static uint VoltageParser_SCU(string text) {
			return MCP3914VoltageParser(text, 2.7, 150);
		}
		private static string VoltageFormatter_Input(int value, int length) {
			// Divider ratio 102.2 / 2.2 is about 46.45, so full scale is about ±37.16 V.
			return MCP3914VoltageFormatter(value, 2.2, 100);
		}
		private static uint VoltageParser_Input(string text) {
			return MCP3914VoltageParser(text, 2.2, 100);
		}
		private static string VoltageFormatter_5V_3V3(int value, int length) {
			// Divider ratio 11, so full scale is ±8.8 V.
			return MCP3914VoltageFormatter(value, 1, 10);
		}
		private static uint VoltageParser_5V_3V3(string text) {
			return MCP3914VoltageParser(text, 1, 10);
		}
		// Current
		private static string MCP3914CurrentFormatter(int value, double r1, double r2, double VperA, int offset) {
			// Uses the same sign extension and divider scaling as the voltage formatter, then
			// divides by VperA to get amps. It multiplies by 1000 for mA and adds offset, which is
			// already in mA. Example for the input channel (ratio 2.5, 0.4 V/A, offset -625): raw
			// 0x200000 gives 0.25 * 0.8 * 2.5 / 0.4 * 1000 - 625 = 625.00 mA.
			value = (value < 0x800000) ? value : value - 0x1000000;
			return string.Format("{0:F2} mA", value * 0.8 * (r2 + r1) / r1 / VperA * 1000 / 0x800000 + offset);
		}
		private static uint MCP3914CurrentParser(string text, double r1, double r2, double VperA, int offset) {
			// Subtracts the mA offset before inverting the scaling, so it round-trips with the
			// formatter. Example: 625 mA gives (625 + 625) * 0x800000 / 0.8 * 0.4 * 0.4 / 1000 =
			// 0x200000.
			return (uint)((ParseFunction.ExtractDouble(text) - offset) * 0x800000 / 0.8 * (r1 / (r1 + r2)) * VperA / 1000) & 0xFFFFFF;
		}
		private static string CurrentFormatter_Input(int value, int length) {
			// Full scale is 5000 mA before the shift, so raw 0 reads -625.00 mA. Channel 3
			// readings, averages, min/max and limits use this pair.
			return MCP3914CurrentFormatter(value, 10, 15, 0.4, -625);   // -625 Offset
		}
		private static string CurrentFormatter_Input_NoOffset(int value, int length) {
			// Used only for channel 3's offset box, so the -625 mA shift is not added to the
			// offset register's own value.
			return MCP3914CurrentFormatter(value, 10, 15, 0.4, 0);      // No Offset
		}
		private static uint CurrentParser_Input(string text) {
			return MCP3914CurrentParser(text, 10, 15, 0.4, -625);       // -625 Offset
		}
		private static uint CurrentParser_Input_NoOffset(string text) {
			return MCP3914CurrentParser(text, 10, 15, 0.4, 0);          // No Offset
		}
		private static string CurrentFormatter_SCU(int value, int length) {
			// With r2 = 0 the divider ratio is 1, and with 0.05 V/A full scale is 0.8 / 0.05 *
			// 1000 = ±16000 mA.
			return MCP3914CurrentFormatter(value, 1, 0, 0.05, 0);
		}
		private static uint CurrentParser_SCU(string text) {
			return MCP3914CurrentParser(text, 1, 0, 0.05, 0);
		}
		private static string GainFormatter(int value, int length) {
			// Shows the 24-bit two's-complement register g as 1 + g / 2^23. Values below 0x800000
			// give 1.0 up to just under 2.0, and values at or above it give 0.0 up to just under
			// 1.0. Example: 0 shows 1.0000000, and 0xC00000 shows 0x400000 / 8388608 = 0.5000000.
			return string.Format("{0:F7}", (((value < 0x800000) ? value + 0x800000 : value - 0x800000) / 8388608.0));
		}
		private static uint GainParser(string text) {
			return (uint)(int)((Convert.ToDouble(text) - 1) * 8388608) & 0xFFFFFF;
		}
		// Registers
		const uint MonitorChannelRegister = 0xD40;
		/// <summary>
		/// Each block base is 8 apart, and channel n uses base + n, so all eight channels of a
		/// quantity sit in consecutive registers.
		/// </summary>
		const uint MonitorChannelAverageRegister = 0xD48;
		const uint MonitorChannelMinRegister = 0xD50;
		const uint MonitorChannelMaxRegister = 0xD58;
		const uint MonitorChannelOffsetRegister = 0xD60;
		const uint MonitorChannelGainRegister = 0xD68;
		const uint MonitorChannelLowerLimitRegister = 0xD70;
		const uint MonitorChannelUpperLimitRegister = 0xD78;

		/// <summary>
		/// Holds every control-to-register binding; all reads go through ReadFromDevice on this
		/// list.
		/// </summary>
		readonly RegisterList registerList;


		/// <summary>
		/// The channel formatters follow the row labels: 0 and 1 are SCU currents, 2 is input
		/// voltage, 3 is input current, 4 and 7 use the 1:10 divider (5V0 and 3V3 rows), and 5 and
		/// 6 are SCU voltages. Each channel keeps the same pair in every block so that all its
		/// columns read in the same units.
		/// </summary>
		private void FirstShown() {
			// Single Reading
			registerList.AddTextBox(tbMonitorCh0, MonitorChannelRegister, 0, 24, CurrentFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh1, MonitorChannelRegister + 1, 0, 24, CurrentFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh2, MonitorChannelRegister + 2, 0, 24, VoltageFormatter_Input);
			registerList.AddTextBox(tbMonitorCh3, MonitorChannelRegister + 3, 0, 24, CurrentFormatter_Input);
			registerList.AddTextBox(tbMonitorCh4, MonitorChannelRegister + 4, 0, 24, VoltageFormatter_5V_3V3);
			registerList.AddTextBox(tbMonitorCh5, MonitorChannelRegister + 5, 0, 24, VoltageFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh6, MonitorChannelRegister + 6, 0, 24, VoltageFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh7, MonitorChannelRegister + 7, 0, 24, VoltageFormatter_5V_3V3);
			// Average Value
			registerList.AddTextBox(tbMonitorCh0Average, MonitorChannelAverageRegister, 0, 24, CurrentFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh1Average, MonitorChannelAverageRegister + 1, 0, 24, CurrentFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh2Average, MonitorChannelAverageRegister + 2, 0, 24, VoltageFormatter_Input);
			registerList.AddTextBox(tbMonitorCh3Average, MonitorChannelAverageRegister + 3, 0, 24, CurrentFormatter_Input);
			registerList.AddTextBox(tbMonitorCh4Average, MonitorChannelAverageRegister + 4, 0, 24, VoltageFormatter_5V_3V3);
			registerList.AddTextBox(tbMonitorCh5Average, MonitorChannelAverageRegister + 5, 0, 24, VoltageFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh6Average, MonitorChannelAverageRegister + 6, 0, 24, VoltageFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh7Average, MonitorChannelAverageRegister + 7, 0, 24, VoltageFormatter_5V_3V3);
			// Min Value
			registerList.AddTextBox(tbMonitorCh0Min, MonitorChannelMinRegister, 0, 24, CurrentFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh1Min, MonitorChannelMinRegister + 1, 0, 24, CurrentFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh2Min, MonitorChannelMinRegister + 2, 0, 24, VoltageFormatter_Input);
			registerList.AddTextBox(tbMonitorCh3Min, MonitorChannelMinRegister + 3, 0, 24, CurrentFormatter_Input);
			registerList.AddTextBox(tbMonitorCh4Min, MonitorChannelMinRegister + 4, 0, 24, VoltageFormatter_5V_3V3);
			registerList.AddTextBox(tbMonitorCh5Min, MonitorChannelMinRegister + 5, 0, 24, VoltageFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh6Min, MonitorChannelMinRegister + 6, 0, 24, VoltageFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh7Min, MonitorChannelMinRegister + 7, 0, 24, VoltageFormatter_5V_3V3);
			// Max Value
			registerList.AddTextBox(tbMonitorCh0Max, MonitorChannelMaxRegister, 0, 24, CurrentFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh1Max, MonitorChannelMaxRegister + 1, 0, 24, CurrentFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh2Max, MonitorChannelMaxRegister + 2, 0, 24, VoltageFormatter_Input);
			registerList.AddTextBox(tbMonitorCh3Max, MonitorChannelMaxRegister + 3, 0, 24, CurrentFormatter_Input);
			registerList.AddTextBox(tbMonitorCh4Max, MonitorChannelMaxRegister + 4, 0, 24, VoltageFormatter_5V_3V3);
			registerList.AddTextBox(tbMonitorCh5Max, MonitorChannelMaxRegister + 5, 0, 24, VoltageFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh6Max, MonitorChannelMaxRegister + 6, 0, 24, VoltageFormatter_SCU);
			registerList.AddTextBox(tbMonitorCh7Max, MonitorChannelMaxRegister + 7, 0, 24, VoltageFormatter_5V_3V3);
			// Lower Limit
			registerList.AddTextBox(tbMonitorCh0LowerLimit, MonitorChannelLowerLimitRegister, 0, 24, CurrentFormatter_SCU, btnMonitorSetLimitOffsetGain, CurrentParser_SCU);
			registerList.AddTextBox(tbMonitorCh1LowerLimit, MonitorChannelLowerLimitRegister + 1, 0, 24, CurrentFormatter_SCU, btnMonitorSetLimitOffsetGain, CurrentParser_SCU);
			registerList.AddTextBox(tbMonitorCh2LowerLimit, MonitorChannelLowerLimitRegister + 2, 0, 24, VoltageFormatter_Input, btnMonitorSetLimitOffsetGain, VoltageParser_Input);
			registerList.AddTextBox(tbMonitorCh3LowerLimit, MonitorChannelLowerLimitRegister + 3, 0, 24, CurrentFormatter_Input, btnMonitorSetLimitOffsetGain, CurrentParser_Input);
			registerList.AddTextBox(tbMonitorCh4LowerLimit, MonitorChannelLowerLimitRegister + 4, 0, 24, VoltageFormatter_5V_3V3, btnMonitorSetLimitOffsetGain, VoltageParser_5V_3V3);
			registerList.AddTextBox(tbMonitorCh5LowerLimit, MonitorChannelLowerLimitRegister + 5, 0, 24, VoltageFormatter_SCU, btnMonitorSetLimitOffsetGain, VoltageParser_SCU);
			registerList.AddTextBox(tbMonitorCh6LowerLimit, MonitorChannelLowerLimitRegister + 6, 0, 24, VoltageFormatter_SCU, btnMonitorSetLimitOffsetGain, VoltageParser_SCU);
			registerList.AddTextBox(tbMonitorCh7LowerLimit, MonitorChannelLowerLimitRegister + 7, 0, 24, VoltageFormatter_5V_3V3, btnMonitorSetLimitOffsetGain, VoltageParser_5V_3V3);
			// Upper Limit
			registerList.AddTextBox(tbMonitorCh0UpperLimit, MonitorChannelUpperLimitRegister, 0, 24, CurrentFormatter_SCU, btnMonitorSetLimitOffsetGain, CurrentParser_SCU);
			registerList.AddTextBox(tbMonitorCh1UpperLimit, MonitorChannelUpperLimitRegister + 1, 0, 24, CurrentFormatter_SCU, btnMonitorSetLimitOffsetGain, CurrentParser_SCU);
			registerList.AddTextBox(tbMonitorCh2UpperLimit, MonitorChannelUpperLimitRegister + 2, 0, 24, VoltageFormatter_Input, btnMonitorSetLimitOffsetGain, VoltageParser_Input);
			registerList.AddTextBox(tbMonitorCh3UpperLimit, MonitorChannelUpperLimitRegister + 3, 0, 24, CurrentFormatter_Input, btnMonitorSetLimitOffsetGain, CurrentParser_Input);
			registerList.AddTextBox(tbMonitorCh4UpperLimit, MonitorChannelUpperLimitRegister + 4, 0, 24, VoltageFormatter_5V_3V3, btnMonitorSetLimitOffsetGain, VoltageParser_5V_3V3);
			registerList.AddTextBox(tbMonitorCh5UpperLimit, MonitorChannelUpperLimitRegister + 5, 0, 24, VoltageFormatter_SCU, btnMonitorSetLimitOffsetGain, VoltageParser_SCU);
			registerList.AddTextBox(tbMonitorCh6UpperLimit, MonitorChannelUpperLimitRegister + 6, 0, 24, VoltageFormatter_SCU, btnMonitorSetLimitOffsetGain, VoltageParser_SCU);
			registerList.AddTextBox(tbMonitorCh7UpperLimit, MonitorChannelUpperLimitRegister + 7, 0, 24, VoltageFormatter_5V_3V3, btnMonitorSetLimitOffsetGain, VoltageParser_5V_3V3);
			// Upper Limit
			registerList.AddCheckBox(cbMonitorCh0UpperLimit, MonitorChannelUpperLimitRegister, 31, 0x40000000);
			registerList.AddCheckBox(cbMonitorCh1UpperLimit, MonitorChannelUpperLimitRegister + 1, 31, 0x40000000);
			registerList.AddCheckBox(cbMonitorCh2UpperLimit, MonitorChannelUpperLimitRegister + 2, 31, 0x40000000);
			registerList.AddCheckBox(cbMonitorCh3UpperLimit, MonitorChannelUpperLimitRegister + 3, 31, 0x40000000);
			registerList.AddCheckBox(cbMonitorCh4UpperLimit, MonitorChannelUpperLimitRegister + 4, 31, 0x40000000);
			registerList.AddCheckBox(cbMonitorCh5UpperLimit, MonitorChannelUpperLimitRegister + 5, 31, 0x40000000);
			registerList.AddCheckBox(cbMonitorCh6UpperLimit, MonitorChannelUpperLimitRegister + 6, 31, 0x40000000);
			registerList.AddCheckBox(cbMonitorCh7UpperLimit, MonitorChannelUpperLimitRegister + 7, 31, 0x40000000);
			// Lower Limit
			registerList.AddCheckBox(cbMonitorCh0LowerLimit, MonitorChannelLowerLimitRegister, 31, 0x40000000);
			registerList.AddCheckBox(cbMonitorCh1LowerLimit, MonitorChannelLowerLimitRegister + 1, 31, 0x40000000);
			registerList.AddCheckBox(cbMonitorCh2LowerLimit, MonitorChannelLowerLimitRegister + 2, 31, 0x40000000);
			registerList.AddCheckBox(cbMonitorCh3LowerLimit, MonitorChannelLowerLimitRegister + 3, 31, 0x40000000);
			registerList.AddCheckBox(cbMonitorCh4LowerLimit, MonitorChannelLowerLimitRegister + 4, 31, 0x40000000);
			registerList.AddCheckBox(cbMonitorCh5LowerLimit, MonitorChannelLowerLimitRegister + 5, 31, 0x40000000);
			registerList.AddCheckBox(cbMonitorCh6LowerLimit, MonitorChannelLowerLimitRegister + 6, 31, 0x40000000);
			registerList.AddCheckBox(cbMonitorCh7LowerLimit, MonitorChannelLowerLimitRegister + 7, 31, 0x40000000);
			// Offset
			registerList.AddTextBox(tbOffsetCh0, MonitorChannelOffsetRegister, 0, 24, CurrentFormatter_SCU, btnMonitorSetLimitOffsetGain, CurrentParser_SCU);
			registerList.AddTextBox(tbOffsetCh1, MonitorChannelOffsetRegister + 1, 0, 24, CurrentFormatter_SCU, btnMonitorSetLimitOffsetGain, CurrentParser_SCU);
			registerList.AddTextBox(tbOffsetCh2, MonitorChannelOffsetRegister + 2, 0, 24, VoltageFormatter_Input, btnMonitorSetLimitOffsetGain, VoltageParser_Input);
			registerList.AddTextBox(tbOffsetCh3, MonitorChannelOffsetRegister + 3, 0, 24, CurrentFormatter_Input_NoOffset, btnMonitorSetLimitOffsetGain, CurrentParser_Input_NoOffset);
			registerList.AddTextBox(tbOffsetCh4, MonitorChannelOffsetRegister + 4, 0, 24, VoltageFormatter_5V_3V3, btnMonitorSetLimitOffsetGain, VoltageParser_5V_3V3);
			registerList.AddTextBox(tbOffsetCh5, MonitorChannelOffsetRegister + 5, 0, 24, VoltageFormatter_SCU, btnMonitorSetLimitOffsetGain, VoltageParser_SCU);
			registerList.AddTextBox(tbOffsetCh6, MonitorChannelOffsetRegister + 6, 0, 24, VoltageFormatter_SCU, btnMonitorSetLimitOffsetGain, VoltageParser_SCU);
			registerList.AddTextBox(tbOffsetCh7, MonitorChannelOffsetRegister + 7, 0, 24, VoltageFormatter_5V_3V3, btnMonitorSetLimitOffsetGain, VoltageParser_5V_3V3);
			// Gain
			registerList.AddTextBox(tbGainCh0, MonitorChannelGainRegister, 0, 24, GainFormatter, btnMonitorSetLimitOffsetGain, GainParser);
			registerList.AddTextBox(tbGainCh1, MonitorChannelGainRegister + 1, 0, 24, GainFormatter, btnMonitorSetLimitOffsetGain, GainParser);
			registerList.AddTextBox(tbGainCh2, MonitorChannelGainRegister + 2, 0, 24, GainFormatter, btnMonitorSetLimitOffsetGain, GainParser);
			registerList.AddTextBox(tbGainCh3, MonitorChannelGainRegister + 3, 0, 24, GainFormatter, btnMonitorSetLimitOffsetGain, GainParser);
			registerList.AddTextBox(tbGainCh4, MonitorChannelGainRegister + 4, 0, 24, GainFormatter, btnMonitorSetLimitOffsetGain, GainParser);
			registerList.AddTextBox(tbGainCh5, MonitorChannelGainRegister + 5, 0, 24, GainFormatter, btnMonitorSetLimitOffsetGain, GainParser);
			registerList.AddTextBox(tbGainCh6, MonitorChannelGainRegister + 6, 0, 24, GainFormatter, btnMonitorSetLimitOffsetGain, GainParser);
			registerList.AddTextBox(tbGainCh7, MonitorChannelGainRegister + 7, 0, 24, GainFormatter, btnMonitorSetLimitOffsetGain, GainParser);
			// Reset Monitor ADC
			registerList.AddButton(btnMonitorReset, MonitorChannelRegister, 1, 0, 1);
			// Set Limit, Offset and Gain
			registerList.AddButton(btnMonitorSetLimitOffsetGain, MonitorChannelRegister, 1, 1, 1);
		}
		/// <summary>
		/// Re-reads the device whenever this control is selected, so the values shown follow the
		/// current device state.
		/// </summary>
		private void SelectedEvent() {
			ReadDevice();
		}
		private void ReadDevice() {
			registerList.ReadFromDevice();
		}

		/// <summary>
		/// The Refresh button triggers the same full read as selection.
		/// </summary>
		private void BtnMonitorUpdate_Click(object sender, EventArgs e) {
			ReadDevice();
		}

		private void cbShowRaw_CheckedChanged(object sender, EventArgs e) {
			// ShowRaw is set before the read so the values fetched right away are displayed in the
			// newly chosen form.
			registerList.ShowRaw = cbShowRaw.Checked;
			ReadDevice();
		}
	}
}
