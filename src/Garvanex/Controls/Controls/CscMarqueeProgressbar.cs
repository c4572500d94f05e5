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
    }
}
