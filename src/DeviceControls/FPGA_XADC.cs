/*
 * A device panel for an FPGA's XADC registers. It shows temperature and three supply voltages as
 * current, minimum and maximum values, along with three alarm bits. It also lets the user enter an
 * address and a data value and press a reset button. Controls are bound to registers only when
 * FirstShown fires. Reads happen when the panel is selected or when Refresh is clicked, and both
 * paths call ReadFromDevice on the one RegisterList built from the collection's DeviceConnector.
 */
using System;
using System.Windows.Forms;
using TalvoTro.DataStructures;

namespace TalvoTro.DeviceControls
{
    public partial class FPGA_XADC : UserControl, IDeviceControlBase
    {
        /// <summary>
        /// Register numbers passed to RegisterList. Each measured channel has a current, a max and
        /// a min register, and all three alarm check boxes share the alarm register.
        /// </summary>
        private const uint XADC_ADDR_REGISTER = 0xe0;
        private const uint XADC_DATA_REGISTER = 0xe1;
        private const uint XADC_ALARM_REGISTER = 0xe2;
        private const uint XADC_RESET_REGISTER = 0xe3;
        private const uint XADC_TEMP_REG = 0xe4;
        private const uint XADC_VCCINT_REG = 0xe5;
        private const uint XADC_VCCAUX_REG = 0xe6;
        private const uint XADC_VCCBRAM_REG = 0xe7;
        private const uint XADC_TEMP_MAX_REG = 0xe8;
        private const uint XADC_VCCINT_MAX_REG = 0xe9;
        private const uint XADC_VCCAUX_MAX_REG = 0xea;
        private const uint XADC_VCCBRAM_MAX_REG = 0xeb;
        private const uint XADC_TEMP_MIN_REG = 0xec;
        private const uint XADC_VCCINT_MIN_REG = 0xed;
        private const uint XADC_VCCAUX_MIN_REG = 0xee;
        private const uint XADC_VCCBRAM_MIN_REG = 0xef;
        private readonly RegisterList registerList;

        public DeviceControlBase DeviceControl { get; }

        public FPGA_XADC(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();

            // Binding waits for FirstShown, so a selection before the first showing reads a list
            // with no controls bound yet.
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "XADC", new[] { "FPGA" });
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;
            registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector);
        }

        private void SelectedEvent()
        {
            ReadDevice();
        }

        private void ReadDevice()
        {
            registerList.ReadFromDevice();
        }

        /// <summary>
        /// The raw reading is scaled linearly over 0–65535 and then shifted from kelvin. For
        /// example, 40000 × 503.975 / 65535 ≈ 307.61, and subtracting 273.15 gives "34.5 °C".
        /// </summary>
        private string TemperatureFormatter(int value, int length)
        {
            return string.Format("{0:F1} °C", ((value * 503.975) / 65_535) - 273.15);
        }

        /// <summary>
        /// Full scale 65535 maps to 3.00 V, so 21845 × 3 / 65535 gives "1.00 V".
        /// </summary>
        private string VoltageFormatter(int value, int length)
        {
            return string.Format("{0:F2} V", (value * 3.0) / 65_535);
        }

        private void FirstShown()
        {
            // The address field spans 8 bits and the data field 16 bits, both starting at bit 0.
            // Each is shown and parsed as hex and paired with its Set button.
            registerList.AddTextBox(tbAdcAddress, XADC_ADDR_REGISTER, 0, 8, FormatFunction.Hex, btnAdcSetAddress, ParseFunction.Hex);
            registerList.AddTextBox(tbAdcData, XADC_DATA_REGISTER, 0, 16, FormatFunction.Hex, btnAdcSetData, ParseFunction.Hex);

            registerList.AddButton(btnXadcReset, XADC_RESET_REGISTER);

            registerList.AddTextBox(tbXadcTempCurrent, XADC_TEMP_REG, TemperatureFormatter);
            registerList.AddTextBox(tbXadcTempMin, XADC_TEMP_MIN_REG, TemperatureFormatter);
            registerList.AddTextBox(tbXadcTempMax, XADC_TEMP_MAX_REG, TemperatureFormatter);

            registerList.AddTextBox(tbXadcVccIntCurrent, XADC_VCCINT_REG, VoltageFormatter);
            registerList.AddTextBox(tbXadcVccIntMin, XADC_VCCINT_MIN_REG, VoltageFormatter);
            registerList.AddTextBox(tbXadcVccIntMax, XADC_VCCINT_MAX_REG, VoltageFormatter);

            registerList.AddTextBox(tbXadcVccAuxCurrent, XADC_VCCAUX_REG, VoltageFormatter);
            registerList.AddTextBox(tbXadcVccAuxMin, XADC_VCCAUX_MIN_REG, VoltageFormatter);
            registerList.AddTextBox(tbXadcVccAuxMax, XADC_VCCAUX_MAX_REG, VoltageFormatter);

            registerList.AddTextBox(tbXadcVccBramCurrent, XADC_VCCBRAM_REG, VoltageFormatter);
            registerList.AddTextBox(tbXadcVccBramMin, XADC_VCCBRAM_MIN_REG, VoltageFormatter);
            registerList.AddTextBox(tbXadcVccBramMax, XADC_VCCBRAM_MAX_REG, VoltageFormatter);

            // Each box reflects one bit of the same register: bit 0 for Vcc_AUX, bit 1 for Vcc_INT
            // and bit 2 for temperature.
            registerList.AddCheckBox(cbXadcVccauxAlarm, XADC_ALARM_REGISTER, 0);
            registerList.AddCheckBox(cbXadcVccintAlarm, XADC_ALARM_REGISTER, 1);
            registerList.AddCheckBox(cbXadcUserTempAlarm, XADC_ALARM_REGISTER, 2);
        }

        /// <summary>
        /// Uses the same read path as selecting the panel.
        /// </summary>
        private void BtnXadcRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }
    }
}
