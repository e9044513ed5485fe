/*
 * Binds a ComboBox's selected index to a bit field of a device register. The index is written with
 * a read-modify-write, and on refresh the field value becomes the index.
 */
using System.Windows.Forms;
using Mcs.Usb;

namespace TalvoTro
{
    public class RegisterToComboBox: RegisterToGuiElement
    {
        private readonly ComboBox cb;
        private readonly int startpos;
        private readonly uint mask;

        public RegisterToComboBox(RegisterList registerList, ComboBox cb, uint register, int startpos, int length, bool doDeviceRead = false)
            :base(registerList, register, doDeviceRead)
        {
            this.cb = cb;
            this.startpos = startpos;
            // For length 3 and startpos 4: (1<<3)-1 = 7, shifted gives 0x70. Shifting a long lets
            // length 32 produce 0xFFFFFFFF.
            mask = ((uint)(1L << length) - 1) << this.startpos;
        }

        internal override bool ToDevice(CMcsUsbNet device)
        {
            if (UpdateInProgress) return false;
            // Masking drops index bits that do not fit the field. With no selection (-1), every
            // field bit ends up set, for example 0x70.
            var newBits = ((uint)(cb.SelectedIndex << this.startpos)) & this.mask;
            // Clears only this field in the register value read back, so other bits of the
            // register are kept.
            var val = device.ReadRegister(this.RegisterList.RegisterBaseDelegate() + Register) & ~mask;
            val |= newBits;
            device.WriteRegister(this.RegisterList.RegisterBaseDelegate() + Register, val);
            return true;
        }

        internal override void FromDevice(CMcsUsbNet device)
        {
            var val = device.ReadRegister(this.RegisterList.RegisterBaseDelegate() + Register);
            UpdateInProgress = true;
            try
            {
                // A field value with no matching item makes this assignment throw. The finally
                // still clears the flag, so later user changes are written again.
                cb.SelectedIndex = (int)((val & mask) >> this.startpos);
            }
            finally
            {
                UpdateInProgress = false;
            }
        }

        internal override bool CheckSender(object sender)
        {
            return this.cb == sender;
        }
    }
}
