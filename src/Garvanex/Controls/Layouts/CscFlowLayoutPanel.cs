using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Layouts
{
    /// <summary>
    /// Flow layout of the console's screens (command bars, button rows).
    /// </summary>
    public class CscFlowLayoutPanel : FlowLayoutPanel, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        /// <summary>
        /// Mono's flow measures a row that just fills the proposed width as wrapped (though it lays it
        /// out on one line), so a flow in an AutoSize table cell would get the height of a wrapped one;
        /// it is measured with one pixel more.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (proposedSize.Width > 0 && proposedSize.Width < int.MaxValue)
                proposedSize.Width++;
            return base.GetPreferredSize(proposedSize);
        }

        /// <summary>
        /// Mono measures a row's first child within the row's width only when the row starts at the left, so the
        /// first child of a right-to-left row (a footer's command table with its left part) kept its content's
        /// width; it is measured within the row's width, as on .NET.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var first = Controls.Cast<Control>().FirstOrDefault(x => x.Visible);
            if (FlowDirection != FlowDirection.RightToLeft || first == null || !first.AutoSize)
                return;
            var area = DisplayRectangle;
            var width = first.GetPreferredSize(new Size(System.Math.Max(1, area.Width - first.Margin.Horizontal), System.Math.Max(1, area.Height - first.Margin.Vertical))).Width;
            if (width != first.Width)
                first.SetBounds(area.Right - first.Margin.Right - width, first.Top, width, first.Height);
        }
    }
}
