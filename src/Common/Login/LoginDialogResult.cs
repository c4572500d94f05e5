using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// What a login view ended with: the connection to log in with when accepted, or the other
    /// login view to switch to (ViewKind) when it closed for a mode switch.
    /// </summary>
    public class LoginDialogResult : ViewDialogResult
    {
        public LoginDialogResult() : base(false)
        {
        }

        public ConnectionData ConnectionData { get; set; }

        /// <summary>
        /// The login view asked for; null when the view closed without asking for another one.
        /// </summary>
        public LoginViewKind? ViewKind { get; set; }

        protected override void OnReset()
        {
            ConnectionData = null;
            ViewKind = null;
        }
    }
}
