/*
 * Shows a group box for each of nine IFB digital targets to pick the source that drives it, all
 * bound to one register list that talks to the device. The boxes are created on first show, once
 * the source enumeration for the product id is chosen. Selecting the panel or pressing Refresh
 * rereads that register list.
 */
using System;
using System.Windows.Forms;
using Mcs.Usb;
using TalvoTro.DataStructures;
using TalvoTro.HelperFunctions;
using TalvoTro.UserControls;

namespace TalvoTro.DeviceControls
{
    public partial class IFB_DigitalSource : UserControl, IDeviceControlBase
    {
        /// <summary>
        /// This is null until FirstShown creates it, and ReadDevice relies on that having happened.
        /// </summary>
        private RegisterList registerList;
        public DeviceControlBase DeviceControl { get; }

        /// <summary>
        /// Panel listed as "Digital Source" for IFB devices: which source drives each bit of every
        /// digital target.
        /// </summary>
        public IFB_DigitalSource(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "Digital Source", new[] { "IFB" });
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;
        }

        /// <summary>
        /// The targets are built on first show because their source lists follow the connected
        /// device: the MEA2100 family (as in DSP), W2100 (0xC248) or the general case.
        /// </summary>
        private void FirstShown()
        {
            int product = (int)DeviceControl.DeviceConnector.DeviceEntry.DeviceId.IdProduct;
            Type deviceType = typeof(DigitalSourceEnumNet);
            // Any other product id keeps the general DigitalSourceEnumNet. The two checks cannot
            // both match, so their order does not matter.
            if (product == 0xC541 || product == 0xC544)
                deviceType = typeof(MEA2100DigitalSourceEnumNet);
            if (product == 0xC248)
                deviceType = typeof(W2100DigitalSourceEnumNet);

            registerList = new RegisterList(DeviceControl.DeviceConnector);
            IFBDigital[] targets = { new IFBSTGTrigger1(deviceType), new IFBSTGTrigger2(deviceType), new IFBDigitalOut(deviceType),
                new IFBDigDataToUSBA(deviceType), new IFBDigDataToUSBB(deviceType), new IFBStartDACQGateTrig(deviceType),
                new IFBDigOutStimulator(deviceType), new IFBConfIDIncrEU1(deviceType), new IFBConfIDIncrEU2(deviceType) };

            int y = btRefresh.Bottom + 6;
            // The targets are stacked in array order, and every box is bound to the shared
            // register list and takes its source names from IFBDigital.GetDigitalSourceName.
            foreach (var target in targets)
            {
                var groupBox = new IFBDigitalGroupBox { Location = new System.Drawing.Point(3, y) };
                Controls.Add(groupBox);
                groupBox.FirstShown(registerList, IFBDigital.GetDigitalSourceName, target, IFBDigital.PrepareForReadSource);
                y += groupBox.Height;
                // Width is overwritten on each pass, so the panel ends up as wide as the last box
                // reaches.
                Width = groupBox.Right;
            }
            Height = y;
        }

        private void SelectedEvent()
        {
            ReadDevice();
        }

        private void ReadDevice()
        {
            // One read of the shared register list serves every group box bound to it.
            registerList.ReadFromDevice();
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }
    }
}
