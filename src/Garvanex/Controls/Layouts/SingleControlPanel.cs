using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Controls.Layouts
{
    /// <summary>
    /// Shows one of its child controls at a time, filling the panel; the others are hidden.
    /// </summary>
    public class SingleControlPanel : Panel
    {
        private Control _selectedControl;

        public event EventHandler SelectedControlChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control SelectedControl
        {
            get { return _selectedControl; }
            set
            {
                if (_selectedControl == value)
                    return;
                if (value != null && !Controls.Contains(value))
                    Controls.Add(value);
                _selectedControl = value;
                UpdateVisibility();
                SelectedControlChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Index of the selected control among the child controls, -1 when none is selected.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return _selectedControl == null ? -1 : Controls.IndexOf(_selectedControl); }
            set { SelectedControl = value >= 0 && value < Controls.Count ? Controls[value] : null; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
            e.Control.Visible = e.Control == _selectedControl;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == _selectedControl)
                SelectedControl = null;
        }

        private void UpdateVisibility()
        {
            foreach (Control control in Controls)
            {
                control.Visible = control == _selectedControl;
            }
        }
    }
}
