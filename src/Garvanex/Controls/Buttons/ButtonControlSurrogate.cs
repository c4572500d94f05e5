using System;
using System.Windows.Forms;

namespace Garvanex.Controls.Buttons
{
    /// <summary>
    /// A button the form can press (as its accept or cancel button, by Enter or Escape) that is
    /// not shown: pressing it raises <see cref="Clicked"/>.
    /// </summary>
    public class ButtonControlSurrogate : IButtonControl
    {
        public event EventHandler Clicked;

        public DialogResult DialogResult { get; set; }

        public void NotifyDefault(bool value)
        {
        }

        public void PerformClick()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
