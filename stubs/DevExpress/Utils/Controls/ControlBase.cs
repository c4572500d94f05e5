// Stand-in for DevExpress Utils.Controls ControlBase: the base of DX controls; resets the "validation cancelled" state WinForms leaves on a control after a failed validation.
using System.Windows.Forms;
using System.Reflection;

namespace DevExpress.Utils.Controls
{
    public class ControlBase : Control
    {
        /// <summary>Clears the control's cancelled-validation flag so that focus can leave it again.</summary>
        public static void ResetValidationCanceled(Control control)
        {
            if (control == null)
            {
                return;
            }
            foreach (var name in new[] { "ValidationCancelled", "ValidationFailed" })
            {
                var property = typeof(Control).GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (property != null && property.CanWrite && property.PropertyType == typeof(bool))
                {
                    property.SetValue(control, false, null);
                    return;
                }
            }
        }
    }
}
