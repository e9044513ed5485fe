using System.Windows.Forms;
using TalvoTro.DataStructures;

namespace TalvoTro.UserControls
{
    public partial class FirmwareVersionAndUpdateLine : UserControl
    {
        public FirmwareCodeEntry firmwareCodeEntry;
        public event Mcs.Usb.OnUpdateFirmwareStatusChange OnUpdateFirmwareStatusChangeEvent;
        public event Mcs.Usb.OnUpdateFirmwareProgress OnUpdateFirmwareProgressEvent;
        public delegate void UpdateLineDelegate(FirmwareVersionAndUpdateLine line);
        public event UpdateLineDelegate UpdateLine;
        public void ReadDevice() { }
        public void UpdateFileVersion(bool force) { }
    }
}
