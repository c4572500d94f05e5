using System;
using System.Windows.Forms;

namespace Csc.Infrastructure.Utililities.Controls
{
    public static class Extensions
    {
        /// <summary>
        /// Runs <paramref name="action"/> later on the control's thread, once the current event is
        /// handled; nothing happens when the control has no window (yet or any more).
        /// </summary>
        public static void BeginInvoke(this Control control, Action action)
        {
            if (control == null || control.IsDisposed || !control.IsHandleCreated)
            {
                return;
            }

            control.BeginInvoke((Delegate)action);
        }
    }
}
