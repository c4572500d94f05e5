/*
 * Pairs a fill-docked CscTextEdit with a right-docked, auto-sized CscSimpleButton. The button
 * takes the width its text needs at the right edge and the editor fills the rest, so hiding the
 * button lets the editor widen into the freed space. The control's height is copied from the
 * editor once, at construction.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A text editor with a button on its right; the button shows while
    /// <see cref="IsButtonVisible"/> is set.
    /// </summary>
    public class CscTextEditButton : CscXtraUserControl
    {
        private readonly CscTextEdit _textEdit;
        private readonly CscSimpleButton _simpleButton;
        /// <summary>
        /// Kept apart from the button's Visible, which reads false whenever this control or a
        /// parent is hidden. The getter reports the value last set instead.
        /// </summary>
        private bool _isButtonVisible = true;

        public CscTextEditButton()
        {
            _simpleButton = new CscSimpleButton { Name = "SimpleButton", Dock = DockStyle.Right, AutoSize = true };
            _textEdit = new CscTextEdit { Name = "TextEdit", Dock = DockStyle.Fill };
            Controls.Add(_textEdit);
            // Added last, the button is docked first, because WinForms docks in reverse z-order.
            // It claims the right edge before the fill-docked editor takes what remains.
            Controls.Add(_simpleButton);
            Height = _textEdit.Height;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscTextEdit TextEdit
        {
            get { return _textEdit; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscSimpleButton SimpleButton
        {
            get { return _simpleButton; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit TextEditProperties
        {
            get { return _textEdit.Properties; }
        }

        [Localizable(true)]
        public string ButtonText
        {
            get { return _simpleButton.Text; }
            set { _simpleButton.Text = value; }
        }

        [DefaultValue(true)]
        public bool IsButtonVisible
        {
            get { return _isButtonVisible; }
            set
            {
                _isButtonVisible = value;
                _simpleButton.Visible = value;
            }
        }

        /// <summary>
        /// Reads and sets the maximum size of the whole control, not of the editor inside it.
        /// </summary>
        public System.Drawing.Size EditMaximumSize
        {
            get { return MaximumSize; }
            set { MaximumSize = value; }
        }
    }
}
