/*
 * Docks an icon text editor to fill and a button to the right, and the whole control auto-sizes to
 * them. UpdateButtonImage runs during construction and on every change of the button's text. An
 * empty text gives the button the shared 16 by 16 image and any text removes it, after which
 * layout is redone because the auto-sized button's width changes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// An icon text editor with a button on its right (browse, test, generate...). The button
    /// shows while <see cref="IsButtonVisible"/> is set.
    /// </summary>
    public class CscIconTextEditButton : CscXtraUserControl
    {
        private readonly CscIconTextEdit _iconTextEdit;
        private readonly CscSimpleButton _simpleButton;
        /// <summary>
        /// Static, so every instance shows the same bitmap object.
        /// </summary>
        private static readonly Image ButtonImage = new Bitmap(16, 16);
        private bool _isButtonVisible = true;

        public CscIconTextEditButton()
        {
            _simpleButton = new CscSimpleButton { Name = "SimpleButton", Dock = DockStyle.Right, AutoSize = true };
            // A button without text shows its image (a blank placeholder: the image files are not part of the sources).
            _simpleButton.TextChanged += (s, e) => UpdateButtonImage();
            UpdateButtonImage();
            _iconTextEdit = new CscIconTextEdit { Name = "IconTextEdit", Dock = DockStyle.Fill };
            // The fill editor goes in before the right-docked button, so the button docks first
            // and the editor takes the rest of the width.
            Controls.Add(_iconTextEdit);
            Controls.Add(_simpleButton);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscIconTextEdit IconTextEdit
        {
            get { return _iconTextEdit; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscSimpleButton SimpleButton
        {
            get { return _simpleButton; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCustomIconTextEdit IconTextEditProperties
        {
            get { return _iconTextEdit.Properties; }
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
                // Hiding the button lets the fill-docked editor widen into its space.
                _isButtonVisible = value;
                _simpleButton.Visible = value;
            }
        }

        private void UpdateButtonImage()
        {
            _simpleButton.Image = string.IsNullOrEmpty(_simpleButton.Text) ? ButtonImage : null;
            PerformLayout();
        }

        /// <summary>
        /// Reads and writes the button's Margin, not its Padding.
        /// </summary>
        public Padding ButtonPadding
        {
            get { return _simpleButton.Margin; }
            set { _simpleButton.Margin = value; }
        }
    }
}
