namespace Garvanex.Shell.Views.Common.Login
{
    using System.ComponentModel;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Csc.Infrastructure.Validation;
    using Csc.Properties;
    using ICommand = Csc.Infrastructure.Bindings.Commands.ICommand;

    /// <summary>
    ///     Represents the simple login view model.
    /// </summary>
    public class LoginView1Model : DialogViewModel
    {
        private string _host;
        private bool _isServerChangeAllowed = true;
        private bool _isUserChangeAllowed = true;
        private readonly AuthorizationType _authenticationType;
        private string _password;
        private string _username;

        /// <summary>
        ///     Initializes a new instance of the <see cref="LoginView1Model" /> class.
        /// </summary>
        private LoginView1Model(string host, string username, string password)
        {
            Caption = Resources.LoginViewModel_Caption;

            ServerList = new BindingList<string>();

            // An empty host is accepted because GetHost substitutes localhost. Any other value
            // must pass the host-name check or the host-port check.
            AddValidationRule(() => Host, () => this,
                x => string.IsNullOrEmpty(x.Host) || ValidationHelpers.IsValidHostName(x.Host) ||
                     ValidationHelpers.IsValidHostPort(x.Host),
                x => string.Format(Resources.GenericValidation_NotValidHost_ErrorFormat));
            // An empty or whitespace-only user name is accepted only when AuthorizationType is
            // OAuth.
            AddValidationRule(() => Username, () => this,
                x => !string.IsNullOrWhiteSpace(x.Username) || AuthorizationType == AuthorizationType.OAuth,
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            SwitchToAdvancedModeCommand = new HardCommand(ExecuteSwitchToAdvancedModeCommand,
                CanExecuteSwitchToAdvancedModeCommand);

            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            Result = new LoginDialogResult();

            AutoAccept = true;
            AutoCancel = true;

            // Values go straight into the fields, not through the property setters.
            _host = host;
            _username = username;
            _password = password;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="LoginView1Model" /> class.
        /// </summary>
        public LoginView1Model() : this(string.Empty, string.Empty, string.Empty)
        {
        }

        /// <summary>
        ///     Gets the result of the login process.
        /// </summary>
        public new LoginDialogResult Result
        {
            get => (LoginDialogResult)base.Result;
            private set => base.Result = value;
        }

        /// <summary>
        ///     Gets or sets a command that is used to switch to the advanced login view mode.
        /// </summary>
        public ICommand SwitchToAdvancedModeCommand { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether to server change is allowed.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsServerChangeAllowed
        {
            get => _isServerChangeAllowed;
            set => SetField(ref _isServerChangeAllowed, value);
        }

        /// <summary>
        ///     Gets or sets a value indicating whether to user change is allowed.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsUserChangeAllowed
        {
            get => _isUserChangeAllowed;
            set => SetField(ref _isUserChangeAllowed, value);
        }

        /// <summary>
        /// Gets the authorization type.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public AuthorizationType AuthorizationType => _authenticationType;

        public BindingList<string> ServerList { get; }

        /// <summary>
        ///     Gets a command that is used to accept a login.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ICommand OkCommand { get; }

        [NotifyPropertyChanged(false)]
        public ICommand CancelCommand { get; }

        /// <summary>
        ///     Gets or sets a host.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Host
        {
            get => _host;
            set => SetField(ref _host, value);
        }

        /// <summary>
        ///     Gets or sets a username.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Username
        {
            get => _username;
            set => SetField(ref _username, value);
        }

        /// <summary>
        ///     Gets or sets a password.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Password
        {
            get => _password;
            set => SetField(ref _password, value);
        }

        [NotifyPropertyChanged(false)]
        public bool IsBusy { get; private set; }

        /// <summary>
        ///     Determines whether the close command can be executed.
        /// </summary>
        /// <returns>true if the close command can be executed; otherwise, false.</returns>
        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
        }

        /// <summary>
        ///     Determines whether the login command can be executed.
        /// </summary>
        /// <returns>true if the login command can be executed; otherwise, false.</returns>
        protected virtual bool CanExecuteOkCommand()
        {
            return true;
        }

        /// <summary>
        ///     Performs close operation.
        /// </summary>
        protected virtual void ExecuteCancelCommand()
        {
            Close(false);
        }

        /// <summary>
        ///     Performs login operation.
        /// </summary>
        protected virtual void ExecuteOkCommand()
        {
            if (!Validate()) {
                RaiseValidationError();
                return;
            }

            // This mode always produces a Default-type connection built from the entered fields.
            // No saved connection is involved.
            Result = new LoginDialogResult
            {
                ConnectionData = new ConnectionData()
                {
                    ConnectionType = ConnectionType.Default,
                    User = Username,
                    Host = GetHost(),
                    Password = Password
                }
            };

            Close(true);
        }

        /// <summary>
        ///     Determines whether the select login view mode command can be executed.
        /// </summary>
        /// <returns>true if the select login view mode command can be executed; otherwise, false.</returns>
        private bool CanExecuteSwitchToAdvancedModeCommand()
        {
            return true;
        }

        /// <summary>
        /// Closes as not accepted. Setting ViewKind to Advanced on the existing Result is what
        /// tells this apart from a plain cancel.
        /// </summary>
        private void ExecuteSwitchToAdvancedModeCommand()
        {
            Close(false);
            Result.ViewKind = LoginViewKind.Advanced;
        }

        [Localizable(false)]
        private string GetHost()
        {
            // Only null or empty counts as missing. A whitespace-only host is returned unchanged.
            if (!string.IsNullOrEmpty(Host)) {
                return Host;
            }

            return @"localhost";
        }
    }
}
