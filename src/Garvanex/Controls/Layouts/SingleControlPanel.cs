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

        protected override ControlCollection CreateControlsInstance()
        {
            return new SingleControlCollection(this);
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

        /// <summary>
        /// A control joins hidden unless it is the selected one, so that joining makes no handle for a control that
        /// is not shown.
        /// </summary>
        private class SingleControlCollection : ControlCollection
        {
            private readonly SingleControlPanel _owner;

            public SingleControlCollection(SingleControlPanel owner)
                : base(owner)
            {
                _owner = owner;
            }

            public override void Add(Control value)
            {
                if (value != null)
                    value.Visible = value == _owner._selectedControl;
                base.Add(value);
            }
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
