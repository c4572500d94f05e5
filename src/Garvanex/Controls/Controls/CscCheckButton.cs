/*
 * A DevExpress toggle button that implements ICscControl and carries its own CscControlProperties
 * instance, whose contents the designer serializes.
 */
using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Button that stays pressed while checked.
    /// </summary>
    public class CscCheckButton : DevExpress.XtraEditors.CheckButton, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();
    }
}
