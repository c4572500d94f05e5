namespace Garvanex.Shell.Views.Common.Login
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Garvanex.Controls.UserControls;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Csc.Infrastructure.Validation;
    using Csc.Properties;
    using Csc.Views;
    using ICommand = Csc.Infrastructure.Bindings.Commands.ICommand;

    /// <summary>
    /// Represents an advanced login view model.
    /// </summary>
    public class LoginView2Model : DialogViewModel
    {
        /// <summary>
        /// Wraps the caller's list rather than copying it, so adding or removing through it changes
        /// that list.
        /// </summary>
        private readonly BindingList<ConnectionData> _connections;
        private bool _isServerChangeAllowed = true;
        private bool _isUserChangeAllowed = true;
        private string _password;
        private string _username;
        private AuthorizationType _authenticationType;

        /// <summary>
        ///     Initializes a new instance of the <see cref="LoginView2Model" /> class.
        /// </summary>
        private LoginView2Model(ConnectionData connection, string username, string password,
            List<ConnectionData> connections)
        {
            ConnectionGridItems = new BindingList<ConnectionGridItem>();

            Caption = Resources.LoginViewModel_Caption;

            // The second lambda passes this model, so x.ConnectionData is null whenever no grid
            // item is selected. OK then fails validation, which keeps the Clone in
            // ExecuteOkCommand from running on null.
            AddValidationRule(() => ConnectionGridItem, () => this, x => x.ConnectionData != null,
                x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
            // An empty or whitespace-only user name is accepted only when AuthorizationType is
            // OAuth.
            AddValidationRule(() => Username, () => this,
                x => !string.IsNullOrWhiteSpace(x.Username) || AuthorizationType == AuthorizationType.OAuth,
                x => string.Format(Csc.Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            SwitchToSimpleModeCommand = new HardCommand(ExecuteSwitchToSimpleModeCommand,
                CanExecuteSwitchToSimpleModeCommand);
            SelectConnectionCommand = new HardCommand(ExecuteSelectConnectionCommand,
                CanExecuteSelectConnectionCommand);

            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            Result = new LoginDialogResult();

            AutoAccept = true;
            AutoCancel = true;

            // Values go straight into the fields, not through the property setters.
            _username = username;
            _password = password;
            // Wraps the passed list as its backing store instead of copying it, so changes made
            // through _connections land in the caller's list.
            _connections = new BindingList<ConnectionData>(connections);

            // Maps each ConnectionData to a ConnectionGridItem and back. The manager is started
            // but not stored in a field.
            new TwoWayBindingListSynchronizationManager<ConnectionData, ConnectionGridItem>(
                _connections,
                ConnectionGridItems,
                (c) => new ConnectionGridItem(c),
                (c) => c.ConnectionData).Start();
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="LoginView2Model" /> class.
        /// </summary>
        public LoginView2Model(List<ConnectionData> connections)
            : this(null, string.Empty, string.Empty, connections)
        {
        }

        /// <summary>
        /// Settable here, so the OAuth exemption on the user name can be switched at runtime.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public AuthorizationType AuthorizationType
        {
            get { return _authenticationType; }
            set { SetField(ref _authenticationType, value); }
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
        ///     Gets a command that is used to switch to the simple login view mode.
        /// </summary>
        public ICommand SwitchToSimpleModeCommand { get; }

        /// <summary>
        ///     Gets a command that is used to select a connection.
        /// </summary>
        public ICommand SelectConnectionCommand { get; }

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
        ///     Gets a binding list of connections that need to track the changes in the connection collection.
        ///     This collection is used by ConnectionsView.
        /// </summary>
        public BindingList<ConnectionGridItem> ConnectionGridItems { get; }

        /// <summary>
        ///     Gets a command that is used to accept a login.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ICommand OkCommand { get; }

        [NotifyPropertyChanged(false)]
        public ICommand CancelCommand { get; }

        /// <summary>
        ///     Gets the connection data.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ConnectionData ConnectionData
        {
            get => ConnectionGridItem?.ConnectionData;
            set
            {
                // Reuses the grid item wrapping this exact instance, matched by reference.
                // Otherwise it builds a wrapper that is not added to ConnectionGridItems. Null
                // clears the selection.
                ConnectionGridItem = value != null
                    ? ConnectionGridItems.FirstOrDefault(x => x.ConnectionData == value) ??
                      new ConnectionGridItem(value)
                    : null;

                Update();
            }
        }

        /// <summary>
        ///     Gets or sets the username.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Username
        {
            get => _username;
            set => SetField(ref _username, value);
        }

        /// <summary>
        ///     Gets or sets the password.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Password
        {
            get => _password;
            set => SetField(ref _password, value);
        }

        [NotifyPropertyChanged(false)]
        public ConnectionGridItem ConnectionGridItem { get; private set; }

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

            // User and Password are written onto the object returned by Clone, not onto the
            // selected entry in the list.
            ConnectionData connectionData = ConnectionData.Clone();

            connectionData.User = Username;
            connectionData.Password = Password;

            Result = new LoginDialogResult
            {
                ConnectionData = connectionData
            };

            Close(true);
        }

        /// <summary>
        ///     Determines whether the select connection command can be executed.
        /// </summary>
        /// <returns>true if the select connection command can be executed; otherwise, false.</returns>
        private bool CanExecuteSelectConnectionCommand()
        {
            // Picking another connection is possible only while server change is allowed.
            return IsServerChangeAllowed;
        }

        /// <summary>
        ///     Determines whether the select login view mode command can be executed.
        /// </summary>
        /// <returns>true if the select login view mode command can be executed; otherwise, false.</returns>
        private bool CanExecuteSwitchToSimpleModeCommand()
        {
            return true;
        }

        private void ExecuteSelectConnectionCommand()
        {
            var connectionsViewModel = new ConnectionsViewModel(ConnectionGridItems)
            {
                Caption = Garvanex.Shell.Properties.Resources.TableCaption_Connections
            };

            var viewWrapper = new ViewWrapper();
            viewWrapper.View = new ConnectionsView
            {
                ViewModel = connectionsViewModel,
                TableCaption = Garvanex.Shell.Properties.Resources.TableCaption_Connections
            };
            viewWrapper.ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.Filterable;
            viewWrapper.Header.ActivateSearchOnLoad = true;
            // Preselects the current connection by Id first. Failing that, Default connections
            // match on Host and type, and Cloud connections match on access token, ServerUid and
            // type. Other types get no preselection.
            connectionsViewModel.Current =
                ConnectionGridItems.FirstOrDefault(x => x.ConnectionData.Id == this.ConnectionData?.Id) ??
                (this.ConnectionData?.ConnectionType == ConnectionType.Default
                    ? ConnectionGridItems.FirstOrDefault(x =>
                        x.ConnectionData.Host == this.ConnectionData?.Host &&
                        x.ConnectionData.ConnectionType == this.ConnectionData?.ConnectionType)
                    : this.ConnectionData?.ConnectionType == ConnectionType.Cloud
                        ? ConnectionGridItems.FirstOrDefault(x =>
                            x.ConnectionData.CloudAccessToken == this.ConnectionData?.CloudAccessToken &&
                            x.ConnectionData.ServerUid == this.ConnectionData?.ServerUid &&
                            x.ConnectionData.ConnectionType == this.ConnectionData?.ConnectionType)
                        : null);
            if (DialogUtils.ShowDialogView(viewWrapper))
            {
                // If the dialog closes with no current item, the selection becomes null and the
                // validation rule then rejects OK.
                this.ConnectionGridItem = connectionsViewModel.Current;
                // Raises a reset on the connection list so bound views re-read every entry.
                _connections.ResetBindings();
                Update();
            }
        }

        private void ExecuteSwitchToSimpleModeCommand()
        {
            // Closes as not accepted. The ViewKind set afterwards on the existing Result is what
            // tells a mode switch apart from a plain cancel, which leaves ViewKind unchanged.
            Close(false);
            Result.ViewKind = LoginViewKind.Default;
        }
    }
}
