/*
 * Holds the name, host and user of one direct connection while a dialog edits them. Setting
 * ConnectionData copies its values into the bindable fields. OK writes the edited fields back into
 * that same object and closes with true, so the caller's instance changes in place. Cancel closes
 * with false and leaves the object untouched. OK is enabled only while Host has non-blank text.
 */
using System;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// Edits a direct connection (name, host, user). The values are written into ConnectionData
    /// only when OK closes the dialog; Cancel leaves it as it was.
    /// </summary>
    public sealed class DirectConnectionViewModel : DialogViewModel
    {
        private ConnectionData _connectionData;
        private string _name;
        private string _host;
        private string _user;

        public DirectConnectionViewModel()
        {
            Caption = Properties.Resources.ConnectionsViewModel_Connection;
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(() => Close(false), () => true);
            // Gives the dialog a fresh Default connection to start from, so _connectionData is
            // never null. A caller editing an existing connection replaces it through the setter
            // before showing the dialog.
            ConnectionData = new ConnectionData { ConnectionType = ConnectionType.Default };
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
                // Null is rejected before any field changes, so a failed set leaves the previous
                // connection and fields as they were.
                _connectionData = value ?? throw new ArgumentNullException(nameof(value));
                Name = value.Name;
                Host = value.Host;
                User = value.User;
            }
        }

        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value); }
        }

        public string Host
        {
            get { return _host; }
            set
            {
                // Update runs only when SetField reports a change, so loading an unchanged host
                // does not repeat it.
                if (SetField(ref _host, value))
                {
                    Update();
                }
            }
        }

        public string User
        {
            get { return _user; }
            set { SetField(ref _user, value); }
        }

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }

        private bool CanExecuteOkCommand()
        {
            return !string.IsNullOrWhiteSpace(Host);
        }

        /// <summary>
        /// An empty name takes the host.
        /// </summary>
        private void ExecuteOkCommand()
        {
            // The check is repeated here because the command can be executed without its enabled
            // state being consulted first.
            if (!CanExecuteOkCommand())
            {
                return;
            }

            _connectionData.ConnectionType = ConnectionType.Default;
            _connectionData.Host = Host.Trim();
            // Example: Host " srv1 " and Name "  " store Host "srv1" and Name "srv1". The fallback
            // uses the already trimmed host.
            _connectionData.Name = string.IsNullOrWhiteSpace(Name) ? _connectionData.Host : Name.Trim();
            _connectionData.User = User;
            _connectionData.Modified = DateTime.UtcNow;
            Close(true);
        }
    }
}
