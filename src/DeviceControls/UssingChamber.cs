using System;
using System.Windows.Forms;
using TalvoTro.DataStructures;
using TalvoTro.UserControls;

namespace TalvoTro.DeviceControls
{
    public partial class UssingChamber : UserControl, IDeviceControlBase
    {
        private readonly RegisterList registerList;
        public DeviceControlBase DeviceControl { get; }

        /// <summary>
        /// Panel listed as "Ussing Chamber" for IFB devices: the LVDS link status of each chamber.
        /// </summary>
        public UssingChamber(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "Ussing Chamber", new[] { "IFB" });
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;
            registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector);
        }

        /// <summary>
        /// One line per chamber; the line registers 776+chamber and 784+chamber leave room for
        /// eight chambers.
        /// </summary>
        private void FirstShown()
        {
            int y = btRefresh.Bottom + 6;
            for (int chamber = 0; chamber < 8; chamber++)
            {
                var line = new UssingChamberStatusLine(registerList, chamber) { Location = new System.Drawing.Point(3, y) };
                Controls.Add(line);
                y += line.Height;
            }
            Height = y;
        }

        private void SelectedEvent()
        {
            ReadDevice();
        }

        private void ReadDevice()
        {
            registerList.ReadFromDevice();
        }

        private void btRefresh_Click(object sender, EventArgs e)
        {
            ReadDevice();
        }
    }
}
