using System;
using System.Windows.Forms;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A surface its owner draws on; raises <see cref="FirstPaint"/> before it is painted the first
    /// time (when its size is known).
    /// </summary>
    public class CustomDrawControl : Control
    {
        private bool _painted;

        public CustomDrawControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
        }

        public event EventHandler FirstPaint;

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!_painted)
            {
                _painted = true;
                FirstPaint?.Invoke(this, EventArgs.Empty);
            }
            base.OnPaint(e);
        }
    }
}
