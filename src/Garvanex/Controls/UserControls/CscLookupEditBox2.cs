/*
 * Puts one CscLookupEdit, named "LookUpEdit" and made in the constructor, into the wrapper's
 * Content slot. LookUpEdit and Edit both return that same instance, so callers using either name
 * reach one editor.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A captioned drop-down list field (the layout used by the newer screens).
    /// </summary>
    public class CscLookupEditBox2 : EditorWrapper
    {
        private readonly CscLookupEdit _lookUpEdit;

        public CscLookupEditBox2()
        {
            _lookUpEdit = new CscLookupEdit { Name = "LookUpEdit" };
            Content = _lookUpEdit;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscLookupEdit LookUpEdit
        {
            get { return _lookUpEdit; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscLookupEdit Edit
        {
            get { return _lookUpEdit; }
        }

        /// <summary>
        /// The editor reference is hidden from designer serialization, so designer-set options are
        /// written through this property. Each read returns the editor's current Properties object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscRepositoryItemLookUpEdit LookUpEditProperties
        {
            get { return _lookUpEdit.Properties; }
        }
    }
}
