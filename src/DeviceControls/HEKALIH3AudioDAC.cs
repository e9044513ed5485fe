/*
 * Lets the user read and set an LIH30 audio DAC's frequency and attenuation either through device
 * registers or through DLL calls, chosen by a check box. In register mode, FirstShown binds the
 * two text boxes to registers 0x100 and 0x102, each with a formatter, a Set button and a parser,
 * and ReadDevice hands off to RegisterList. In DLL mode, a second pair of Set buttons at the same
 * positions calls SetByUsingDLLCall_Click, and ReadDevice fetches both values with
 * GetAudioOutDacParameter. The check box handler only swaps which button of each pair is visible.
 */
namespace TalvoTro.DeviceControls
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using HelperFunctions;
    using Mcs.Usb;
    using System.Windows.Forms;

    public class HEKALIH3AudioDAC : UserControl, IDeviceControlBase
    {
        /// <summary>
        /// Declare the control info
        /// </summary>
        public DeviceControlBase DeviceControl { get; }

        /// <summary>
        /// Holds the register bindings made in FirstShown; ReadDevice uses it only while the check
        /// box is unchecked.
        /// </summary>
        private readonly RegisterList registerList;
        private IContainer components;
        private Button btRefresh;
        private TextBox tBFrequenz;
        private TextBox tBAttenuation;
        private Label label1;
        private Label label2;
        private Button SetFrequenzReg;
        private Button SetAttenuationReg;
        private Label label3;
        private Button SetFrequenzDLL;
        private Button SetAttenuationDLL;
        private CheckBox cBRegDLLcommands;

        public HEKALIH3AudioDAC(TalvoTro.DataStructures.DeviceControlBaseCollection deviceControlBaseCollection)
        {
            this.InitializeComponent();

            this.DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "Audio DAC", new string[] { "LIH30" }, GroupIdentifier.Groups.LIH30_Group);
            this.DeviceControl.FirstShown += new DeviceControlBase.FirstShownEventDelegate(this.FirstShown);
            this.DeviceControl.SelectedEvent += new DeviceControlBase.SelectedEventDelegate(this.SelectedEvent);

            this.registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector);

            // The register-mode buttons start visible to match the unchecked box. Only the DLL
            // buttons get a click handler here; the register buttons are handed to RegisterList in
            // FirstShown.
            this.SetFrequenzReg.Visible = true;
            this.SetFrequenzDLL.Visible = false;
            this.SetFrequenzDLL.Click += this.SetByUsingDLLCall_Click;
            this.SetAttenuationReg.Visible = true;
            this.SetAttenuationDLL.Visible = false;
            this.SetAttenuationDLL.Click += this.SetByUsingDLLCall_Click;

            // Checked already defaults to false, so this raises no CheckedChanged; the visibility
            // set above is what establishes the initial state.
            this.cBRegDLLcommands.Checked = false;
        }

        /// <summary>
        /// Called at first 'OnShown'
        /// </summary>
        private void FirstShown()
        {
            // Frequency is shown and parsed in decimal, attenuation in hexadecimal; both
            // formatters ignore their length argument.
            this.registerList.AddTextBox(this.tBFrequenz, 0x100, FrequenzyFormater, this.SetFrequenzReg, TextBoxParserDec);
            this.registerList.AddTextBox(this.tBAttenuation, 0x102, AttenuationFormater, this.SetAttenuationReg, TextBoxParserHex);
        }

        /// <summary>
        /// format the value as a decimal frequency in the range 1..25000
        /// </summary>
        /// <param name="value"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private string FrequenzyFormater(int value, int length)
        {
            // Accepts 1..25000: 440 shows as "440", while 0 or 30000 shows "Error".
            if((value > 0) && (value <= 25000))
            {
                return value.ToString();
            }
            return "Error";
        }

        /// <summary>
        /// format the value to a hexadecimal with 4 places
        /// </summary>
        /// <param name="value"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private string AttenuationFormater(int value, int length)
        {
            // Any 16-bit value shows as four uppercase hex digits, e.g. 255 becomes "00FF";
            // negatives and values from 65536 up show "Error".
            if ((value >= 0) && (value < 65536))
            {
                return value.ToString("X4");
            }
            return "Error";
        }

        /// <summary>
        /// Parse decimal textBox
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private uint TextBoxParserDec(string text)
        {
            // Unparsable text such as "abc", "-5" or "" returns 0, the same as "0", so callers
            // cannot tell an entry error from a zero.
            if (uint.TryParse(text, out uint value))
            {
                if (value != 0)
                {
                    return value;
                }
            }
            return 0;
        }

        /// <summary>
        /// Parse hexadecimal textBox
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private uint TextBoxParserHex(string text)
        {
            // Parses bare hex digits in the current culture, e.g. "1F" gives 31; a "0x" prefix is
            // not accepted by HexNumber and yields 0.
            if (uint.TryParse(text, System.Globalization.NumberStyles.HexNumber, CultureInfo.CurrentCulture, out uint value))
            {
                if (value != 0)
                {
                    return value;
                }
            }
            return 0;
        }

        /// <summary>
        /// Called after control is changed to Selected
        /// </summary>
        private void SelectedEvent()
        {
            this.ReadDevice();
        }

        /// <summary>
        /// Read all registers and set the controlValues
        /// </summary>
        private void ReadDevice()
        {
            if (this.cBRegDLLcommands.Checked)
            {
                // Both values are passed by ref, so the call starts from the text box contents and
                // may overwrite them; the delegate captures these locals, so the text boxes below
                // receive whatever it wrote.
                uint Frequency = TextBoxParserDec(this.tBFrequenz.Text);
                uint Amplification = TextBoxParserHex(this.tBAttenuation.Text);

                this.DeviceControl.DeviceConnector.Send<CLIH3DeviceNet>(delegate (CLIH3DeviceNet uSBDevice)
                {
                    uSBDevice.GetAudioOutDacParameter(ref Frequency, ref Amplification);
                });

                // Frequency is written back without the 1..25000 check that the register formatter
                // applies; attenuation uses the same four-digit hex form.
                this.tBFrequenz.Text = Frequency.ToString();
                this.tBAttenuation.Text = Amplification.ToString("X4");
            }
            else
            {
                this.registerList.ReadFromDevice();
            }
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            this.ReadDevice();
        }

        private void SetByUsingDLLCall_Click(object sender, EventArgs e)
        {
            // Both DLL Set buttons share this handler, so either one sends frequency and
            // attenuation together; a blank or invalid box sends 0 for that value.
            uint Frequency = TextBoxParserDec(this.tBFrequenz.Text);
            uint Amplification = TextBoxParserHex(this.tBAttenuation.Text);

            this.DeviceControl.DeviceConnector.Send<CLIH3DeviceNet>(delegate (CLIH3DeviceNet uSBDevice)
            {
                uSBDevice.SetAudioOutDacParameter(Frequency, Amplification);
            });

            // The DLL buttons are visible only in DLL mode, so this re-read takes the
            // GetAudioOutDacParameter path and shows what the device now reports.
            this.ReadDevice();
        }

        private void cBRegDLLcommands_CheckedChanged(object sender, EventArgs e)
        {
            // The register and DLL buttons of each pair occupy the same location, so exactly one
            // of each pair is visible at a time.
            if(this.cBRegDLLcommands.Checked)
            {
                this.SetFrequenzReg.Visible = false;
                this.SetFrequenzDLL.Visible = true;
                this.SetAttenuationReg.Visible = false;
                this.SetAttenuationDLL.Visible = true;
            }
            else
            {
                this.SetFrequenzReg.Visible = true;
                this.SetFrequenzDLL.Visible = false;
                this.SetAttenuationReg.Visible = true;
                this.SetAttenuationDLL.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btRefresh = new System.Windows.Forms.Button();
            this.tBFrequenz = new System.Windows.Forms.TextBox();
            this.tBAttenuation = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SetFrequenzReg = new System.Windows.Forms.Button();
            this.SetAttenuationReg = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.SetFrequenzDLL = new System.Windows.Forms.Button();
            this.SetAttenuationDLL = new System.Windows.Forms.Button();
            this.cBRegDLLcommands = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new System.Drawing.Point(236, 23);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(75, 23);
            this.btRefresh.TabIndex = 0;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // tBFrequenz
            // 
            this.tBFrequenz.Location = new System.Drawing.Point(85, 93);
            this.tBFrequenz.Name = "tBFrequenz";
            this.tBFrequenz.Size = new System.Drawing.Size(50, 20);
            this.tBFrequenz.TabIndex = 1;
            // 
            // tBAttenuation
            // 
            this.tBAttenuation.Location = new System.Drawing.Point(85, 135);
            this.tBAttenuation.Name = "tBAttenuation";
            this.tBAttenuation.Size = new System.Drawing.Size(50, 20);
            this.tBAttenuation.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Frequenz";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Attenuation";
            // 
            // SetFrequenzReg
            // 
            this.SetFrequenzReg.Location = new System.Drawing.Point(170, 94);
            this.SetFrequenzReg.Name = "SetFrequenzReg";
            this.SetFrequenzReg.Size = new System.Drawing.Size(35, 23);
            this.SetFrequenzReg.TabIndex = 5;
            this.SetFrequenzReg.Text = "Set";
            this.SetFrequenzReg.UseVisualStyleBackColor = true;
            // 
            // SetAttenuationReg
            // 
            this.SetAttenuationReg.Location = new System.Drawing.Point(170, 133);
            this.SetAttenuationReg.Name = "SetAttenuationReg";
            this.SetAttenuationReg.Size = new System.Drawing.Size(35, 23);
            this.SetAttenuationReg.TabIndex = 6;
            this.SetAttenuationReg.Text = "Set";
            this.SetAttenuationReg.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(136, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Hz";
            // 
            // SetFrequenzDLL
            // 
            this.SetFrequenzDLL.Location = new System.Drawing.Point(170, 94);
            this.SetFrequenzDLL.Name = "SetFrequenzDLL";
            this.SetFrequenzDLL.Size = new System.Drawing.Size(35, 23);
            this.SetFrequenzDLL.TabIndex = 8;
            this.SetFrequenzDLL.Text = "Set";
            this.SetFrequenzDLL.UseVisualStyleBackColor = true;
            // 
            // SetAttenuationDLL
            // 
            this.SetAttenuationDLL.Location = new System.Drawing.Point(170, 133);
            this.SetAttenuationDLL.Name = "SetAttenuationDLL";
            this.SetAttenuationDLL.Size = new System.Drawing.Size(35, 23);
            this.SetAttenuationDLL.TabIndex = 9;
            this.SetAttenuationDLL.Text = "Set";
            this.SetAttenuationDLL.UseVisualStyleBackColor = true;
            // 
            // cBRegDLLcommands
            // 
            this.cBRegDLLcommands.AutoSize = true;
            this.cBRegDLLcommands.Location = new System.Drawing.Point(85, 56);
            this.cBRegDLLcommands.Name = "cBRegDLLcommands";
            this.cBRegDLLcommands.Size = new System.Drawing.Size(239, 17);
            this.cBRegDLLcommands.TabIndex = 10;
            this.cBRegDLLcommands.Text = "unchecked: use Register, checked: use DLL";
            this.cBRegDLLcommands.UseVisualStyleBackColor = true;
            this.cBRegDLLcommands.CheckedChanged += new System.EventHandler(this.cBRegDLLcommands_CheckedChanged);
            // 
            // HEKALIH3AudioDAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cBRegDLLcommands);
            this.Controls.Add(this.SetAttenuationDLL);
            this.Controls.Add(this.SetFrequenzDLL);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.SetAttenuationReg);
            this.Controls.Add(this.SetFrequenzReg);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tBAttenuation);
            this.Controls.Add(this.tBFrequenz);
            this.Controls.Add(this.btRefresh);
            this.Name = "HEKALIH3AudioDAC";
            this.Size = new System.Drawing.Size(519, 496);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
