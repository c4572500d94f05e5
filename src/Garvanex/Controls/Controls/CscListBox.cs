/*
 * List box control that also exposes style settings through ICscControl.
 */
using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// List of items to pick from.
    /// </summary>
    public class CscListBox : DevExpress.XtraEditors.ListBoxControl, ICscControl
    {
        /// <summary>
        /// Content serialization makes the designer save the settings' own properties, as this
        /// getter-only property cannot be assigned.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();
    }
}
