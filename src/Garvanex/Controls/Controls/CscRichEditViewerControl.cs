/*
 * A DevExpress rich edit control that implements ICscControl and carries its own
 * CscControlProperties instance, whose contents the designer serializes.
 */
using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Read-only viewer of a formatted document.
    /// </summary>
    public class CscRichEditViewerControl : DevExpress.XtraRichEdit.RichEditControl, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();
    }
}
