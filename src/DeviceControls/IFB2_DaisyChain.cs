/*
 * Shows the daisy-chain values of an IFB device in the designer's text boxes. On first show the
 * five boxes are registered with a RegisterList. Selecting the control or clicking Refresh then
 * calls ReadFromDevice to fill them. The two trigger-data boxes can be written back through their
 * S buttons. The two chain-data boxes only display.
 */
using System;
using System.Windows.Forms;
using TalvoTro.DataStructures;
using TalvoTro.HelperFunctions;

namespace TalvoTro.DeviceControls
{
    public partial class IFB2_DaisyChain : UserControl, IDeviceControlBase
    {
        private readonly RegisterList registerList;
        public DeviceControlBase DeviceControl { get; }

        public IFB2_DaisyChain(DeviceControlBaseCollection deviceControlBaseCollection)
        {
            InitializeComponent();
            DeviceControl = new DeviceControlBase(this, deviceControlBaseCollection, "Daisy Chain", new[] { "IFB" }, GroupIdentifier.Groups.IFB2_Multiboot_Group);
            DeviceControl.FirstShown += FirstShown;
            DeviceControl.SelectedEvent += SelectedEvent;
            registerList = new RegisterList(deviceControlBaseCollection.DeviceConnector, null);
        }
        private void FirstShown()
        {
            // Uses its own formatter, which prints the value in decimal. It has no set button or
            // parser, so it is display only.
            registerList.AddTextBox(tBPositionInDaisyChain, 3872, (value, length) => string.Format("{0}", value), null, null, true);
            // Pairing the box with its S button and ParseFunction.Hex lets the user write a hex
            // value back.
            registerList.AddTextBox(tBTriggerData1, 3873, 0, 32, FormatFunction.Hex, btSettBTriggerData1, ParseFunction.Hex, true);
            registerList.AddTextBox(tBTriggerData2, 3874, 0, 32, FormatFunction.Hex, btSettBTriggerData2, ParseFunction.Hex, true);
            // Passes a null button and parser, and the box is ReadOnly in the designer, so chain
            // data can only be read.
            registerList.AddTextBox(tBChainData1, 3876, 0, 32, FormatFunction.Hex, null, null, true);
            registerList.AddTextBox(tBChainData2, 3877, 0, 32, FormatFunction.Hex, null, null, true);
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
