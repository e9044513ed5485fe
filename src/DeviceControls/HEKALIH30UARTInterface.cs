/*
 * Drives a device UART from a test panel. When the control is first shown, FirstShown binds
 * checkboxes and buttons to register bits through three RegisterList objects and fills the command
 * list; selecting the control or pressing Refresh reads all three lists back. RX data is read
 * either as a block of registers or through the device library, and both paths render the result
 * in FillMemoryView. TX commands are built from the selected command plus the typed value and sent
 * either one character per register write or as one library call. The Set and Erase buttons write
 * or erase an EEPROM preconfiguration for UARTTxConfigReg through Send, which only works after
 * FirstShown has loaded firmwareCodeEntries.
 */
using System;
using System.Linq.Expressions;
using Mcs.Usb;
using TalvoTro.DataStructures;

namespace TalvoTro.DeviceControls {
    public partial class HEKALIH30UARTInterface : System.Windows.Forms.UserControl, IDeviceControlBase {
        /// <summary>
        /// Pairs a command prefix with the text of its valid range. ToString returns only Command,
        /// so the combo box shows the command text.
        /// </summary>
        public class CommandStrings {
            public CommandStrings(string command, string value) {
                Command = command;
                Value = value;
            }
            public string Command { get; private set; }
            public string Value { get; private set; }
            public string getCommand { get { return Command; } }
            public string getValue { get { return Value; } }

            public override string ToString() {
                return Command;
            }
        }

        public DeviceControlBase DeviceControl { get; }
        private readonly RegisterList registerList;
        private readonly RegisterList TX_FifoLevel;
        private readonly RegisterList RX_FifoLevel;

        /// <summary>
        /// Entry i here pairs with entry i of TXValidValues; both arrays hold 28 entries. The
        /// FirstShown loop indexes TXValidValues by TXCommands.Length, so the two must stay the
        /// same length. Commands starting with "get:" already end in ';', while "set:" commands end
        /// in '=' and wait for a value.
        /// </summary>
        private string[] TXCommands = { "get:VERSION;", "get:HV_ON;", "get:CLIPPIN;", "get:SATURAT;", "get:OSCILLA;", "set:HV_ON=", "set:HVRUC_E=", "set:VSTIM_E=", "set:LED4=", "set:SCFFRQ=", "set:AMUX=",
                                            "set:VSHIFT=", "set:CSHIFT=", "set:STIMF_T=", "set:PID_PV=", "set:PID_IV=", "set:PID_PH=", "set:PID_IDI=", "set:PID_ID0=","set:PID_ID1=","set:PID_ID2=",
                                            "set:ICEL_SE=","set:CMD_SEL=","set:SCFG0_A=","set:SCFG0_B=","set:SCFG1_A=","set:SCFG1_B=","set:SCFG2_A=" };
        private string[] TXValidValues = {"-", "-", "-", "-", "-", "0/1","0/1","0/1", "0/1", "5 - 20000", "0 - 15", "0 - 255", "0 - 255", "0 - 255", "0 - 255", "0 - 255", "0/1", "0/1", "0/1", "0/1", "0/1", "0/1",
                                          "0/1", "0/1","0/1","0/1","0/1","0/1"};
        /// <summary>
        /// This register is used twice: bit 0 drives cBConfigTxUARTToOutput, and the same address
        /// is written or erased as an EEPROM preconfiguration by the Set and Erase buttons.
        /// </summary>
        public const UInt32 UARTTxConfigReg = 0x8A04;
        /// <summary>
        /// Stays null until FirstShown fills it; Send reads entry index 1 from it.
        /// </summary>
        private TalvoTro.DataStructures.FirmwareCodeEntry[] firmwareCodeEntries = null;
        public Mcs.Usb.CLIH3DeviceNet LIH3Device;


        /// <summary>
        /// The three RegisterLists share one connector but are kept apart, so the TX and RX status
        /// bits can each be refreshed on their own.
        /// </summary>
        public HEKALIH30UARTInterface(TalvoTro.DataStructures.DeviceControlBaseCollection deviceControlBaseCollection) {
            InitializeComponent();
            this.DeviceControl = new TalvoTro.DeviceControlBase(this, deviceControlBaseCollection, "UART Interface", new string[] { "LIH30", "iTEV" });
            this.DeviceControl.FirstShown += new TalvoTro.DeviceControlBase.FirstShownEventDelegate(this.FirstShown);
            this.DeviceControl.SelectedEvent += new TalvoTro.DeviceControlBase.SelectedEventDelegate(this.SelectedEvent);

            this.registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector, null);
            this.TX_FifoLevel = new RegisterList(deviceControlBaseCollection.DeviceConnector, null);
            this.RX_FifoLevel = new RegisterList(deviceControlBaseCollection.DeviceConnector, null);
        }

        private delegate void SendDelegate(Mcs.Usb.CMcsUsbFactoryNet device, TalvoTro.HelperFunctions.EepromProgrammingFunctions eepromProgrammingFunctions);

        /// <summary>
        /// Takes the second firmware entry and runs the callback through EEPROM programming. If
        /// that entry is null, nothing is sent and there is no message.
        /// </summary>
        private void Send(SendDelegate sendDelegate) {
            TalvoTro.DataStructures.FirmwareCodeEntry firmwareCodeEntry = this.firmwareCodeEntries[1];
            if (firmwareCodeEntry != null)
                this.DeviceControl.DeviceConnector.SendEepromProgrammingFunctions(firmwareCodeEntry, TalvoTro.HelperFunctions.EepromProgrammingFunctions.DeviceType.Eeprom, delegate (Mcs.Usb.CMcsUsbFactoryNet device, TalvoTro.HelperFunctions.EepromProgrammingFunctions eepromProgrammingFunctions) {
                    sendDelegate(device, eepromProgrammingFunctions);
                });
        }


        private void FirstShown() {
            this.firmwareCodeEntries = this.DeviceControl.DeviceConnector.GetFirmwareCodeEntriesFromFPGA();

            // The RX reset button acts on bit 1 of 0x8082, the same register that holds the RX
            // status bits. The extra Click handler re-reads those status bits on each press.
            registerList.AddButton(btRxFifoReset, 0x8082, 1);
            btRxFifoReset.Click += new EventHandler(btReadRxFifoLevel_Click);

            registerList.AddCheckBox(cBConfigTxUARTToOutput, UARTTxConfigReg, 0, true);

            // TX status uses bits 0–4 and 8–9 of 0x8081; the RX block below uses the same bit
            // layout in 0x8082.
            TX_FifoLevel.AddCheckBox(cBTxBusy, 0x8081, 0);
            TX_FifoLevel.AddCheckBox(cBTxEmpty, 0x8081, 1);
            TX_FifoLevel.AddCheckBox(cBTxAMEmpty, 0x8081, 2);
            TX_FifoLevel.AddCheckBox(cBTxAMFull, 0x8081, 3);
            TX_FifoLevel.AddCheckBox(cBTxFull, 0x8081, 4);
            TX_FifoLevel.AddCheckBox(cBTxFifoUnderrun, 0x8081, 8);
            TX_FifoLevel.AddCheckBox(cBTxFifoOverrun, 0x8081, 9);

            RX_FifoLevel.AddCheckBox(cBRxBusy, 0x8082, 0);
            RX_FifoLevel.AddCheckBox(cBRxEmpty, 0x8082, 1);
            RX_FifoLevel.AddCheckBox(cBRxAMEmpty, 0x8082, 2);
            RX_FifoLevel.AddCheckBox(cBRxAMFull, 0x8082, 3);
            RX_FifoLevel.AddCheckBox(cBRxFull, 0x8082, 4);
            RX_FifoLevel.AddCheckBox(cBRxFifoUnderrun, 0x8082, 8);
            RX_FifoLevel.AddCheckBox(cBRxFifoOverrun, 0x8082, 9);

            for (int i = 0; i < TXCommands.Length; ++i) 
            {
                cBTxCommand.Items.Add(new CommandStrings(TXCommands[i], TXValidValues[i]));
            }

            // The index is set before the handler is attached, so the handler does not run for
            // entry 0. Because entry 0 is a get command, the value box is disabled by hand here.
            cBTxCommand.SelectedIndex = 0;
            cBTxCommand.SelectedIndexChanged += new EventHandler(cBTxCommand_SelectedIndexChanged);
            tBTxValue.Enabled = false;
        }

        private void SelectedEvent() {
            this.ReadDevice();
        }
        private void ReadDevice()
        {
            this.registerList.ReadFromDevice();
            this.RX_FifoLevel.ReadFromDevice();
            this.TX_FifoLevel.ReadFromDevice();
        }
        private void btRefresh_Click(object sender, EventArgs e) {
            this.ReadDevice();
        }


        private void btReadRxFifoLevel_Click(object sender, EventArgs e) {
            this.RX_FifoLevel.ReadFromDevice();
        }

    
        private void btReadTxFifoLevel_Click(object sender, EventArgs e) {
            this.TX_FifoLevel.ReadFromDevice();
        }


        /// <summary>
        /// Fills a 32 × 16 grid, which is 512 cells and matches the 0x200 words read by
        /// btRxRead_Click. Cells past the end of the buffer show "--". "X2" pads to at least two
        /// hex digits, so larger values print wider. For example, 0x41 shows as "41 " in the hex
        /// view and as 'A' in the ASCII view.
        /// </summary>
        private void FillMemoryView(uint[] buffer) {
            tbMemoryView.Text = "";
            tbMemoryAsciiView.Text = "";

            for (int i = 0; i < 32; i++) 
            {
                for (int j = 0; j < 16; ++j) 
                {
                    UInt32 value = 0x00;
                    if ((i * 16 + j) < buffer.Length) 
                    {
                        value = buffer[i * 16 + j];
                        tbMemoryView.Text += value.ToString("X2") + " ";
                    }
                    else
                        tbMemoryView.Text += "-- ";

                    // This loop runs once with k = 0, so only the low byte of each value reaches
                    // the ASCII view. Bytes below 0x20, including the zero used for empty cells,
                    // show as '.'.
                    for (int k = 0; k >= 0; --k) {
                        byte character = (byte)((value >> (k * 8)) & 0xFF);
                        tbMemoryAsciiView.Text += ((character >= 0x20) ? Convert.ToChar(character) : '.');
                    }
                }
                tbMemoryView.Text += Environment.NewLine;
                tbMemoryAsciiView.Text += Environment.NewLine;
            }

        }
        /// <summary>
        /// Reads 0x200 words from register 0x8080 in one call, then refreshes the RX status
        /// checkboxes.
        /// </summary>
        private void btRxRead_Click(object sender, EventArgs e) {
            this.registerList.deviceConnector.Send<Mcs.Usb.CMcsUsbNet>((Mcs.Usb.CMcsUsbNet uSBDevice) => {
                UInt32[] buffer = uSBDevice.ReadRegister(0x8080, 0x200);
                FillMemoryView(buffer);
            });
            this.RX_FifoLevel.ReadFromDevice();
        }

        private void btRxReadDLL_Click(object sender, EventArgs e) {
            this.registerList.deviceConnector.Send<Mcs.Usb.CLIH3DeviceNet >((Mcs.Usb.CLIH3DeviceNet uSBDevice) => {
                // Each character of the returned string becomes one uint holding its code.
                // Characters beyond 512 fall outside the displayed grid.
                string buffer = uSBDevice.ReadUARTData();
                uint[] tempBuffer = new uint[buffer.Length];
                for(int i = 0; i < buffer.Length; ++i)
                {
                    tempBuffer[i] = Convert.ToUInt32(buffer[i]);
                }
                FillMemoryView(tempBuffer);
            });
            this.RX_FifoLevel.ReadFromDevice();
        }

        private void cBTxCommand_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            var tempCommand = (CommandStrings)(((System.Windows.Forms.ComboBox)sender).SelectedItem);
            // A leading 's' marks a set command, which is the only kind that takes a value.
            if (tempCommand.Command[0] == 's')
            {
                tBTxValue.Enabled = true;

            }
            else
            {
                tBTxValue.Enabled = false;
                tBTxValue.Text = "";
            }

            lTxValidValue.Text = tempCommand.Value;
        }

        /// <summary>
        /// Builds a set command as prefix + value + ";". For example, "set:LED4=" with "1" becomes
        /// "set:LED4=1;". When the value is empty, the string is cleared, so the loop below writes
        /// nothing. The value is not checked against the displayed range.
        /// </summary>
        private void btTxSendDataClick(object sender, EventArgs e)
        {
            var TXSendString = ((CommandStrings)(cBTxCommand.SelectedItem)).Command;
            if (TXSendString[0] == 's')
            {
                if(tBTxValue.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("No Value, please correct it");
                    TXSendString = "";
                }
                else
                {
                    TXSendString += tBTxValue.Text;
                    TXSendString += ";";
                }
            }

            this.registerList.deviceConnector.Send<Mcs.Usb.CMcsUsbNet>((Mcs.Usb.CMcsUsbNet uSBDevice) => {
                for(int i = 0; i < TXSendString.Length; ++ i)
                {
                    // Each character is written by its code as a separate write to 0x8080, in
                    // string order.
                    uSBDevice.WriteRegister(0x8080, TXSendString[i]);

                }
            });
        }

        /// <summary>
        /// Builds the same string as btTxSendDataClick but passes it whole to the library in one
        /// call. On an empty value, the cleared string is still passed.
        /// </summary>
        private void btTxSendDataDLL_Click(object sender, EventArgs e)
        {
            var TXSendString = ((CommandStrings)(cBTxCommand.SelectedItem)).Command;
            if (TXSendString[0] == 's')
            {
                if (tBTxValue.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("No Value, please correct it");
                    TXSendString = "";
                }
                else
                {
                    TXSendString += tBTxValue.Text;
                    TXSendString += ";";
                }
            }

            this.registerList.deviceConnector.Send<Mcs.Usb.CLIH3DeviceNet>((Mcs.Usb.CLIH3DeviceNet uSBDevice) => {
                uSBDevice.WriteUARTData(TXSendString);

            });
        }

        /// <summary>
        /// Ticks the checkbox so the panel matches, then writes 1 as the EEPROM preconfiguration
        /// for UARTTxConfigReg.
        /// </summary>
        private void btSetPermanent_Click(object sender, EventArgs e) {
            this.cBConfigTxUARTToOutput.Checked = true;
            this.Send(delegate (Mcs.Usb.CMcsUsbFactoryNet device, TalvoTro.HelperFunctions.EepromProgrammingFunctions eepromProgrammingFunctions) { eepromProgrammingFunctions.WriteEepromRegisterPreconfig(UARTTxConfigReg, 1, 0x400, 0); });
        }

        /// <summary>
        /// Counterpart to btSetPermanent_Click: it unticks the checkbox and erases the stored
        /// preconfiguration for the same register, using the same extra arguments.
        /// </summary>
        private void btErasePermanent_Click(object sender, EventArgs e) {
            this.cBConfigTxUARTToOutput.Checked = false;
            this.Send(delegate (Mcs.Usb.CMcsUsbFactoryNet device, TalvoTro.HelperFunctions.EepromProgrammingFunctions eepromProgrammingFunctions) { eepromProgrammingFunctions.EraseEepromRegisterPreconfig(UARTTxConfigReg, 0x400, 0); });
        }
    }
}
