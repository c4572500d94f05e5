/*
 * Event data holding a UserAction fixed at construction, a settable Control, and the Handled flag
 * inherited from HandledEventArgs.
 */
using System.Windows.Forms;

namespace Garvanex.Shell.Views.TableViews
{
    public class UserActionControlEventArgs : System.ComponentModel.HandledEventArgs
    {
        public UserActionControlEventArgs(UserAction userAction)
        {
            UserAction = userAction;
        }

        public System.Windows.Forms.Control Control
        {
            get;
            set;
        }

        public UserAction UserAction
        {
            get;
        }
    }
}
