/*
 * Puts one CscMemoEdit, named "MemoEdit" and made in the constructor, into the wrapper's Content
 * slot. MemoEdit and Edit both return that instance.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A captioned multi-line text field.
    /// </summary>
    public class CscMemoBox : EditorWrapper
    {
        private readonly CscMemoEdit _memoEdit;

        public CscMemoBox()
        {
            _memoEdit = new CscMemoEdit { Name = "MemoEdit" };
            Content = _memoEdit;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscMemoEdit MemoEdit
        {
            get { return _memoEdit; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscMemoEdit Edit
        {
            get { return _memoEdit; }
        }

        /// <summary>
        /// The editor itself is marked Hidden for the designer, so its options are serialized
        /// through this property. Each read returns the editor's own Properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemMemoEdit MemoEditProperties
        {
            get { return _memoEdit.Properties; }
        }
    }
}
