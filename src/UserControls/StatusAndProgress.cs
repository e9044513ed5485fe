using System.Windows.Forms;

namespace TalvoTro.UserControls
{
    public partial class StatusAndProgress : UserControl
    {
        public StatusAndProgress() { }
        public void SetStatusText(string text) { }
        public void SetProgress(int progress) { }
        public void FixWidth() { }
    }
}
