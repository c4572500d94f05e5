using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// Edits a cloud connection: SelectCloudServerAsync picks the server (by a cloud token, then
    /// among the servers registered for it); the dialog then edits the name and the user, written
    /// into ConnectionData only when OK closes it.
    /// </summary>
    public sealed class CloudConnectionViewModel : DialogViewModel
    {
        private ConnectionData _connectionData;
        private string _name;
        private string _user;

        public CloudConnectionViewModel()
        {
            Caption = Properties.Resources.CloudConnectionViewModel_Caption;
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(() => Close(false), () => true);
            ConnectionData = new ConnectionData { ConnectionType = ConnectionType.Cloud };
        }

        /// <summary>
        /// The connection edited; setting it loads its values into the fields.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ConnectionData ConnectionData
        {
            get { return _connectionData; }
            set
            {
                _connectionData = value ?? throw new ArgumentNullException(nameof(value));
                Name = value.Name;
                User = value.User;
                Update();
            }
        }

        /// <summary>
        /// The cloud server of the connection, as the user sees it.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string ServerName
        {
            get { return _connectionData.ServerName ?? _connectionData.ServerUid; }
        }

        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value); }
        }

        public string User
        {
            get { return _user; }
            set { SetField(ref _user, value); }
        }

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>
        /// Asks for a cloud token, then for one of the servers registered for it; true when a
        /// server was chosen, which then becomes the connection's target. Cancelling either step,
        /// or a failure to list the servers (shown as a warning), gives false and changes nothing.
        /// </summary>
        public async Task<bool> SelectCloudServerAsync()
        {
            var tokenViewModel = new CloudTokenSelectorViewModel();
            if (!DialogUtils.ShowDialogView(new CloudTokenSelectorView { ViewModel = tokenViewModel }).Coerce() || tokenViewModel.Token == null)
            {
                return false;
            }

            var token = tokenViewModel.Token;
            List<RegisteredServer> servers;
            try
            {
                servers = await Task.Run(() =>
                {
                    var client = new CloudConnectorClient.Client();
                    client.SetClientToken(token);
                    return client.GetServers().Select(x => new RegisteredServer(x)).ToList();
                });
            }
            catch (Exception ex)
            {
                DialogUtils.ShowWarning(ex.Message);
                return false;
            }

            var serversViewModel = new SingleItemSelectorViewModel<RegisteredServer>(() => servers)
            {
                Caption = Properties.Resources.TableColumn_Server
            };
            if (!DialogUtils.ShowDialogView(new CloudServerSelectorView { ViewModel = serversViewModel, TableCaption = Properties.Resources.TableColumn_Server }).Coerce() || serversViewModel.Current == null)
            {
                return false;
            }

            var server = serversViewModel.Current;
            _connectionData.ConnectionType = ConnectionType.Cloud;
            _connectionData.CloudAccessToken = token;
            _connectionData.ServerUid = server.ServerId?.ToString();
            _connectionData.ServerName = server.ServerName;
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = server.ServerName;
            }

            Update();
            return true;
        }

        private bool CanExecuteOkCommand()
        {
            return !string.IsNullOrEmpty(_connectionData.ServerUid);
        }

        /// <summary>
        /// An empty name takes the server's name.
        /// </summary>
        private void ExecuteOkCommand()
        {
            if (!CanExecuteOkCommand())
            {
                return;
            }

            _connectionData.Name = string.IsNullOrWhiteSpace(Name) ? ServerName : Name.Trim();
            _connectionData.User = User;
            _connectionData.Modified = DateTime.UtcNow;
            Close(true);
        }
    }
}
