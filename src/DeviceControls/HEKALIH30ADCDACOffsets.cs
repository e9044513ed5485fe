/*
 * Provides offset editing for the 16 ADC and 8 DAC channels of an LIH30 device. The constructor
 * builds one row per channel in code: a label, a hex text box and three buttons. Each button
 * stores its channel index in Name, and the Set Values button also carries its text box in Tag.
 * Every handler sends its command through DeviceControl.DeviceConnector.Send on the device object.
 * ReadDevice runs when the control is selected, when Refresh is clicked and after each Set Values.
 * It refills every text box from the offsets the device reports.
 */
using System;
using System.Windows.Forms;
using TalvoTro.DataStructures;
using TalvoTro.HelperFunctions;

namespace TalvoTro.DeviceControls
{
    public partial class HEKALIH30ADCDACOffsets : UserControl, IDeviceControlBase
    {
        /// <summary>
        /// Built with the device connector and a null second argument. ReadDevice calls
        /// ReadFromDevice on it before querying offsets, though this class adds no text boxes to
        /// it.
        /// </summary>
        private readonly RegisterList registerList;
        /// <summary>
        /// One text box per ADC channel, with the array index equal to the channel number.
        /// ReadDevice loops over its Length, so the 16 boxes created in InitialyseADCControls
        /// decide how many channels are queried.
        /// </summary>
        private System.Windows.Forms.TextBox[] ADCRegisters;
        /// <summary>
        /// One text box per DAC channel, with the index equal to the channel number.
        /// InitialyseDACControls sizes it to 8, and ReadDevice loops over its Length.
        /// </summary>
        private System.Windows.Forms.TextBox[] DACRegisters;

        public DeviceControlBase DeviceControl { get; }

        public HEKALIH30ADCDACOffsets(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "DAC and ADC config", new[] { "LIH30" }, GroupIdentifier.Groups.LIH30_Group);
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;
            // The rows are built after InitializeComponent, so they join the designer's Refresh
            // button in Controls. Both arrays must exist before any ReadDevice call, because
            // ReadDevice indexes them without a check.
            InitialyseADCControls();
            InitialyseDACControls();
            registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector, null);
        }

        /// <summary>
        /// Row i sits at y = 50 + 30·i, so channel 0 is at 50 and channel 15 at 500. This keeps
        /// every row inside the 560-pixel height. The label, box and buttons share the row at x =
        /// 50, 130, 200, 280 and 360.
        /// </summary>
        private void InitialyseADCControls()
        {
            ADCRegisters = new System.Windows.Forms.TextBox[16];
            for (int i = 0; i < 16; i++)
            {
                System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
                lbl.Text = "ADC " + i.ToString() + " Offset:";
                lbl.Location = new System.Drawing.Point(50, 50 + (i * 30));
                lbl.Size = new System.Drawing.Size(80, 20);
                Controls.Add(lbl);

                ADCRegisters[i] = new System.Windows.Forms.TextBox();
                ADCRegisters[i].Text = "";
                ADCRegisters[i].Location = new System.Drawing.Point(130, 50 + (i * 30));
                ADCRegisters[i].Size = new System.Drawing.Size(55, 20);
                Controls.Add(ADCRegisters[i]);

                System.Windows.Forms.Button btn = new System.Windows.Forms.Button();
                btn.Location = new System.Drawing.Point(200, 50 + (i * 30));
                // The channel index is stored as a decimal string. All three click handlers parse
                // it back with int.Parse and cast it to the channel enum, so it must stay a plain
                // integer.
                btn.Name = i.ToString();
                btn.Size = new System.Drawing.Size(70, 23);
                btn.TabIndex = i;
                btn.Text = "Set Values";
                btn.UseVisualStyleBackColor = true;
                // Only the Set Values button gets a Tag. The permanent set and clear buttons read
                // just the index from Name and never look at the text box.
                btn.Tag = ADCRegisters[i];
                btn.Click += SetADCValuesClick;
                Controls.Add(btn);

                System.Windows.Forms.Button btnPerm = new System.Windows.Forms.Button();
                btnPerm.Location = new System.Drawing.Point(280, 50 + (i * 30));
                btnPerm.Name = i.ToString();
                btnPerm.Size = new System.Drawing.Size(70, 23);
                btnPerm.TabIndex = i;
                btnPerm.Text = "Set Perm.";
                btnPerm.UseVisualStyleBackColor = true;
                btnPerm.Click += SetADCValuesPermClick;
                Controls.Add(btnPerm);

                System.Windows.Forms.Button btnClear = new System.Windows.Forms.Button();
                btnClear.Location = new System.Drawing.Point(360, 50 + (i * 30));
                btnClear.Name = i.ToString();
                btnClear.Size = new System.Drawing.Size(70, 23);
                btnClear.TabIndex = i;
                btnClear.Text = "Clear Perm.";
                btnClear.UseVisualStyleBackColor = true;
                btnClear.Click += ClearADCValuesPermClick;
                Controls.Add(btnClear);
            }
        }

        /// <summary>
        /// Parses the box as hex, so "0000001A" becomes 26, and sends that value for the channel.
        /// ReadDevice then shows what the device reports back. Empty or non-hex text makes
        /// int.Parse throw before anything is sent. "FFFFFFFF" parses to -1, because HexNumber
        /// reads eight digits as a 32-bit two's-complement value.
        /// </summary>
        private void SetADCValuesClick(object sender, EventArgs e)
        {
            System.Windows.Forms.TextBox adc = (System.Windows.Forms.TextBox)((System.Windows.Forms.Button)sender).Tag;
            int index = int.Parse(((System.Windows.Forms.Button)sender).Name);
            int RegValue = int.Parse(adc.Text, System.Globalization.NumberStyles.HexNumber);
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CLIH3DeviceNet>(uSBDevice => {
                uSBDevice.SetAdcOffset((Mcs.Usb.LIH30_ADC_Channel_EnumNet)index, RegValue);
            });
            ReadDevice();
        }

        /// <summary>
        /// Sends only the channel. The text box is not read here, and no ReadDevice follows, so the
        /// displayed values are not refreshed.
        /// </summary>
        private void SetADCValuesPermClick(object sender, EventArgs e)
        {
            int index = int.Parse(((System.Windows.Forms.Button)sender).Name);
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CLIH3DeviceNet>(uSBDevice => {
                uSBDevice.SetAdcOffsetPermanent((Mcs.Usb.LIH30_ADC_Channel_EnumNet)index);
            });
        }

        /// <summary>
        /// Sends only the channel to erase its permanent ADC offset. The box is not refreshed
        /// afterwards.
        /// </summary>
        private void ClearADCValuesPermClick(object sender, EventArgs e)
        {
            int index = int.Parse(((System.Windows.Forms.Button)sender).Name);
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CLIH3DeviceNet>(uSBDevice => {
                uSBDevice.ErasePermanentAdcOffset((Mcs.Usb.LIH30_ADC_Channel_EnumNet)index);
            });
        }

        /// <summary>
        /// Mirrors the ADC rows in a second column starting at x = 550, with narrower 40-pixel
        /// boxes. The 8 rows end at y = 50 + 30·7 = 260.
        /// </summary>
        private void InitialyseDACControls()
        {
            DACRegisters = new System.Windows.Forms.TextBox[8];
            for (int i = 0; i < 8; i++)
            {
                System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
                lbl.Text = "DAC " + i.ToString() + " Offset:";
                lbl.Location = new System.Drawing.Point(550, 50 + (i * 30));
                lbl.Size = new System.Drawing.Size(80, 20);
                Controls.Add(lbl);

                DACRegisters[i] = new System.Windows.Forms.TextBox();
                DACRegisters[i].Text = "";
                DACRegisters[i].Location = new System.Drawing.Point(650, 50 + (i * 30));
                DACRegisters[i].Size = new System.Drawing.Size(40, 20);
                Controls.Add(DACRegisters[i]);

                System.Windows.Forms.Button btn = new System.Windows.Forms.Button();
                btn.Location = new System.Drawing.Point(700, 50 + (i * 30));
                btn.Name = i.ToString();
                btn.Size = new System.Drawing.Size(70, 23);
                btn.TabIndex = i;
                btn.Text = "Set Values";
                btn.UseVisualStyleBackColor = true;
                btn.Tag = DACRegisters[i];
                btn.Click += SetDACValuesClick;
                Controls.Add(btn);

                System.Windows.Forms.Button btnPerm = new System.Windows.Forms.Button();
                btnPerm.Location = new System.Drawing.Point(780, 50 + (i * 30));
                btnPerm.Name = i.ToString();
                btnPerm.Size = new System.Drawing.Size(70, 23);
                btnPerm.TabIndex = i;
                btnPerm.Text = "Set Perm.";
                btnPerm.UseVisualStyleBackColor = true;
                btnPerm.Click += SetDACValuesPermClick;
                Controls.Add(btnPerm);

                System.Windows.Forms.Button btnClear = new System.Windows.Forms.Button();
                btnClear.Location = new System.Drawing.Point(860, 50 + (i * 30));
                btnClear.Name = i.ToString();
                btnClear.Size = new System.Drawing.Size(70, 23);
                btnClear.TabIndex = i;
                btnClear.Text = "Clear Perm.";
                btnClear.UseVisualStyleBackColor = true;
                btnClear.Click += ClearDACValuesPermClick;
                Controls.Add(btnClear);
            }
        }

        /// <summary>
        /// Works like the ADC handler on the DAC channel. For example, "00FF" parses as hex to 255,
        /// which is sent and then reread through ReadDevice. Empty or non-hex text throws before
        /// sending.
        /// </summary>
        private void SetDACValuesClick(object sender, EventArgs e)
        {
            System.Windows.Forms.TextBox dac = (System.Windows.Forms.TextBox)((System.Windows.Forms.Button)sender).Tag;
            int index = int.Parse(((System.Windows.Forms.Button)sender).Name);
            int RegValue = int.Parse(dac.Text, System.Globalization.NumberStyles.HexNumber);
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CLIH3DeviceNet>(uSBDevice => {
                uSBDevice.SetDacOffset((Mcs.Usb.LIH30_DAC_Channel_EnumNet)index, RegValue);
            });
            ReadDevice();
        }

        /// <summary>
        /// Sends only the DAC channel, without reading its text box or refreshing.
        /// </summary>
        private void SetDACValuesPermClick(object sender, EventArgs e)
        {
            int index = int.Parse(((System.Windows.Forms.Button)sender).Name);
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CLIH3DeviceNet>(uSBDevice => {
                uSBDevice.SetDacOffsetPermanent((Mcs.Usb.LIH30_DAC_Channel_EnumNet)index);
            });
        }

        /// <summary>
        /// Sends only the DAC channel to erase its permanent offset. No refresh follows.
        /// </summary>
        private void ClearDACValuesPermClick(object sender, EventArgs e)
        {
            int index = int.Parse(((System.Windows.Forms.Button)sender).Name);
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CLIH3DeviceNet>(uSBDevice => {
                uSBDevice.ErasePermanentDacOffset((Mcs.Usb.LIH30_DAC_Channel_EnumNet)index);
            });
        }

        /// <summary>
        /// Left empty, since the values are read on selection instead.
        /// </summary>
        private void FirstShown()
        {
        }

        /// <summary>
        /// Rereads every offset each time the control is selected.
        /// </summary>
        private void SelectedEvent()
        {
            ReadDevice();
        }

        /// <summary>
        /// First runs registerList.ReadFromDevice, then queries every ADC channel and then every
        /// DAC channel inside a single Send callback. Each box is written from inside that
        /// callback. ADC values use X8, so 26 shows as "0000001A". DAC values use X4, so 26 shows
        /// as "001A". X4 sets a minimum of four digits, so a negative int still prints all eight.
        /// </summary>
        private void ReadDevice()
        {
            registerList.ReadFromDevice();
            DeviceControl.DeviceConnector.Send<Mcs.Usb.CLIH3DeviceNet>(uSBDevice => {
                for (int i = 0; i < ADCRegisters.Length; i++)
                {
                    int offset = uSBDevice.GetAdcOffset((Mcs.Usb.LIH30_ADC_Channel_EnumNet)i);
                    ADCRegisters[i].Text = offset.ToString("X8");
                }
                for (int i = 0; i < DACRegisters.Length; i++)
                {
                    int offset = uSBDevice.GetDacOffset((Mcs.Usb.LIH30_DAC_Channel_EnumNet)i);
                    DACRegisters[i].Text = offset.ToString("X4");
                }
            });
        }

        /// <summary>
        /// Rereads all offsets on demand, just as selecting the control does.
        /// </summary>
        private void btRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }
    }
}
