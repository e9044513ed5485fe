/*
 * Binds Windows Forms controls to bit fields of device registers. Each Add method wraps a control
 * in a RegisterToGuiElement and hooks the control's click or change event to WriteToDevice.
 * WriteToDevice finds the elements whose CheckSender matches the event source and lets each write
 * its field through the DeviceConnector. If an element asks for it, ReadFromDevice then refreshes
 * every bound control from the device. All register numbers are offsets from whatever
 * RegisterBaseDelegate returns when an access happens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mcs.Usb;

namespace TalvoTro
{
    public class RegisterList
    {
        /// <summary>
        /// Holds every binding in the order added; both ReadFromDevice and WriteToDevice walk the
        /// whole list.
        /// </summary>
        protected readonly List<RegisterToGuiElement> ListOfGuiElements;
        internal readonly DeviceConnector deviceConnector;
        public readonly RegisterBaseDelegate RegisterBaseDelegate;

        /// <summary>
        /// When true, RegisterToTextBox ignores its own format and parse delegates and shows and
        /// accepts plain hex instead.
        /// </summary>
        public bool ShowRaw { get; set; } = false;
        
        /// <summary>
        /// This is the fallback base when no delegate is given, so register numbers act as absolute
        /// addresses.
        /// </summary>
        uint DefaultRegisterBase()
        {
            return 0;
        }

        public RegisterList(DeviceConnector deviceConnector, RegisterBaseDelegate registerBaseDelegate = null)
        {
            this.deviceConnector = deviceConnector;

            // Elements call this delegate on every read and write, so a base that changes later
            // re-targets all bindings without re-adding them.
            this.RegisterBaseDelegate = registerBaseDelegate ?? this.DefaultRegisterBase;

            ListOfGuiElements = new List<RegisterToGuiElement>();
        }

        public void AddTextBox(TextBox tb, uint register,
                               FormatDelegate formatDelegate = null, Button setButton = null,
                               ParseDelegate parseDelegate = null,
                               bool doDeviceRead = true)
        {
            // Binds the whole 32-bit register, starting at bit 0, with no pre-read hook.
            this.AddTextBox(tb, register, 0, 32,
                       formatDelegate, setButton,
                       parseDelegate, doDeviceRead,
                       null, null);
        }

        public void AddTextBox(TextBox tb, uint register, int startpos, int length,
                               FormatDelegate formatDelegate = null, Button setButton = null,
                               ParseDelegate parseDelegate = null,
                               bool doDeviceRead = true,
                               PreFromDelegate preFromDelegate = null, object preFromDelegateInfo = null)
        {
            ListOfGuiElements.Add(new RegisterToTextBox(this, tb, register,
                                                         startpos, length,
                                                         formatDelegate, setButton,
                                                         parseDelegate, doDeviceRead,
                                                         preFromDelegate, preFromDelegateInfo));
            if (setButton != null)
            {
                // Removing the handler before adding it keeps a single handler when several text
                // boxes share one set button. One click then writes every text box bound to that
                // button, because WriteToDevice matches elements by sender.
                setButton.Click -= WriteToDevice;
                setButton.Click += WriteToDevice;
            }
        }

        public void AddTextBoxes(TextBox[] tbList, uint register, int startpos, int length,
                                 FormatDelegate formatDelegate = null, Button setButton = null,
                                 ParseDelegate parseDelegate = null,
                                 bool doDeviceRead = true)
        {
            foreach (var tb in tbList)
            {
                // register++ steps the address per box. For register 0x20 with three boxes, the
                // boxes get 0x20, 0x21 and 0x22, all with the same bit field.
                this.AddTextBox(tb, register++, startpos, length,
                           formatDelegate, setButton,
                           parseDelegate, doDeviceRead);
            }
        }

        internal void AddCheckBox(CheckBox checkbox, uint register, int pos, bool readWrite = true)
        {
            // This overload ORs in no extra bits (setmask 0). With readWrite false, the box cannot
            // be clicked and no write handler is attached, so it only displays the bit.
            ListOfGuiElements.Add(new RegisterToCheckBox(this, checkbox, register, pos, 0, false));
            checkbox.AutoCheck = readWrite;
            if (readWrite)
                checkbox.CheckedChanged += WriteToDevice;
        }
        internal void AddCheckBox(CheckBox checkbox, uint register, int pos, uint setmask, bool readWrite = true)
        {
            // setmask is ORed into the register on every write from this box.
            ListOfGuiElements.Add(new RegisterToCheckBox(this, checkbox, register, pos, setmask, false));
            checkbox.AutoCheck = readWrite;
            if (readWrite)
                checkbox.CheckedChanged += WriteToDevice;
        }

        public void AddButton(Button button, uint register, uint value = 1, int startpos = 0, int length = 32)
        {
            // The button writes the fixed value into the field and shows nothing on read-back.
            ListOfGuiElements.Add(new RegisterToValue(this, button, register, value, startpos, length));
            button.Click -= WriteToDevice;
            button.Click += WriteToDevice;
        }

        public void AddComboBox(ComboBox box, uint register, int startpos, int length, bool readWrite = true)
        {
            ListOfGuiElements.Add(new RegisterToComboBox(this, box, register, startpos, length, readWrite));
            // readWrite is passed on as the element's doDeviceRead flag; the change handler is
            // attached either way.
            box.SelectedIndexChanged += WriteToDevice;
        }

        #region Data Handling

        internal void ReadFromDevice()
        {
            // All elements are refreshed inside a single Send, in list order.
            deviceConnector.Send<CMcsUsbNet>(device =>
            {
                foreach (var registerToGui in ListOfGuiElements)
                    registerToGui.FromDevice(device);
            });
        }

        protected void WriteToDevice(object sender, EventArgs e)
        {
            // The lambda captures doRead. Each matching element's result overwrites it, so the
            // last matching element in list order decides whether the refresh runs.
            bool doRead = false;

            foreach (var reg in ListOfGuiElements)
            {
                if (reg.CheckSender(sender))
                {
                    // Each matching element gets its own Send call.
                    deviceConnector.Send<CMcsUsbNet>(device =>
                    {
                        doRead = reg.ToDevice(device);
                    });
                }
            }

            // The refresh re-reads every bound control, not just the sender, so other fields that
            // share the written register show their current values too.
            if (doRead)
                ReadFromDevice();
        }
        #endregion
    }
}
