using System.Windows.Forms;

namespace TalvoTro.UserControls
{
    /// <summary>
    /// Shows the status text and progress of a firmware update.
    /// </summary>
    public partial class StatusAndProgress : UserControl
    {
        public StatusAndProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The update runs on the UI thread, so the label is repainted at once.
        /// </summary>
        public void SetStatusText(string text)
        {
            lbStatus.Text = text;
            lbStatus.Refresh();
        }

        public void SetProgress(int progress)
        {
            progressBar.Value = progress;
            progressBar.Refresh();
        }

        /// <summary>
        /// Widens the control to its parent, keeping the same margin on both sides.
        /// </summary>
        public void FixWidth()
        {
            Width = Parent.ClientSize.Width - 2 * Left;
        }
    }
}
