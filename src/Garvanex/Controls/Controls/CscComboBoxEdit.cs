using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Drop-down list of texts to pick from.
    /// </summary>
    public class CscComboBoxEdit : DevExpress.XtraEditors.ComboBoxEdit, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();
    }
}
