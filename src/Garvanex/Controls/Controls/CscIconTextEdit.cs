using System.ComponentModel;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// The console's text editor with an icon beside its text (see
    /// <see cref="CustomIconTextEditControl"/>).
    /// </summary>
    public class CscIconTextEdit : CustomIconTextEditControl, ICscControl
    {
        public CscIconTextEdit()
        {
            EditValueChanged += (s, e) =>
            {
                if (Focused)
                    IsChanged = true;
            };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        /// <summary>Whether the user changed the value since IsChanged was last cleared.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged { get; set; }
    }
}
