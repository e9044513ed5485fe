/*
 * Binds one CheckBox to a single bit of a device register. FromDevice sets the box from that bit.
 * ToDevice does a read-modify-write that sets or clears the bit to match the box and ORs in a
 * fixed extra mask.
 */
using System.Windows.Forms;

using Mcs.Usb;

namespace TalvoTro
{
    public class RegisterToCheckBox: RegisterToGuiElement
    {
        private readonly CheckBox cb;
        private readonly int pos;
        private readonly uint setmask;

        internal RegisterToCheckBox(RegisterList registerList, CheckBox cb, uint register, int pos, uint setmask, bool doDeviceRead = false)
            :base(registerList, register, doDeviceRead)
        {
            this.cb = cb;
            this.pos = pos;
            this.setmask = setmask;
        }

        internal override bool ToDevice(CMcsUsbNet device)
        {
            // Setting Checked in FromDevice raises CheckedChanged, which RegisterList wires to a
            // write. This flag stops that refresh from writing back.
            if (UpdateInProgress) return false;
            var val = device.ReadRegister(this.RegisterList.RegisterBaseDelegate() + Register);
            val &= ~(1u << this.pos);
            val |= (uint)((this.cb.Checked ? 1 : 0) << this.pos);
            // Example with pos 3, setmask 0x1 and register value 0x10, box checked: clearing bit 3
            // leaves 0x10, setting it gives 0x18, and the mask makes 0x19.
            val |= setmask;
            device.WriteRegister(this.RegisterList.RegisterBaseDelegate() + Register, val);
            // Always returning true asks RegisterList to re-read all controls after the write.
            return true;
        }

        internal override void FromDevice(CMcsUsbNet device)
        {
            var val = device.ReadRegister(this.RegisterList.RegisterBaseDelegate() + Register);
            UpdateInProgress = true;
            this.cb.Checked = ((int)val & (1 << pos)) != 0;
            UpdateInProgress = false;
        }

        internal override bool CheckSender(object sender)
        {
            return cb == sender;
        }
    }
}
