/*
 * Replaces EditorWrapper's caption label with a check box docked at the top and keeps the content
 * panel's Enabled equal to the box's Checked. UpdateContentEnabled runs on every toggle, whenever
 * a control is added to Panel, and once in the constructor. Because of that first call, the panel
 * starts disabled while the box is unchecked.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.BaseUserControls
{
    /// <summary>
    /// A field whose caption is a check box: the editor below (<see cref="EditorWrapper.Content"/>)
    /// is enabled only while the box is checked.
    /// </summary>
    public class CheckedEditorWrapper : EditorWrapper
    {
        private readonly CscCheckEdit _checkEdit;

        public CheckedEditorWrapper()
        {
            _checkEdit = new CscCheckEdit { Name = "CheckEdit", Dock = DockStyle.Top, AutoSize = true };
            CaptionLabel.Visible = false;
            Controls.Add(_checkEdit);
            _checkEdit.CheckedChanged += (s, e) => UpdateContentEnabled();
            // Re-evaluated on every addition to Panel, in addition to every toggle of the box.
            Panel.ControlAdded += (s, e) => UpdateContentEnabled();
            UpdateContentEnabled();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscCheckEdit CheckEdit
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
            // The caption is stored in the check box's properties, and a null caption reads as the
            // empty string.
            get { return _checkEdit.Properties.Caption ?? string.Empty; }
            set { _checkEdit.Properties.Caption = value; }
        }

        protected override Control CaptionControl
        {
            get { return _checkEdit; }
        }

        private void UpdateContentEnabled()
        {
            // A disabled parent disables every control inside it, so this one assignment covers
            // the whole editor.
            Panel.Enabled = _checkEdit.Checked;
        }
    }
}
