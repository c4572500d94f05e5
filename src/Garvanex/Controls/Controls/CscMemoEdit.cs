using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Multi-line text editor of the console's screens.
    /// <see cref="IsChanged"/> tells whether the user changed the value since IsChanged was last
    /// cleared.
    /// </summary>
    public class CscMemoEdit : DevExpress.XtraEditors.MemoEdit, ICscControl
    {
        public CscMemoEdit()
        {
            EditValueChanged += (s, e) =>
            {
                if (Focused)
                    IsChanged = true;
            };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged { get; set; }
    }
}
