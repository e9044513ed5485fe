using System.Windows.Forms;
using TalvoTro.DataStructures;

namespace TalvoTro.UserControls
{
    public partial class FirmwareVersionAndUpdateGroup : UserControl
    {
        public FirmwareVersionAndUpdateGroup() { }
        public FirmwareVersionAndUpdateGroup(DeviceControlBase deviceControl) { }
        public void SetTitle(string title) { }
        public FirmwareVersionAndUpdateLine InsertLine(DeviceControlBase deviceControl, FirmwareCodeEntry firmwareCodeEntry) { return null; }
    }
}
