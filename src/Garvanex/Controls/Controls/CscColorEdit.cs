using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Colour editor with a drop-down palette.
    /// </summary>
    public class CscColorEdit : DevExpress.XtraEditors.ColorEdit, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();
    }
}
