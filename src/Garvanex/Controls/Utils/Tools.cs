using System.Windows.Forms;

namespace Garvanex.Controls.Utils
{
    public static class Tools
    {
        /// <summary>
        /// Fills in the product strings of the texts of <paramref name="control"/> and every control
        /// in it: each [Key] becomes the string of that key (see <see cref="UiGlobals.ToUi"/>).
        /// </summary>
        public static void ParseControl(Control control)
        {
            if (control == null)
            {
                return;
            }

            var text = control.Text;
            if (!string.IsNullOrEmpty(text) && text.IndexOf('[') >= 0)
            {
                control.Text = text.ToUi();
            }

            foreach (Control child in control.Controls)
            {
                ParseControl(child);
            }
        }
    }
}
