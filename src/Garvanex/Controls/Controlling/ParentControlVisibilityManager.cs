using System.Windows.Forms;

namespace Garvanex.Controls.Controlling
{
    /// <summary>
    /// Shows a container only while it holds controls (a command bar without commands takes no
    /// room).
    /// </summary>
    public static class ParentControlVisibilityManager
    {
        public static void AttachTo(Control control)
        {
            if (control == null)
            {
                return;
            }

            control.ControlAdded += (sender, e) => Update(control);
            control.ControlRemoved += (sender, e) => Update(control);
            Update(control);
        }

        private static void Update(Control control)
        {
            control.Visible = control.Controls.Count > 0;
        }
    }
}
