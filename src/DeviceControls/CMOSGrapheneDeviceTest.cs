/*
 * A debug panel that runs a data acquisition on a graphene ASIC device. Start fetches the
 * connected device, stops any running acquisition, subscribes to its data and error events, sets
 * one region of interest and one enabled channel group, sizes the channel block from the reported
 * layout, and then starts. Stop ends the acquisition and disposes the device. The device is held
 * in meaUsbDevice between the two clicks, so Stop does nothing unless a Start succeeded first.
 * Selecting the panel or pressing Refresh reads registers through registerList.
 */
using TalvoTro.DataStructures;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalvoTro.DeviceControls
{
    public partial class CMOSGrapheneDeviceTest : UserControl, IDeviceControlBase
    {
        private readonly RegisterList registerList;
        /// <summary>
        /// Set by Start_DACQ and cleared by bStop_Click; null means no device is held, which makes
        /// Stop return at once.
        /// </summary>
        Mcs.Usb.CCMOSMeaDeviceNet meaUsbDevice;

        private const int DataChunckSize = 10000;
        /// <summary>
        /// Samples per channel in one block, as GetChannelLayout reported it during the last start.
        /// </summary>
        private int BlockSize;

        public DeviceControlBase DeviceControl { get; }

        public CMOSGrapheneDeviceTest(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "DeviceTest", new[] { "Debug" });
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


        /// <summary>
        /// Falls back to defaultResult when the text does not parse as an Int32, and writes that
        /// value back into the box; for example, text "abc" with default 5 leaves the box showing 5
        /// and returns 5.
        /// </summary>
        private int ToInt32(TextBox tb, int defaultResult)
        {
            if (!Int32.TryParse(tb.Text, out var result))
            {
                tb.Text = defaultResult.ToString();
                return defaultResult;
            }

            return result;
        }

        private void bStart_Click(object sender, EventArgs e)
        {
            Start_DACQ();
        }

        private bool Start_DACQ()
        {
            // With no device connected, meaUsbDevice ends up null and the method returns false
            // before anything else is changed.
            meaUsbDevice = DeviceControl.DeviceConnector.GetConnectedDevice<Mcs.Usb.CGrapheneASICDeviceNet>(true);
            if (meaUsbDevice == null) return false;

            // Any running acquisition is stopped before the handlers are attached and the channel
            // layout is changed.
            meaUsbDevice.SendStopDacq();
            meaUsbDevice.ChannelDataEvent += device_ChannelDataEvent;
            meaUsbDevice.ErrorEvent += device_ErrorEvent;

            var roiList = new Dictionary<int, Mcs.Usb.CCMOSMeaDeviceNet.CRegionOfInterestRect> { { 1, new Mcs.Usb.CCMOSMeaDeviceNet.CRegionOfInterestRect(1,1,64,32) } };
            List<bool> groupEnabled = null;
            groupEnabled = new List<bool> { false, true, false, false};

            meaUsbDevice.SetRegionOfInterests(roiList);
            meaUsbDevice.CMosMea.EnableChannelsInGroup(Mcs.Usb.DacqGroupChannelEnumNet.AllChannelsGroupNumber, groupEnabled);
            // The layout is read after the region and group settings are applied. Its group count,
            // group channel size and samples per channel feed both the channel block and the
            // checksum setup below.
            meaUsbDevice.GetChannelLayout(out _, out _, out var _channelBlockGroups, out var _channelBlockGroupChannelSize, out var _samplesPerChannelInBlock);
            BlockSize = _samplesPerChannelInBlock;

            meaUsbDevice.UpdateChannelBlock(150000, DataChunckSize, _samplesPerChannelInBlock);
            meaUsbDevice.ChannelBlock_SetCheckChecksum((uint)_channelBlockGroups, (uint)_channelBlockGroupChannelSize);

            meaUsbDevice.StartDacq();
            return true;
        }
        


        private class Data
        {
            public Dictionary<int, short[][]> Frames { get; set; }
            public Dictionary<int, uint[]> Digital { get; set; }
            public Dictionary<int, uint[]> StgSideband { get; set; }
            public Dictionary<int, int[]> Auxiliary { get; set; }
            public Dictionary<int, int[]> BathCurrent { get; set; }
            public Dictionary<int, int[]> Col2Current { get; set; }
            public Dictionary<int, int[]> ChipTemperature { get; set; }

            public Data()
            {
                Frames = new Dictionary<int, short[][]>();
                Digital = new Dictionary<int, uint[]>();
                StgSideband = new Dictionary<int, uint[]>();
                Auxiliary = new Dictionary<int, int[]>();
                BathCurrent = new Dictionary<int, int[]>();
                Col2Current = new Dictionary<int, int[]>();
                ChipTemperature = new Dictionary<int, int[]>();
            }
        }
        private void device_ErrorEvent(string msg, int action)
        {

        }
        /// <summary>
        /// Each callback builds a new Data and fills only Frames, from the numFrames frames this
        /// event reports.
        /// </summary>
        private void device_ChannelDataEvent(Mcs.Usb.CMcsUsbDacqNet dacq, int CbHandle, int numFrames)
        {

            // Process data
            var data = new Data();
            data.Frames = meaUsbDevice.GetCMOSDataDictionary(numFrames, out var _);
        }

        private void bStop_Click(object sender, EventArgs e)
        {
            if (meaUsbDevice == null) return;
            meaUsbDevice.StopDacq();
            // The connector disconnects and disposes the device. Clearing the field then makes a
            // second Stop return early, and the next Start fetches the device again.
            DeviceControl.DeviceConnector.DisconnectAndDisposeDevice(meaUsbDevice);
            meaUsbDevice = null;
        }
    }
}
