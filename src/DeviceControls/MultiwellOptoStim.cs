/*
 * A user control that shows and edits the per-channel LED descriptions stored on a multiwell
 * opto-stimulation device, previews the channel layout, and can play a short test pulse train.
 * When the control is first shown it learns the channel count from the device and loads a catalog
 * of LED types from a JSON file; every LED combo box lists that catalog in the same order. Reading
 * the device maps each channel's stored values back to a catalog entry, while writing sends the
 * chosen entries sorted by wavelength. All device access goes through DeviceConnector.Send with a
 * delegate that receives the device object.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DataStructures;
using Newtonsoft.Json;

namespace TalvoTro.DeviceControls
{
    public partial class MultiwellOptoStim: UserControl, IDeviceControlBase
    {
        /// <summary>
        /// Registration object for this control; it supplies the device connector and raises
        /// FirstShown and SelectedEvent, which drive initialisation and device reads.
        /// </summary>
        public DeviceControlBase DeviceControl { get; }

        /// <summary>
        /// Maximum number of LED rows the designer provides; it sizes the combo box and label
        /// arrays.
        /// </summary>
        private const int NUMBER_OF_LEDS = 3;

        /// <summary>
        /// One LED type from the catalog, held in device units (nanometres, microamps,
        /// microseconds, percent). A default instance, with zero wavelength and colour, is what
        /// gets written for a channel left unselected.
        /// </summary>
        public class TOpticalProperties
        {
            public string PartNr = "";
            public string Name = "";
            public uint WaveLength_nm = 0;
            public uint AbsoluteMaxCurrent_uA = 30000000;
            public uint MaxDurationHighCurrent_us = 1000;
            public uint MaxDutyCycleHighCurrent_percent = 10;
            public uint PermanentCurrent_uA = 30000000;
            public uint ColorRgb = 0;
            public string ColorName = "void";

            /// <summary>
            /// Copies one JSON catalog entry; the file gives currents in milliamps, so they are
            /// multiplied by 1000 to get microamps, e.g. 20 mA becomes 20000 uA.
            /// </summary>
            public static TOpticalProperties FromJson(dynamic opticalProperty)
            {
                var res = new TOpticalProperties();
                res.PartNr = opticalProperty.PartNr;
                res.Name = opticalProperty.Name;
                res.WaveLength_nm = opticalProperty.WaveLength_nm;
                res.AbsoluteMaxCurrent_uA = opticalProperty.AbsMaxCurrent_mA * 1000;
                res.MaxDurationHighCurrent_us = opticalProperty.MaxDurationHighCurrent_us;
                res.MaxDutyCycleHighCurrent_percent = opticalProperty.MaxDutyCycleHighCurrent_percent;
                res.PermanentCurrent_uA = opticalProperty.PermanentCurrent_mA * 1000;
                res.ColorRgb = opticalProperty.ColorRgb;
                res.ColorName = opticalProperty.ColorName;
                return res;
            }
        }
        /// <summary>
        /// Catalog of LED types in file order; a combo box's SelectedIndex is used directly as an
        /// index into this list.
        /// </summary>
        readonly List<TOpticalProperties> opticalPropertieses = new List<TOpticalProperties>();
        /// <summary>
        /// Filled in FirstShown, so these entries are null until the control has been shown once.
        /// </summary>
        private ComboBox[] cbLEDs = new ComboBox[NUMBER_OF_LEDS];
        private Label[] lbLEDs = new Label[NUMBER_OF_LEDS];
        /// <summary>
        /// Number of analog channels reported by the device; it bounds every per-channel loop, and
        /// stays 0 until FirstShown has queried the device.
        /// </summary>
        int current_number_of_leds = 0;

        public MultiwellOptoStim(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();

            // Subscribing here means the device is neither queried nor read before the host raises
            // these events.
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "Multiwell OptoStim");
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;
        }

        private void FirstShown()
        {
            // Gathering the designer controls into arrays lets the rest of the code address LED
            // rows by channel index.
            cbLEDs[0] = cbLED1;
            cbLEDs[1] = cbLED2;
            cbLEDs[2] = cbLED3;

            lbLEDs[0] = lbLED1;
            lbLEDs[1] = lbLED2;
            lbLEDs[2] = lbLED3;

            DeviceControl.DeviceConnector.Send(
                delegate(CStg200xDownloadNet device)
                {
                    // Channel count comes from the device rather than the designer, so the visible
                    // rows follow the connected hardware.
                    current_number_of_leds = (int)device.GetNumberOfAnalogChannels();
                });


            // read LED types
            string filepath = System.IO.Path.Combine(DeviceControl.DeviceConnector.IniFileFolder, "LED_types.json");
            if (File.Exists(filepath))
            {
                using (StreamReader r = new StreamReader(filepath))
                {
                    string jsonstring = r.ReadToEnd();
                    dynamic jsontable = JsonConvert.DeserializeObject(jsonstring);

                    // Expects a top-level "LedTypes" array; each element becomes one catalog entry
                    // in file order.
                    foreach (dynamic pro in jsontable["LedTypes"])
                    {
                        opticalPropertieses.Add(TOpticalProperties.FromJson(pro));
                    }
                }
            }
            else
                MessageBox.Show("Ooops! No ini file 'LED_types.json' found - please copy to any ini-file folder!");

            // Every combo box receives identical items in catalog order, which keeps combo index
            // equal to catalog index for all three rows.
            foreach (var prop in opticalPropertieses)
            {
                for (int i = 0; i < NUMBER_OF_LEDS; i++)
                {
                    cbLEDs[i].Items.Add(prop.PartNr + " " + prop.Name + " " + prop.ColorName);
                }
            }
            for (int i = 0; i < current_number_of_leds; i++)
            {
                cbLEDSelection.Items.Add("Channel " + i.ToString());
            }
            // Rows beyond the device's channel count are hidden, e.g. a one-channel device shows
            // only the first row.
            for (int i = current_number_of_leds; i < NUMBER_OF_LEDS; i++)
            {
                lbLEDs[i].Visible = false;
                cbLEDs[i].Visible = false;
            }
            // Handler ignores its arguments, so calling it with nulls just initialises the
            // brightness label text from the slider's starting value.
            sbBrightness_Scroll(null, null);
        }

        private void SelectedEvent()
        {
            // Re-reads the device every time this control is selected, so the display reflects the
            // device rather than earlier edits.
            ReadDevice();
        }

        /// <summary>
        /// Matches each channel's stored LED values against the catalog and selects the matching
        /// entry in that channel's combo box, then refreshes the detail labels for the channel
        /// chosen in cbLEDSelection.
        /// </summary>
        private void ReadDevice()
        {
            DeviceControl.DeviceConnector.Send(
                delegate (CStg200xDownloadNet device)
                {
                    CMultiwellOptoStimFunctionNet multiwellOptoStimFunctions = new CMultiwellOptoStimFunctionNet(device);
                    for (int i = 0; i < current_number_of_leds; i++)
                    {
                        // n tracks the catalog position so it can be used as the combo index; when
                        // several entries match, the last one wins, and with no match the previous
                        // selection is left unchanged.
                        int n = 0;
                        foreach (var prop in opticalPropertieses)
                        {
                            // All seven stored fields, including the colour name text, must equal
                            // the catalog entry for it to count as a match.
                            if (multiwellOptoStimFunctions.GetWaveLengthInNanometer((ushort)i) == prop.WaveLength_nm &&
                                multiwellOptoStimFunctions.GetAbsMaxCurrentInMicroAmp((ushort)i) == prop.AbsoluteMaxCurrent_uA &&
                                multiwellOptoStimFunctions.GetMaxDurationHighCurrentInMicroSec((ushort)i) == prop.MaxDurationHighCurrent_us &&
                                multiwellOptoStimFunctions.GetMaxDutyCycleHighCurrent((ushort)i) == prop.MaxDutyCycleHighCurrent_percent &&
                                multiwellOptoStimFunctions.GetPermanentCurrentInMicroAmp((ushort)i) == prop.PermanentCurrent_uA &&
                                multiwellOptoStimFunctions.GetColorRgb((ushort)i) == prop.ColorRgb &&
                                multiwellOptoStimFunctions.GetColorStr((ushort)i) == prop.ColorName)
                            {
                                // Setting SelectedIndex raises cbLEDs_SelectedIndexChanged, which
                                // redraws the preview.
                                cbLEDs[i].SelectedIndex = n;
                            }
                            n++;
                        }
                    }
                });
            // Choosing index 0 raises SelectedIndexChanged and so fills the labels; if a channel
            // is already chosen the handler is called directly because the index does not change.
            if (cbLEDSelection.SelectedIndex < 0)
            {
                cbLEDSelection.SelectedIndex = 0;
            }
            else
            {
                cbLEDSelection_SelectedIndexChanged(null, null);
            }
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }


        /// <summary>
        /// Reads all stored properties for the chosen channel into label4 to label10 and paints a
        /// colour dot in pictureBox2; nothing happens while no channel is chosen.
        /// </summary>
        private void cbLEDSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint value;
            int channel = cbLEDSelection.SelectedIndex;
            if (channel > -1)
            {
                DeviceControl.DeviceConnector.Send(
                delegate (CStg200xDownloadNet device)
                {
                    CMultiwellOptoStimFunctionNet multiwellOptoStimFunctions = new CMultiwellOptoStimFunctionNet(device);
                    value = multiwellOptoStimFunctions.GetWaveLengthInNanometer((ushort)channel);
                    label4.Text = "Wavelength: " + value.ToString() + "nm";
                    value = multiwellOptoStimFunctions.GetAbsMaxCurrentInMicroAmp((ushort)channel);
                    // Integer division truncates, e.g. 1500 uA is shown as 1 mA.
                    label5.Text = "Abs. max. current: " + (value / 1000).ToString() + "mA";
                    value = multiwellOptoStimFunctions.GetMaxDurationHighCurrentInMicroSec((ushort)channel);
                    label6.Text = "Max. duration @ high current: " + value.ToString() + "us";
                    value = multiwellOptoStimFunctions.GetMaxDutyCycleHighCurrent((ushort)channel);
                    label7.Text = "Max. duty cycle @ high current: " + value.ToString() + "%";
                    value = multiwellOptoStimFunctions.GetPermanentCurrentInMicroAmp((ushort)channel);
                    label8.Text = "Max. permanent current: " + value.ToString() + "uA";
                    value = multiwellOptoStimFunctions.GetColorRgb((ushort)channel);
                    label9.Text = "Color RGB: 0x" + value.ToString("x6");
                    label10.Text = "Color name: " + multiwellOptoStimFunctions.GetColorStr((ushort)channel);

                    var bmp = new Bitmap(pictureBox2.Width, pictureBox2.Height);
                    Graphics g = Graphics.FromImage(bmp);
                    // value still holds the colour read by GetColorRgb, since the colour-name read
                    // does not assign it.
                    uint col = value;
                    // Splits 0xRRGGBB into bytes, e.g. 0x00ff8000 gives red 255, green 128, blue
                    // 0, drawn fully opaque.
                    var myBrush = new SolidBrush(Color.FromArgb(255, (int)(col & 0x00ff0000) >> 16, (int)(col & 0x0000ff00) >> 8, (int)(col & 0x000000ff)));
                    g.FillEllipse(myBrush, 0, 0, bmp.Width, bmp.Height);

                    pictureBox2.Image = bmp;

                });
            }
        }

        /// <summary>
        /// Plays three pulses on the chosen channel at the slider's brightness; segments alternate
        /// between the pulse amplitude and zero.
        /// </summary>
        private void btTest_Click(object sender, EventArgs e)
        {
            uint value;
            int channel = cbLEDSelection.SelectedIndex;
            ulong[] durationArrayTimeTest = { 50000, 200000, 50000, 200000, 50000, 200000 };
            int[] amplitudeArrayTimeTest = { 30000000, 0, 30000000, 0, 30000000, 0 };

            DeviceControl.DeviceConnector.Send(
            delegate (CStg200xDownloadNet device)
            {
                CMultiwellOptoStimFunctionNet multiwellOptoStimFunctions = new CMultiwellOptoStimFunctionNet(device);
                // Pulse amplitude is derived from the chosen channel's stored permanent current,
                // not from the catalog selection.
                value = multiwellOptoStimFunctions.GetPermanentCurrentInMicroAmp((ushort)channel);

                // Clearing every channel first means only the chosen channel carries data for this
                // run.
                for (uint c = 0; c < current_number_of_leds; c++)
                {
                    device.ClearChannelData(c);
                }
                // Test pulse amplitude is permanent current times 10 times the slider percent, so
                // the slider value is read as a percent of the permanent current. Example: 20000
                // uA permanent at 10% gives 2000000, i.e. ten units per microamp per percent.
                // The uint is cast to int before multiplying, so a large permanent current with a
                // high slider value can overflow int.
                amplitudeArrayTimeTest[0] = (int)value * 10 * sbBrightness.Value;
                amplitudeArrayTimeTest[2] = amplitudeArrayTimeTest[0];
                amplitudeArrayTimeTest[4] = amplitudeArrayTimeTest[0];
                // Only the even entries were rewritten, so the zero segments stay at zero between
                // the pulses.
                device.PrepareAndSendData((uint)channel, amplitudeArrayTimeTest, durationArrayTimeTest, STG_DestinationEnumNet.STG_DESTINATION_DAC_0_CHANNEL);


                var triggerChannels = new uint[] { 1 };
                var mask = new uint[] { 0xFFFF };
                // Trigger 0 is set up with a mask of all low 16 bits for both mask arguments,
                // driving the single trigger channel listed.
                device.SetupTrigger(0, mask, mask, triggerChannels);
                device.SendStart(1); // don't wait for trigger!
            });
        }

        /// <summary>
        /// Writes the catalog entries chosen for every channel to the device, after shortening
        /// colour names and sorting by wavelength, then re-reads the device.
        /// </summary>
        private void btWrite_Click(object sender, EventArgs e)
        {
            TOpticalProperties[] Props = new TOpticalProperties[current_number_of_leds];
            TOpticalProperties prop;
            for (int i = 0; i < current_number_of_leds; i++)
            {
                // An unselected channel is written as a default entry; normally unreachable
                // through the button, since Write is enabled only when every row has a selection.
                if (cbLEDs[i].SelectedIndex > -1)
                    Props[i] = opticalPropertieses[cbLEDs[i].SelectedIndex];
                else
                    Props[i] = new TOpticalProperties();
            }
            for (int i = 0; i < current_number_of_leds; i++)
            {
                // Colour names are limited to 20 characters; the entries are the same objects held
                // in the catalog list, so the list entry is shortened as well.
                if (Props[i].ColorName.Length > 20)
                    Props[i].ColorName = Props[i].ColorName.Substring(0, 20);
            }

            // Exchange sort, descending by wavelength, so channel 0 receives the longest
            // wavelength; e.g. selections 470, 590, 405 nm are written as 590, 470, 405.
            for (int i = 0; i < current_number_of_leds; i++)
            {
                for (int j = i+1; j < current_number_of_leds; j++)
                {
                    if (Props[j].WaveLength_nm > Props[i].WaveLength_nm)
                    {
                        prop = Props[i];
                        Props[i] = Props[j];
                        Props[j] = prop;
                    }
                }
            }

            try
            {
                DeviceControl.DeviceConnector.Send(
                delegate (CStg200xDownloadNet device)
                {
                    CMultiwellOptoStimFunctionNet multiwellOptoStimFunctions = new CMultiwellOptoStimFunctionNet(device);
                    for (int i = 0; i < current_number_of_leds; i++)
                    {
                        multiwellOptoStimFunctions.SetWaveLengthInNanometer((ushort)i, Props[i].WaveLength_nm);
                        multiwellOptoStimFunctions.SetAbsMaxCurrentInMicroAmp((ushort)i, Props[i].AbsoluteMaxCurrent_uA);
                        multiwellOptoStimFunctions.SetMaxDurationHighCurrentInMicroSec((ushort)i, Props[i].MaxDurationHighCurrent_us);
                        multiwellOptoStimFunctions.SetMaxDutyCycleHighCurrent((ushort)i, Props[i].MaxDutyCycleHighCurrent_percent);
                        multiwellOptoStimFunctions.SetPermanentCurrentInMicroAmp((ushort)i, Props[i].PermanentCurrent_uA);
                        multiwellOptoStimFunctions.SetColorRgb((ushort)i, Props[i].ColorRgb);
                        multiwellOptoStimFunctions.SetColorStr((ushort)i, Props[i].ColorName);
                    }
                });
                // Shown only if Send returns without throwing.
                MessageBox.Show("LED configuration successfully written to device.");
            }
            finally
            {
                // Runs even when writing throws, so the combo boxes and labels reflect what the
                // device actually holds; any exception still propagates afterwards.
                ReadDevice();
            }
        }

        private void cbLEDs_SelectedIndexChanged(object sender, EventArgs e)
        {
             DrawGraphics();
        }

        /// <summary>
        /// Draws a schematic of the device in pictureBox1 with each channel's LED colour and
        /// enables Write only when every visible LED row has a selection.
        /// </summary>
        private void DrawGraphics()
        {
            var bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graphics g = Graphics.FromImage(bmp);
            Pen p = new Pen(Color.Black);
            Font f = new Font(FontFamily.GenericSansSerif, 8);
            Font fs = new Font(FontFamily.GenericSansSerif, 6);
            SolidBrush b = new SolidBrush(Color.Black);
            double centerX, centerY;
            double radLED, radChannel;
            uint[] colors = new uint[current_number_of_leds];
            uint[] waveLengths = new uint[current_number_of_leds];

            uint swap;
            // radLED is 20% of the smaller side; for the 216 by 212 designer size that is 42.4
            // pixels, with radChannel 21.2.
            centerX = pictureBox1.Width / 2.0;
            centerY = pictureBox1.Height / 2.0;
            radLED = pictureBox1.Width > pictureBox1.Height ? 0.2 * pictureBox1.Height : 0.2 * pictureBox1.Width;
            radChannel = 0.5 * radLED;
            for (int i = 0; i < current_number_of_leds; i++)
            {
                // Unselected rows are drawn white and given wavelength 0, so they sort last.
                colors[i] = cbLEDs[i].SelectedIndex > -1 ? opticalPropertieses[cbLEDs[i].SelectedIndex].ColorRgb : 0xffffff;
                waveLengths[i] = cbLEDs[i].SelectedIndex > -1 ? opticalPropertieses[cbLEDs[i].SelectedIndex].WaveLength_nm : 0;
            }
            // Same descending-wavelength order as btWrite_Click, so the preview shows which colour
            // will land on which channel after writing; colours are swapped alongside their
            // wavelengths.
            for (int i = 0; i < current_number_of_leds; i++)
            {
                for (int j = i+1; j < current_number_of_leds; j++)
                {
                    if (waveLengths[j] > waveLengths[i])
                    {
                        swap = waveLengths[j];
                        waveLengths[j] = waveLengths[i];
                        waveLengths[i] = swap;
                        swap = colors[j];
                        colors[j] = colors[i];
                        colors[i] = swap;
                    }
                }
            }
            
            SolidBrush[] brc = new SolidBrush[current_number_of_leds];
            for (int i = 0; i < current_number_of_leds; i++)
                brc[i] = new SolidBrush(Color.FromArgb(255, (int)(colors[i] & 0x00ff0000) >> 16, (int)(colors[i] & 0x0000ff00) >> 8, (int)(colors[i] & 0x000000ff)));

            g.Clear(Color.White);
            p.Width = 7;
            g.DrawRectangle(p, 0, 0, pictureBox1.Width, pictureBox1.Height-10);

            // connections
            p.Width = 5;
            // Connector boxes sit on the bottom edge at 60% and 30% of the width, labelled to
            // their right and left respectively.
            g.DrawRectangle(p, 0.6f * pictureBox1.Width, pictureBox1.Height - 10, 12, 10);
            g.DrawString("USB", fs, b, 0.6f * pictureBox1.Width + 18, pictureBox1.Height - 7);
            g.DrawRectangle(p, 0.3f * pictureBox1.Width, pictureBox1.Height - 10, 10, 10);
            g.DrawString("Power", fs, b, 0.3f * pictureBox1.Width - 30, pictureBox1.Height - 7);

            // LED
            p.Width = 5;
            g.DrawEllipse(p, 20, 20, pictureBox1.Width-40, pictureBox1.Height-40);
            // LED dots are laid out only for one or three channels; any other count draws the
            // housing and ring without dots.
            if (current_number_of_leds == 1)
            {
                g.FillEllipse(brc[0], (float)(centerX - 0.5 * radLED), (float)(centerY - 1 * radLED-5), (float)radLED, (float)radLED);
                var sf = g.MeasureString("Ch.", f);
                g.DrawString("Ch", f, b, (float)(centerX - 0.5 * sf.Width), (float)(centerY - 0.5 * radLED - radChannel-5 - sf.Height));
            }
            else if (current_number_of_leds == 3)
            {
                g.FillEllipse(brc[0], (float)(centerX - 0.5 * radLED), (float)(centerY - 0.5 * radLED - radChannel-5), (float)radLED, (float)radLED);
                g.FillEllipse(brc[1], (float)(centerX - 0.5 * radLED + radChannel+5), (float)(centerY - 0.5 * radLED + radChannel), (float)radLED, (float)radLED);
                g.FillEllipse(brc[2], (float)(centerX - 0.5 * radLED - radChannel-5), (float)(centerY - 0.5 * radLED + radChannel), (float)radLED, (float)radLED);

                var sf = g.MeasureString("Ch.0", f);
                g.DrawString("Ch.0", f, b, (float)(centerX - 0.5 * sf.Width), (float)(centerY - 0.5 * radLED - radChannel - 5 - sf.Height));
                g.DrawString("Ch.1", f, b, (float)(centerX - 0.5 * radLED + radChannel + 0.5*sf.Width), (float)(centerY - 0.5 * radLED + radChannel +2 - sf.Height));
                g.DrawString("Ch.2", f, b, (float)(centerX - 0.5 * radLED - radChannel - 0.5 * sf.Width), (float)(centerY - 0.5 * radLED + radChannel + 2 - sf.Height));
            }


            pictureBox1.Image = bmp;
            // With zero channels the loop never runs and Write is enabled.
            bool allFilled = true;
            for (int i = 0; i < current_number_of_leds; i++)
                allFilled = allFilled && (cbLEDs[i].SelectedIndex > -1);
            btWrite.Enabled = allFilled;
        }

        /// <summary>
        /// Only updates the label; the slider value is read later by btTest_Click when building the
        /// pulse amplitude.
        /// </summary>
        private void sbBrightness_Scroll(object sender, ScrollEventArgs e)
        {
            lbBrightness.Text = "Test brightness: " + sbBrightness.Value.ToString() + "% of permanent current";
        }
    }
}

#pragma warning restore 1591
