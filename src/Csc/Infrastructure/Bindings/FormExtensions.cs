using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    public static class FormExtensions
    {
        /// <summary>
        /// Shows the form without waiting for it, in <paramref name="windowState"/> (see
        /// <see cref="DialogUtils.Show(Form, FormWindowState)"/>).
        /// </summary>
        public static void Show(this Form form, FormWindowState windowState)
        {
            DialogUtils.Show(form, windowState);
        }
    }
}
