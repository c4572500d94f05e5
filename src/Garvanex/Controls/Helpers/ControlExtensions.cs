using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Garvanex.Controls.Helpers
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Whether the control (or a parent of it) is being edited in a designer.
        /// </summary>
        public static bool IsDesignMode(this Control control)
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return true;
            }

            for (var current = control; current != null; current = current.Parent)
            {
                if (current.Site != null && current.Site.DesignMode)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The controls within <paramref name="root"/> (at any depth, depth first) that match
        /// <paramref name="predicate"/>.
        /// </summary>
        public static IEnumerable<Control> QueryControls(this Control root, Func<Control, bool> predicate)
        {
            foreach (var child in root.Controls.Cast<Control>())
            {
                if (predicate(child))
                {
                    yield return child;
                }

                foreach (var match in child.QueryControls(predicate))
                {
                    yield return match;
                }
            }
        }

        /// <summary>
        /// Runs <paramref name="action"/> later on the control's thread; nothing happens once the
        /// control is disposed or before it has a window.
        /// </summary>
        public static void SafeBeginInvoke(this Control control, Action action)
        {
            if (control == null || control.IsDisposed || control.Disposing || !control.IsHandleCreated)
            {
                return;
            }

            try
            {
                control.BeginInvoke(new Action(() =>
                {
                    if (!control.IsDisposed)
                    {
                        action();
                    }
                }));
            }
            catch (InvalidOperationException)
            {
                // The window went away between the check and the call.
            }
        }
    }
}
