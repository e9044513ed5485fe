using System.Windows.Forms;
using TalvoTro.DataStructures;

namespace TalvoTro.Dialogs
{
    public class FirmwareFolderSelection : Form
    {
        public FirmwareFolderSelection(ConfigurationConnector configurationConnector) { }
        public FirmwareFolderType FirmwareFolderType { get; set; }
        public string CustomFolder { get; set; }
    }
}
