/*
 * Adds a toggled state to CscIconButton: each click flips Checked before the base click handling
 * runs, and only an actual change repaints the button and raises CheckedChanged.
 */
using System;
using System.ComponentModel;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// An icon button that toggles: each click flips <see cref="Checked"/>.
    /// </summary>
    public class CscLabelCheckButton : CscIconButton
    {
        private bool _checked;

        public event EventHandler CheckedChanged;

        [DefaultValue(false)]
        public bool Checked
        {
            get { return _checked; }
            set
            {
                // Setting the same value again neither repaints nor raises the event.
                if (_checked == value)
                    return;
                _checked = value;
                Invalidate();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            // Checked flips before base.OnClick, so Click handlers raised by the base already see
            // the new state.
            base.OnClick(e);
        }
    }
}
