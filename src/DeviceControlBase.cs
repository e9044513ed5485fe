/*
 * Holds the shared context and lifecycle events for one device control: the user control, the
 * configuration connector, device connector and main form taken from the collection, a styled
 * tooltip, and naming and grouping data. Selected raises FirstShown on the first call only, and
 * SelectedEvent on every call; Deselected raises DeselectedEvent. The remaining methods shift or
 * resize controls by offsets and scale design-time sizes and points to the current auto-scale
 * dimensions.
 */
using TalvoTro.DataStructures;
using TalvoTro.HelperFunctions;
using System.Drawing;
using System.Windows.Forms;

namespace TalvoTro
{
    public class DeviceControlBase
    {
        public delegate void BeforeWriteActionDelegate(System.ComponentModel.CancelEventArgs cancelEventArgs);
        public delegate void DeselectedEventDelegate();
        public delegate void EnableMainFormDelegate(bool enable);
        public delegate void FirstShownEventDelegate();
        public delegate void ReadDeviceDelegate();
        public delegate void SelectedEventDelegate();
        public delegate void TellDeviceWasUsedDelegate();

        public void Selected()
        {
            if (!wasShown)
            {
                wasShown = true;
                // FirstShown runs before SelectedEvent, so one-time setup is done before selection
                // handlers run.
                FirstShown?.Invoke();
            }

            SelectedEvent?.Invoke();
        }

        public void Deselected()
        {
            DeselectedEvent?.Invoke();
        }
        
        /// <summary>
        /// Set once by the first Selected call and never reset.
        /// </summary>
        private bool wasShown;

        public event FirstShownEventDelegate FirstShown;
        public event SelectedEventDelegate SelectedEvent;
        public event DeselectedEventDelegate DeselectedEvent;


        public void FireEnableMainForm(bool enable)
        {
            // Does nothing when no handler is attached, as with the other Fire methods.
            EnableMainForm?.Invoke(enable);
        }

        public event EnableMainFormDelegate EnableMainForm;


        public void FireTellDeviceWasUsed()
        {
            TellDeviceWasUsed?.Invoke();
        }

        public event TellDeviceWasUsedDelegate TellDeviceWasUsed;

        public UserControl UserControl { get; }

        public ConfigurationConnector ConfigurationConnector { get; }

        public DeviceConnector DeviceConnector { get; }

        public MainForm MainForm { get; }

        public string Name { get; }

        public string GroupIdentifier;

        public string GroupName;

        public ToolTip ToolTip { get; }

        public string[] Hierarchy { get; }

        public string[] GroupHierarchy { get; }

        public DeviceControlBase(UserControl userControl, DeviceControlBaseCollection deviceControlBaseCollection, string name) :
            this(userControl, deviceControlBaseCollection, name, null)
        {
        }

        public DeviceControlBase(UserControl userControl, DeviceControlBaseCollection deviceControlBaseCollection, string name, string[] hierarchy) :
            this(userControl, deviceControlBaseCollection, name, hierarchy, HelperFunctions.GroupIdentifier.Groups.None)
        {
        }


        public DeviceControlBase(UserControl userControl, DeviceControlBaseCollection deviceControlBaseCollection, string name, string[] hierarchy, HelperFunctions.GroupIdentifier.Groups groupIdentifier)
        {
            UserControl = userControl;
            // The collection must not be null; its connectors and main form are stored once here.
            ConfigurationConnector = deviceControlBaseCollection.ConfigurationConnector;
            DeviceConnector = deviceControlBaseCollection.DeviceConnector;
            MainForm = deviceControlBaseCollection.MainForm;

            ToolTip = new ToolTip();
            SetToolTipProperties();

            Name = name;
            Hierarchy = hierarchy;

            // With a group, identifier, name and hierarchy come from that group; without one, the
            // identifier is the user control's type name and the control's own name and hierarchy
            // are reused.
            if (groupIdentifier != HelperFunctions.GroupIdentifier.Groups.None)
            {
                GroupIdentifier = groupIdentifier.ToString();
                GroupName = HelperFunctions.GroupIdentifier.GroupName(groupIdentifier);
                GroupHierarchy = HelperFunctions.GroupIdentifier.Hierarchy(groupIdentifier);
            }
            else
            {
                GroupIdentifier = userControl.GetType().Name;
                GroupName = name;
                GroupHierarchy = hierarchy;
            }
        }

        private void SetToolTipProperties()
        {
            // Delays are in milliseconds: a tip stays 20 seconds, appears after 1 second and needs
            // 200 ms between tips.
            ToolTip.AutoPopDelay = 20000;
            ToolTip.InitialDelay = 1000;
            ToolTip.ReshowDelay = 200;
            ToolTip.ShowAlways = true;
            ToolTip.BackColor = Color.LightYellow;
            ToolTip.ForeColor = Color.Black;
            ToolTip.IsBalloon = true;
        }


        /// <summary>
        /// Offsets are added to the current location, so negative values move left or up.
        /// </summary>
        public void MoveByOffset(Control control, int offsetX, int offsetY)
        {
            control.Location = new Point(control.Location.X + offsetX, control.Location.Y + offsetY);
        }

        public void MoveXByOffset(Control control, int offset)
        {
            control.Location = new Point(control.Location.X + offset, control.Location.Y);
        }

        public void MoveYByOffset(Control control, int offset)
        {
            control.Location = new Point(control.Location.X, control.Location.Y + offset);
        }

        /// <summary>
        /// The offset is added to the current height; a negative value shrinks the control.
        /// </summary>
        public void HeightByOffset(Control control, int offset)
        {
            control.Size = new Size(control.Width, control.Height + offset);
        }

        public void WidthByOffset(Control control, int offset)
        {
            control.Size = new Size(control.Width + offset, control.Height);
        }


        internal Size ScaleSize(Size size)
        {
            SizeF sizeF = MainForm.DPIDesigned;
            // Each axis is multiplied by current over designed dimensions and truncated: with 96
            // designed and 144 current, a width of 101 gives 101 * 144 / 96 = 151.5, stored as
            // 151.
            return new Size((int)(size.Width * MainForm.CurrentAutoScaleDimensions.Width / sizeF.Width), (int)(size.Height * MainForm.CurrentAutoScaleDimensions.Height / sizeF.Height));
        }

        internal Point ScalePoint(Point point)
        {
            SizeF sizeF = MainForm.DPIDesigned;
            // Same scaling as ScaleSize, applied to X and Y, so a point of (10, 20) designed at 96
            // becomes (15, 30) at 144.
            return new Point((int)(point.X * MainForm.CurrentAutoScaleDimensions.Width / sizeF.Width), (int)(point.Y * MainForm.CurrentAutoScaleDimensions.Height / sizeF.Height));
        }
    }
}
