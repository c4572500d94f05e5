/*
 * Puts a check box above a panel holding a password editor and a hidden confirmation editor, both
 * masked with the system password character. The check box takes the caption's place: the
 * wrapper's caption label is hidden, Caption reads and writes the check box's caption, and
 * CaptionControl returns the check box. UpdateEnabled ties the panel's enabled state to the check
 * box and the auto-disable flag. It runs at the end of construction, on each check change and when
 * that flag changes, so with the defaults the editors start disabled while the box is unchecked.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A password field behind a check box ("set password"): the password editor and, when
    /// <see cref="IsReenterPasswordEnabled"/>, a second editor to type it again. With
    /// <see cref="IsPanelAutoDisabled"/> set, the editors are enabled only while the box is checked.
    /// </summary>
    public class CscCheckedPasswordBox2 : EditorWrapper
    {
        private readonly CscCheckEdit _checkEdit;
        private readonly CscTextEdit _textEdit;
        private readonly CscTextEdit _textEdit2;
        private readonly CscPanel _edits;
        private bool _isPanelAutoDisabled = true;
        private bool _isReenterPasswordEnabled;

        public CscCheckedPasswordBox2()
        {
            _checkEdit = new CscCheckEdit { Name = "CheckEdit", Dock = DockStyle.Top, AutoSize = true, TabIndex = 0 };
            _textEdit2 = new CscTextEdit { Name = "TextEdit2", Dock = DockStyle.Top, Visible = false, TabIndex = 1 };
            _textEdit2.Properties.UseSystemPasswordChar = true;
            _textEdit = new CscTextEdit { Name = "TextEdit", Dock = DockStyle.Top, TabIndex = 0 };
            _textEdit.Properties.UseSystemPasswordChar = true;
            // The panel auto-sizes and can shrink, so hiding the confirmation editor closes its
            // gap instead of leaving blank space.
            _edits = new CscPanel { Name = "_edits", Dock = DockStyle.Top, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, BorderStyle = BorderStyles.NoBorder };
            // Tab goes from the check box to the password and its confirmation, as they stand from the top (the lower one is added first to dock under).
            _edits.Controls.Add(_textEdit2);
            _edits.Controls.Add(_textEdit);
            CaptionLabel.Visible = false;
            // The check box goes straight into the wrapper's controls, docked on top, while the
            // editors' panel becomes the wrapper's content.
            Controls.Add(_checkEdit);
            Content = _edits;
            _checkEdit.CheckedChanged += (s, e) => UpdateEnabled();
            UpdateEnabled();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscCheckEdit CheckEdit
        {
            get { return _checkEdit; }
        }

        /// <summary>
        /// The inner editors are Hidden from serialization, but their property objects are
        /// serialized by content, so designer settings are written into the existing repository
        /// items.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckEdit CheckEditProperties
        {
            get { return _checkEdit.Properties; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscTextEdit TextEdit
        {
            get { return _textEdit; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscTextEdit TextEdit2
        {
            get { return _textEdit2; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit TextEdit1Properties
        {
            get { return _textEdit.Properties; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit TextEdit2Properties
        {
            get { return _textEdit2.Properties; }
        }

        public override string Caption
        {
            // A null check box caption reads as an empty string.
            get { return _checkEdit.Properties.Caption ?? string.Empty; }
            set { _checkEdit.Properties.Caption = value; }
        }

        /// <summary>
        /// The box's own description label (under the editors); owners write its text.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscLabel DescriptionLabel
        {
            // Returns the base wrapper's description control under a public name.
            get { return DescriptionControl; }
        }

        /// <summary>
        /// When cleared, the editors stay enabled whatever the check box shows.
        /// </summary>
        [DefaultValue(true)]
        public bool IsPanelAutoDisabled
        {
            get { return _isPanelAutoDisabled; }
            set
            {
                _isPanelAutoDisabled = value;
                UpdateEnabled();
            }
        }

        [DefaultValue(false)]
        public bool IsReenterPasswordEnabled
        {
            get { return _isReenterPasswordEnabled; }
            set
            {
                // Only visibility changes: text typed into the confirmation editor is kept while
                // it is hidden.
                _isReenterPasswordEnabled = value;
                _textEdit2.Visible = value;
            }
        }

        protected override Control CaptionControl
        {
            get { return _checkEdit; }
        }

        /// <summary>
        /// With auto-disable off, the panel is always enabled; with it on, the panel is enabled
        /// only while the box is checked. Disabling the panel disables both editors inside it.
        /// </summary>
        private void UpdateEnabled()
        {
            _edits.Enabled = !_isPanelAutoDisabled || _checkEdit.Checked;
        }
    }
}
