/*
 * A DevExpress push button that implements ICscControl and carries its own CscControlProperties
 * instance, whose contents the designer serializes.
 */
using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Push button of the console's screens.
    /// </summary>
    public class CscSimpleButton : DevExpress.XtraEditors.SimpleButton, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();
    }
}
