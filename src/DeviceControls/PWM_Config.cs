/*
 * Edits the PWM dead times and enable bits of the target unit chosen in the combo box. The
 * constructor builds a RegisterList whose base address comes from the combo through
 * PwmBaseDelegate. On first show the combo is filled and the text and check boxes are bound to
 * register offsets. After that, selecting the control, pressing Refresh or changing the target
 * each call ReadDevice, which reloads the bound values and hides channels the status register
 * marks unavailable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DataStructures;

namespace TalvoTro.DeviceControls {
    public partial class PWM_Config : UserControl, IDeviceControlBase {
        private readonly RegisterList registerList;

        public DeviceControlBase DeviceControl { get; }

        #region Base Class Implementation

        public PWM_Config( DeviceControlBaseCollection deviceControlBaseCollection) {
            InitializeComponent();
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "PWM Config", new[] { "IFB" });
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;
            registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector, PwmBaseDelegate);
        }

        /// <summary>
        /// Returns the Key of the selected entry; unboxing to uint needs the combo already bound,
        /// since SelectedValue is null before that.
        /// </summary>
        private uint PwmBaseDelegate() {
            return (uint) cbTarget.SelectedValue;
        }

        private void FirstShown() {
            Dictionary<uint, string> targetAddresses = new Dictionary<uint, string>();
            // The product id picks one of two address maps; each key is a base address to which
            // register offsets are added, so Satellite 1 reads its status from 0xD000 + 0x24 =
            // 0xD024.
            if ((int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct == 49736) {
                targetAddresses.Add(0xc000, "Base Unit");
                targetAddresses.Add(0xD000, "Satellite 1");
                targetAddresses.Add(0xE000, "Satellite 2");
                targetAddresses.Add(0xF000, "Satellite 3");
            } else {
                targetAddresses.Add(0x0000,"Interfaceboard");    
                targetAddresses.Add(0x8000,"Headstage 1");
                targetAddresses.Add(0xC000,"Headstage 2");
            }
            cbTarget.DisplayMember = "Value";
            cbTarget.ValueMember = "Key";
            cbTarget.DataSource = new BindingSource(targetAddresses, null);
            cbTarget.SelectedIndex = 0;
            // All three dead-time boxes share register 0x28 and the Set button, told apart by the
            // arguments 0, 8 and 16.
            registerList.AddTextBox(tbPwm0DeadTime, 0x28, 0, 7, null, btnSetDeadTime);
            registerList.AddTextBox(tbPwm1DeadTime, 0x28, 8, 7, null, btnSetDeadTime);
            registerList.AddTextBox(tbPwm2DeadTime, 0x28, 16, 7, null, btnSetDeadTime);
            registerList.AddCheckBox(cbPwm0Enable, 0x24, 0);
            registerList.AddCheckBox(cbPwm1Enable, 0x24, 1);
            registerList.AddCheckBox(cbPwm2Enable, 0x24, 2);

        }
        private void SelectedEvent() {
            ReadDevice();
        }

        #endregion

        #region Function

        private void ReadDevice() {

            registerList.ReadFromDevice();
            DeviceControl.DeviceConnector.Send<CMcsUsbNet>(delegate(CMcsUsbNet usbDevice) {
                bool[] available = new bool[3];
                // A channel is available when its bit 16+i is clear: status 0x00020000 sets bit
                // 17, so channel 1 is hidden and channels 0 and 2 stay visible.
                uint statusRegister = usbDevice.ReadRegister(PwmBaseDelegate() + 0x24);
                for (int i = 0; i < 3; i++) {
                    available[i] = (((statusRegister >> (16 + i)) & 0x1) == 0);
                }

                uint configRegister = usbDevice.ReadRegister(PwmBaseDelegate() + 0x28);
                
                lblPwm0.Visible = available[0];
                lblPwm1.Visible = available[1];
                lblPwm2.Visible = available[2];
                cbPwm0Enable.Visible = available[0];
                cbPwm1Enable.Visible = available[1];
                cbPwm2Enable.Visible = available[2];
                tbPwm0DeadTime.Visible = available[0];
                tbPwm1DeadTime.Visible = available[1];
                tbPwm2DeadTime.Visible = available[2];

            });
        }

        #endregion

        #region Events
        private void btRefresh_Click(object sender, EventArgs e) {
            ReadDevice();
        }

        private void cbTarget_SelectedIndexChanged(object sender, EventArgs e) {
            ReadDevice();
        }
        #endregion
    }
}
