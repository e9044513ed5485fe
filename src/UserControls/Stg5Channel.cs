/*
 * Blank channel panel whose controls are internal, so the assembly can reach them.
 */
using System.Windows.Forms;


namespace TalvoTro.UserControls
{
    public partial class Stg5Channel : UserControl
    {
        public Stg5Channel()
        {
            // Creates the designer controls; nothing in the panel exists before this runs.
            InitializeComponent();
        }

    }
}
