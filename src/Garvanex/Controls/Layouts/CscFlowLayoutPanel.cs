using System.ComponentModel;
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
    }
}
