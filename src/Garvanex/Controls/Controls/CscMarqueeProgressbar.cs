using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Progress bar of a task whose extent is not known.
    /// </summary>
    public class CscMarqueeProgressbar : DevExpress.XtraEditors.MarqueeProgressBarControl, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        /// <summary>Whether the bar stands still (nothing is in progress).</summary>
        [DefaultValue(false)]
        public bool Paused { get; set; }
    }
}
