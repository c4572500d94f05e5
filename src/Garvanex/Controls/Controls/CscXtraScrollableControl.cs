/*
 * A DevExpress scrollable container that implements ICscControl and carries its own
 * CscControlProperties instance, whose contents the designer serializes.
 */
using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Scrolling container of the console's screens.
    /// </summary>
    public class CscXtraScrollableControl : DevExpress.XtraEditors.XtraScrollableControl, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();
    }
}
