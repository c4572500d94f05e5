using System.Windows.Forms;

namespace Csc.Infrastructure.Utililities
{
    public static class ControlTools
    {
        /// <summary>
        /// The innermost control within <paramref name="container"/> (or the container itself)
        /// that has the focus; null when none has.
        /// </summary>
        public static Control FindFocusedControl(this Control container)
        {
            if (container == null)
            {
                return null;
            }

            if (container.Focused)
            {
                return container;
            }

            foreach (Control child in container.Controls)
            {
                if (child.ContainsFocus)
                {
                    return child.FindFocusedControl();
                }
            }

            return null;
        }
    }
}
