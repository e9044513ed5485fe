/*
 * Base for bindings between a GUI control and a device register field. Subclasses implement
 * ToDevice to write, returning whether RegisterList should re-read all controls. They implement
 * FromDevice to refresh the control, and CheckSender to say whether an event came from their
 * control.
 */
using System;
using System.Windows.Forms;

using Mcs.Usb;

namespace TalvoTro
{
    public abstract class RegisterToGuiElement
    {
        protected RegisterList RegisterList;
        protected bool UpdateInProgress = false;
        protected readonly UInt32 Register;
        internal readonly bool DoDeviceRead;

        internal abstract bool ToDevice(CMcsUsbNet device);
        internal abstract void FromDevice(CMcsUsbNet device);
        internal abstract bool CheckSender(object sender);

        protected RegisterToGuiElement(RegisterList registerList, uint register, bool doDeviceRead)
        {
            RegisterList = registerList;
            Register = register;
            DoDeviceRead = doDeviceRead;
        }
    }
}
