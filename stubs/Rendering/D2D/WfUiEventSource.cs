// Stand-in for the Direct2D scene library's source of a WinForms control's mouse and keyboard input for a
// controller: it keeps the control it listens to.
using System.Windows.Forms;

namespace Csc.D2D
{
    public class WfUiEventSource
    {
        public WfUiEventSource(Control control)
        {
            Control = control;
        }

        public Control Control { get; }
    }
}
