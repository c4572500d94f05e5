/*
 * Wraps a GridLookUpEdit as the captioned wrapper's content. The editor itself is exposed but not
 * designer-serialized, while its Properties object is serialized by content, so designer settings
 * land on the existing repository item.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.BaseUserControls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A captioned field that picks its value from a drop-down grid.
    /// </summary>
    public class CscGridLookupEditBox : EditorWrapper
    {
        private readonly GridLookUpEdit _gridLookUpEdit;

        public CscGridLookupEditBox()
        {
            // Created once here; the read-only accessor means callers configure it rather than
            // replace it.
            _gridLookUpEdit = new GridLookUpEdit { Name = "GridLookUpEdit" };
            Content = _gridLookUpEdit;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridLookUpEdit GridLookUpEdit
        {
            get { return _gridLookUpEdit; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemGridLookUpEdit GridLookupEditProperties
        {
            get { return _gridLookUpEdit.Properties; }
        }
    }
}
