using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Check box editor of the console's screens.
    /// </summary>
    public class CscCheckEdit : DevExpress.XtraEditors.CheckEdit, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();
    }
}
