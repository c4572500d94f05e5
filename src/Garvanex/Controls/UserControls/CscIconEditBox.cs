/*
 * Wraps a CscIconTextEditButton as the captioned wrapper's content and passes its settings
 * straight through. Button visibility and text, the editor's read-only flag and the inner
 * control's maximum size all read and write the inner control, so this box keeps no state of its
 * own.
 */
using System.ComponentModel;
using System.Drawing;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Editors.CustomIconTextEdit;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A captioned icon text field with an optional button beside the editor.
    /// </summary>
    public class CscIconEditBox : EditorWrapper
    {
        private readonly CscIconTextEditButton _iconTextEditButton;

        public CscIconEditBox()
        {
            _iconTextEditButton = new CscIconTextEditButton { Name = "CscIconTextEditButton" };
            Content = _iconTextEditButton;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscIconTextEditButton CscIconTextEditButton
        {
            get { return _iconTextEditButton; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCustomIconTextEdit IconTextEditProperties
        {
            // Returns the inner editor's repository item, so ReadOnly below edits the same object
            // the designer serializes.
            get { return _iconTextEditButton.IconTextEditProperties; }
        }

        /// <summary>
        /// Forwarded to the inner control, which shows or hides its button.
        /// </summary>
        [DefaultValue(true)]
        public bool IsButtonVisible
        {
            get { return _iconTextEditButton.IsButtonVisible; }
            set { _iconTextEditButton.IsButtonVisible = value; }
        }

        [Localizable(true)]
        public string ButtonText
        {
            get { return _iconTextEditButton.ButtonText; }
            set { _iconTextEditButton.ButtonText = value; }
        }

        /// <summary>Whether the text cannot be edited.</summary>
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return IconTextEditProperties.ReadOnly; }
            set { IconTextEditProperties.ReadOnly = value; }
        }

        /// <summary>
        /// Largest size of the editor with its button.
        /// </summary>
        public Size IconTextEditButtonMaximumSize
        {
            // Limits only the inner editor-and-button control; the box's own size is set
            // separately.
            get { return _iconTextEditButton.MaximumSize; }
            set { _iconTextEditButton.MaximumSize = value; }
        }
    }
}
