using System.Windows.Forms;

namespace TalvoTro.Dialogs
{
    public partial class DeviceControlMatrixOrder : Form
    {
        public DeviceControlMatrixOrder(DeviceConnector deviceConnector) { }
    }
}
