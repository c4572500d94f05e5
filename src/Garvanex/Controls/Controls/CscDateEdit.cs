/*
 * A DevExpress date editor that implements ICscControl and carries its own CscControlProperties
 * instance, whose contents the designer serializes.
 */
using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Editor of a date.
    /// </summary>
    public class CscDateEdit : DevExpress.XtraEditors.DateEdit, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();
    }
}
