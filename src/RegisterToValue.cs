/*
 * Binds a Button to writing a fixed value into a register bit field. There is nothing to display,
 * so FromDevice does nothing.
 */
using System.Windows.Forms;

using Mcs.Usb;

namespace TalvoTro
{
    public class RegisterToValue : RegisterToGuiElement
    {
        private readonly uint value;
        private readonly int startpos;
        private readonly uint mask;
        private readonly Button button;

        public RegisterToValue(RegisterList registerList, Button button, uint register, uint value, int startpos, int length)
            : base(registerList, register, false)
        {
            this.button = button;
            this.value = value;
            this.startpos = startpos;
            this.mask = (((uint)(1L << length) - 1) << startpos);
        }

        internal override bool ToDevice(CMcsUsbNet device)
        {
            if (this.UpdateInProgress) return false;
            // Example with value 1, startpos 4 and length 1: the mask is 0x10 and newBits is 0x10.
            // A value wider than the field is cut to the field.
            var newBits = (value << this.startpos) & this.mask;
            var val = device.ReadRegister(this.RegisterList.RegisterBaseDelegate() + Register)
                              & ~mask;
            val |= newBits;
            device.WriteRegister(this.RegisterList.RegisterBaseDelegate() + Register, val);
            // Returning true makes RegisterList re-read all controls, even though this element was
            // built with doDeviceRead false.
            return true;
        }

        internal override void FromDevice(CMcsUsbNet device)
        {
        }

        internal override bool CheckSender(object sender)
        {
            return this.button == sender;
        }
    }
}
