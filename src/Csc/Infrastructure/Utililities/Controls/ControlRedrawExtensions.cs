using System;
using System.Windows.Forms;

namespace Csc.Infrastructure.Utililities.Controls
{
    public static class ControlRedrawExtensions
    {
        /// <summary>
        /// Holds the layout of the control until the returned object is disposed, then lays it out
        /// and redraws it once.
        /// </summary>
        public static IDisposable NoRedraw(this Control control)
        {
            control.SuspendLayout();
            return new Resume(() =>
            {
                control.ResumeLayout(true);
                control.Invalidate(true);
            });
        }

        /// <summary>
        /// Suspends the layout of the control until the returned object is disposed, then
        /// resumes it (laid out at once when <paramref name="performLayout"/> is true).
        /// </summary>
        public static IDisposable NoLayout(this Control control, bool performLayout)
        {
            control.SuspendLayout();
            return new Resume(() => control.ResumeLayout(performLayout));
        }

        private sealed class Resume : IDisposable
        {
            private Action _resume;

            public Resume(Action resume)
            {
                _resume = resume;
            }

            public void Dispose()
            {
                _resume?.Invoke();
                _resume = null;
            }
        }
    }
}
