using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A captioned text field: caption, text editor and optional description.
    /// </summary>
    public class CscTextBox : DetailedLabel
    {
        private readonly CscTextEdit _textEdit;

        public CscTextBox()
        {
            // A text box is a tab stop and shows its description only when asked to.
            IsDescriptionVisible = false;
            TabStop = true;
            _textEdit = new CscTextEdit { Name = "TextEdit" };
            Content = _textEdit;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscTextEdit TextEdit
        {
            get { return _textEdit; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscTextEdit Edit
        {
            get { return _textEdit; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit TextEditProperties
        {
            get { return _textEdit.Properties; }
        }
    }
}
