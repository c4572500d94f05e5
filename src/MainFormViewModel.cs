/*
 * Supplies the main window title. It joins the localized product text, the connected host and the
 * formatted server name with " - ". The title is rebuilt from Globals.CurrentSession on every
 * read, so it needs a session with a connection and a server.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Properties = Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views
{
    public class MainFormViewModel : CommandViewModel
    {
        #region Properties

        [NotifyPropertyChanged(false)]
        public string Text
        {
            get
            {
                // For example, the product text, then a host "srv01", then the formatted server
                // give "Product - srv01 - Server".
                return Controls.UiGlobals.ToUi(Properties.Resources.MainFormViewModel_MainFormViewModel_Text) + " - " + Globals.CurrentSession.Connection.ConnectedHost + " - " + Globals.CurrentSession.Server.FormatWith(Globals.Formatters.ResourceFormatter);
            }
        }

        #endregion
    }
}
