using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Editor of a list of tokens.
    /// </summary>
    public class CscTokenEdit : DevExpress.XtraEditors.TokenEdit, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        /// <summary>Whether the editor's height follows its tokens.</summary>
        [DefaultValue(true)]
        public bool AutoHeight { get; set; } = true;
    }
}
