/*
 * Binds a TextBox to a bit field of a device register. A set button triggers a parse and a
 * read-modify-write of the field. FromDevice extracts the field and formats it into the box. The
 * format and parse delegates default to hex, and ShowRaw forces hex.
 */
using System.Windows.Forms;
using System.Drawing;

using Mcs.Usb;

namespace TalvoTro
{
    public class RegisterToTextBox: RegisterToGuiElement
    {
        private readonly TextBox tb;
        private readonly int startpos, length;
        private readonly uint mask;
        private readonly Button setButton;

        private readonly PreFromDelegate preFromDelegate;
        private readonly object preFromDelegateInfo;

        private readonly FormatDelegate formatDelegate;
        private readonly ParseDelegate parseDelegate;

        public RegisterToTextBox(RegisterList registerList, TextBox tb, uint register, int startpos, int length,
                                    FormatDelegate formatDelegate=null, Button setButton = null, ParseDelegate parseDelegate = null, bool doDeviceRead = false,
                                    PreFromDelegate preFromDelegate = null, object preFromDelegateInfo = null)
            : base(registerList, register, doDeviceRead)
        {
            this.tb = tb;
            this.startpos = startpos;
            this.length = length;

            this.preFromDelegate = preFromDelegate;
            this.preFromDelegateInfo = preFromDelegateInfo;

            this.formatDelegate = formatDelegate ?? FormatFunction.Hex;
            this.parseDelegate = parseDelegate ?? ParseFunction.Hex;

            this.setButton = setButton;
            // The mask has length ones starting at startpos: length 8 at startpos 8 gives 0xFF00.
            mask = ((uint)(1L << length) - 1) << this.startpos;
        }

        internal override bool ToDevice(CMcsUsbNet device)
        {
            if (this.UpdateInProgress) return false;
            
            try
            {
                // The shift binds tighter than &, so the parsed value is shifted and then masked.
                // With startpos 8 and length 8, text "1AB" gives 0x1AB00 & 0xFF00 = 0xAB00,
                // dropping digits beyond the field.
                var newBits = (RegisterList.ShowRaw ? ParseFunction.Hex(tb.Text) : parseDelegate(tb.Text)) << this.startpos & this.mask;
                var val = device.ReadRegister(this.RegisterList.RegisterBaseDelegate() + Register) & ~mask;
                val |= newBits;
                device.WriteRegister(this.RegisterList.RegisterBaseDelegate() + Register, val);
                // A successful write clears any red left by an earlier failed entry.
                tb.BackColor = Color.White;
            }
            catch
            {
                // Any parse or device exception marks the box red and skips the refresh.
                tb.BackColor = Color.Red;
                return false;
            }
            // Only elements added with doDeviceRead ask RegisterList to re-read every control.
            return DoDeviceRead;
        }

        internal override void FromDevice(CMcsUsbNet device)
        {
            // The optional hook gets the device and its info object before the register is read.
            if (preFromDelegate != null) preFromDelegate(device, preFromDelegateInfo);
            
            int value = (int)((device.ReadRegister(this.RegisterList.RegisterBaseDelegate() + Register) & mask) >> this.startpos);
            // Raw mode shows as many hex digits as the field length needs.
            tb.Text =  RegisterList.ShowRaw ? FormatFunction.Hex(value, length) : formatDelegate(value, this.length);
        }

        internal override bool CheckSender(object sender)
        {
            return this.setButton == sender;
        }
    }
}
