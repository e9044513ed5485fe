/*
 * A debug panel for the stimulus generator. One button builds a large multiplexed ushort pattern
 * and sends it; the other sends a start command. Each goes through a CStimulusFunctionNet made on
 * the device that the connector hands to the callback.
 */
using Mcs.Usb;
using TalvoTro.DataStructures;
using System;
using System.Windows.Forms;

namespace TalvoTro.DeviceControls
{
    public partial class HEKALIH30DeviceTest : UserControl, IDeviceControlBase
    {
        private readonly RegisterList registerList;

        public DeviceControlBase DeviceControl { get; }

        public HEKALIH30DeviceTest(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "HEKALIH30DeviceTest", new[] { "Debug" });
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;

            registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector);

        }

        #region IDeviceControl
        private void FirstShown()
        {

        }

        private void SelectedEvent()
        {
            ReadDevice();
        }

        private void ReadDevice()
        {
            registerList.ReadFromDevice();
        }
        #endregion

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }


        private void bSendSTGMuxData_Click(object sender, EventArgs e)
        {
            ushort[] DataToSend = new ushort[] { 13107, 52428, 43690, 21845, 13107, 52428 };

            // There are 268435456 entries, which is 2^28, so the array alone takes 512 MiB.
            int NrmuxOutChannels = 268435456;
            DataToSend = new ushort[NrmuxOutChannels];
            // Even indexes get Mc*2+4 wrapped to 16 bits (0→4, 40000→14468). Odd indexes above
            // 32766 get (Mc+1)>>15 (32767→1, 65535→2). Odd indexes up to 32766 stay 0.
            for (int Mc = 0; Mc < NrmuxOutChannels; Mc++)
            {
                if ((Mc % 2) == 0)
                {
                    DataToSend[Mc] = (ushort)((Mc * 2) + 4);
                }
                else if (Mc > 32766)
                {
                    DataToSend[Mc] = (ushort)((Mc + 1) >> 15);
                }
            }
            // The pattern is built on the calling thread before Send, and the lambda captures the
            // finished array.
            DeviceControl.DeviceConnector.Send <CMcsUsbNet>(uSBDevice =>
            {
                var STG = new Mcs.Usb.CStimulusFunctionNet(uSBDevice);
                STG.SendMultiplexedData(DataToSend);
            });
        }


        private void bSTGStart_Click(object sender, EventArgs e)
        {
            DeviceControl.DeviceConnector.Send<CMcsUsbNet>(uSBDevice =>
            {
                var STG = new Mcs.Usb.CStimulusFunctionNet(uSBDevice);
                STG.SendStart(1);
            });
        }
    }
}
