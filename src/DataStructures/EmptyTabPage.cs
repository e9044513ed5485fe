/*
 * Tab page that, on the first added control, creates one panel and places every added control
 * inside it. It keeps the panel's auto-scroll minimum equal to the largest control width and
 * height. Right- or bottom-anchored controls are stretched to the panel, and once such a control
 * is seen that dimension stops being recomputed. The page's resize handler keeps the panel the
 * same size as the page.
 */
namespace TalvoTro.DataStructures
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class EmptyTabPage : TabPage
    {
        private Panel panel = null;
        /// <summary>
        /// Holds one flag for width and one for height; once a flag is true, Control_Changed keeps
        /// the current AutoScrollMinSize value for that dimension instead of recomputing it.
        /// </summary>
        private (bool, bool) has_dynamic_size = (false, false);
        private readonly List<Control> controls = new List<Control>();

        public EmptyTabPage(string text) : base(text)
        {
            this.SizeChanged += this.EmptyTabPage_SizeChanged;
        }

        public void AddDeviceControl(Control control)
        {
            if (this.panel == null)
            {
                // Created on the first add, at the page's size at that moment.
                this.panel = new Panel
                {
                    Size = this.Size
                };
                Controls.Add(this.panel);
            }
            this.panel.Controls.Add(control);

            if ((control.Anchor & AnchorStyles.Right) == AnchorStyles.Right)
            {
                control.Size = new Size(this.panel.Width, control.Size.Height);
            }

            if ((control.Anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
            {
                control.Size = new Size(control.Size.Width, this.panel.Height);
            }

            this.controls.Add(control);
            control.SizeChanged += new EventHandler(this.Control_Changed);
            // Runs once immediately so the scroll size covers the new control before it ever
            // resizes.
            this.Control_Changed(control, null);
        }

        private void Control_Changed(object sender, EventArgs e)
        {
            Size size = new Size(0, 0);
            foreach (Control control in this.controls)
            {
                Size controlSize = control.Size;
                if (controlSize.Width > size.Width)
                {
                    size = new Size(controlSize.Width, size.Height);
                }
                if (controlSize.Height > size.Height)
                {
                    size = new Size(size.Width, controlSize.Height);
                }
            }
            // Example: controls of 300x200 and 500x100 give 500x200, unless a dimension is already
            // flagged.
            this.panel.AutoScrollMinSize = new Size(this.has_dynamic_size.Item1 ? this.panel.AutoScrollMinSize.Width : size.Width, this.has_dynamic_size.Item2 ? this.panel.AutoScrollMinSize.Height : size.Height);

            Control changedControl = (Control)sender;

            // The flags are set after the size update, so the first call for an anchored control
            // still counts its size.
            if ((changedControl.Anchor & AnchorStyles.Right) == AnchorStyles.Right)
            {
                this.has_dynamic_size.Item1 = true;
            }

            if ((changedControl.Anchor & AnchorStyles.Bottom) == AnchorStyles.Bottom)
            {
                this.has_dynamic_size.Item2 = true;
            }
        }

        private void EmptyTabPage_SizeChanged(object sender, EventArgs e)
        {
            if (this.panel != null)
            {
                this.panel.Size = ((Control)sender).Size;
            }
        }
    }
}
