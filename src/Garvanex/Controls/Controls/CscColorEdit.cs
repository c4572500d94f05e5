using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Colour editor with a drop-down palette.
    /// <see cref="IsChanged"/> tells whether the user changed the value since IsChanged was last
    /// cleared.
    /// </summary>
    public class CscColorEdit : DevExpress.XtraEditors.ColorEdit, ICscControl
    {
        public CscColorEdit()
        {
            EditValueChanged += (s, e) =>
            {
                if (Focused)
                    IsChanged = true;
            };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        protected override DevExpress.XtraEditors.Repository.RepositoryItem CreateRepositoryItem() => new CscRepositoryItemColorEdit();

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged { get; set; }
    }
}
