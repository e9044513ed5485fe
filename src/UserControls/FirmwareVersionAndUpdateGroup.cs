using System.Collections.Generic;
using System.Windows.Forms;
using TalvoTro.DataStructures;

namespace TalvoTro.UserControls
{
    /// <summary>
    /// A titled group of firmware lines. The designer line is a layout template: the lines are
    /// stacked from its place and the group grows by one line height for every line after the first.
    /// </summary>
    public partial class FirmwareVersionAndUpdateGroup : UserControl
    {
        private readonly List<FirmwareVersionAndUpdateLine> lines = new List<FirmwareVersionAndUpdateLine>();

        public FirmwareVersionAndUpdateGroup()
        {
            InitializeComponent();
        }

        public FirmwareVersionAndUpdateGroup(DeviceControlBase deviceControl) : this()
        {
            firmwareVersionAndUpdateLine1.Visible = false;
        }

        public void SetTitle(string title)
        {
            groupBox.Text = title;
        }

        public FirmwareVersionAndUpdateLine InsertLine(DeviceControlBase deviceControl, FirmwareCodeEntry firmwareCodeEntry)
        {
            var line = new FirmwareVersionAndUpdateLine(deviceControl, firmwareCodeEntry);
            line.Location = firmwareVersionAndUpdateLine1.Location;
            deviceControl.MoveYByOffset(line, lines.Count * firmwareVersionAndUpdateLine1.Height);
            if (lines.Count > 0)
            {
                deviceControl.HeightByOffset(this, firmwareVersionAndUpdateLine1.Height);
            }
            groupBox.Controls.Add(line);
            lines.Add(line);
            return line;
        }
    }
}
