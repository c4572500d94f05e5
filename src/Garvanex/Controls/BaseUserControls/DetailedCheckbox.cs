using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.BaseUserControls
{
    /// <summary>
    /// A check box field: the check box carries the caption, with a description below it (shown
    /// with IsDescriptionVisible).
    /// </summary>
    public class DetailedCheckbox : EditorWrapper
    {
        private readonly CscCheckEdit _checkEdit;
        /// <summary>
        /// Starts true to match the DefaultValue declared on CheckEditEnabled.
        /// </summary>
        private bool _checkEditEnabled = true;

        public DetailedCheckbox()
        {
            _checkEdit = new CscCheckEdit { Name = "CheckEdit" };
            CaptionLabel.Visible = false;
            // The check box is the content itself here, unlike CheckedEditorWrapper, where it sits
            // above the content.
            Content = _checkEdit;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscCheckEdit CheckEdit
        {
            get { return _checkEdit; }
        }

        /// <summary>
        /// Same instance as CheckEdit under a second name.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscCheckEdit Edit
        {
            get { return _checkEdit; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckEdit CheckEditProperties
        {
            get { return _checkEdit.Properties; }
        }

        public override string Caption
        {
            // A null caption reads as the empty string.
            get { return _checkEdit.Properties.Caption ?? string.Empty; }
            set { _checkEdit.Properties.Caption = value; }
        }

        [DefaultValue(false)]
        public bool Checked
        {
            get { return _checkEdit.Checked; }
            set { _checkEdit.Checked = value; }
        }

        /// <summary>Whether the box can be ticked (the description stays enabled).</summary>
        [DefaultValue(true)]
        public bool CheckEditEnabled
        {
            get { return _checkEditEnabled; }
            set
            {
                // Only the check box is disabled, not the wrapper. The getter returns the stored
                // flag rather than _checkEdit.Enabled, which also reads false whenever a parent
                // control is disabled.
                _checkEditEnabled = value;
                _checkEdit.Enabled = value;
            }
        }

        public CheckStyles CheckStyle
        {
            get { return _checkEdit.Properties.CheckStyle; }
            set { _checkEdit.Properties.CheckStyle = value; }
        }

        protected override Control CaptionControl
        {
            get { return _checkEdit; }
        }
    }
}
