using System;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Controls.Layouts
{
    /// <summary>
    /// The preferred size of a container from its docked children, reckoned as the .NET Framework's
    /// default layout does: Top and Bottom children add their heights, Left and Right children their
    /// widths, and each one widens or heightens what it wraps to its own preferred size (a child
    /// that doesn't size itself counts with its height at the top or bottom and its width at a side,
    /// as the side it is stretched along is its container's);
    /// undocked children reach to their bounds. (Mono counts neither the widths of Top and Bottom
    /// children nor Fill children that don't size themselves.)
    /// </summary>
    public static class DockLayout
    {
        public static Size GetPreferredSize(Control container)
        {
            var docked = Size.Empty;
            var undocked = Size.Empty;
            // The first child is docked last, so the children are taken from the innermost outwards.
            foreach (Control child in container.Controls)
            {
                // Before the container shows, a child's own visibility can't be told from its parents'.
                if (!child.Visible && container.Visible)
                    continue;
                if (child.Dock == DockStyle.None)
                {
                    undocked = new Size(Math.Max(undocked.Width, child.Right + child.Margin.Right), Math.Max(undocked.Height, child.Bottom + child.Margin.Bottom));
                    continue;
                }
                var size = child.GetPreferredSize(Size.Empty);
                if (child.Dock == DockStyle.Top || child.Dock == DockStyle.Bottom)
                    docked = new Size(Math.Max(docked.Width, size.Width), docked.Height + (child.AutoSize ? size.Height : child.Height));
                else if (child.Dock == DockStyle.Left || child.Dock == DockStyle.Right)
                    docked = new Size(docked.Width + (child.AutoSize ? size.Width : child.Width), Math.Max(docked.Height, child.AutoSize ? size.Height : 0));
                else
                    docked = new Size(Math.Max(docked.Width, size.Width), Math.Max(docked.Height, size.Height));
            }
            var preferred = docked + container.Padding.Size;
            preferred = new Size(Math.Max(preferred.Width, undocked.Width), Math.Max(preferred.Height, undocked.Height));
            return Constrain(preferred, container.MinimumSize, container.MaximumSize);
        }

        /// <summary>
        /// The size within the minimum and maximum sizes (a zero side of either leaves that side free).
        /// </summary>
        public static Size Constrain(Size size, Size minimum, Size maximum)
        {
            if (maximum.Width > 0)
                size.Width = Math.Min(size.Width, maximum.Width);
            if (maximum.Height > 0)
                size.Height = Math.Min(size.Height, maximum.Height);
            return new Size(Math.Max(size.Width, minimum.Width), Math.Max(size.Height, minimum.Height));
        }
    }
}
