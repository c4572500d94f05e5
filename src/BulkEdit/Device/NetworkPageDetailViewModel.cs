/*
 * Holds the network values shared by the selected devices and writes edited ones back through the
 * parent DeviceViewModel. Load copies BulkData into the tracked properties and then resets change
 * tracking. Save later copies into SaveBulkData only the properties that IsPropertyChanged reports
 * as edited and that are not empty. NetworkPage binds its editors to these properties.
 */
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.BulkEdit.Device
{
    /// <summary>
    /// The network settings shared by the selected devices. A value the devices do not share
    /// loads as null (shown empty); only the values the operator changes are written back.
    /// </summary>
    [View(typeof(NetworkPage))]
    public class NetworkPageDetailViewModel : PageViewModel
    {
        /// <summary>
        /// Supplies both BulkData, read in Load, and SaveBulkData, written in Save.
        /// </summary>
        private readonly DeviceViewModel _parent;
        private string _host;
        private int? _port;
        private bool? _isSecure;
        private string _username;
        private string _password;

        public NetworkPageDetailViewModel(DeviceViewModel parent)
        {
            _parent = parent;
        }

        [TrackChanges]
        public string Host
        {
            get => _host;
            set => SetField(ref _host, value);
        }

        [TrackChanges]
        public int? Port
        {
            get => _port;
            set => SetField(ref _port, value);
        }

        [TrackChanges]
        public bool? IsSecure
        {
            get => _isSecure;
            set => SetField(ref _isSecure, value);
        }

        [TrackChanges]
        public string Username
        {
            get => _username;
            set => SetField(ref _username, value);
        }

        [TrackChanges]
        public string Password
        {
            get => _password;
            set => SetField(ref _password, value);
        }

        public override void Load()
        {
            var bulkData = _parent.BulkData;
            Host = bulkData.Host;
            Port = bulkData.Port;
            IsSecure = bulkData.SecureConnection;
            Username = bulkData.Username;
            // Passwords are never read back from the devices; an empty box leaves them as they are.
            Password = null;
            // Called after all the assignments, so the values just loaded form the baseline that
            // IsPropertyChanged compares against in Save.
            ResetChanges();
            Update();
        }

        public override void Save()
        {
            var saveData = _parent.SaveBulkData;
            // If the host is cleared, the empty text is not written: a loaded "cam1" edited to ""
            // leaves every device's host as it was.
            if (IsPropertyChanged(nameof(Host)) && !string.IsNullOrEmpty(Host))
            {
                saveData.Host = Host;
            }
            // A port typed as "abc" reaches here as null and is skipped.
            if (IsPropertyChanged(nameof(Port)) && Port != null)
            {
                saveData.Port = Port;
            }
            if (IsPropertyChanged(nameof(IsSecure)) && IsSecure != null)
            {
                saveData.SecureConnection = IsSecure;
            }
            // Only null is skipped here, unlike Host and Password, so a user name edited to an
            // empty string is written.
            if (IsPropertyChanged(nameof(Username)) && Username != null)
            {
                saveData.Username = Username;
            }
            // Password starts null. Typing "x" writes "x" to every selected device, and leaving
            // the box empty writes nothing.
            if (IsPropertyChanged(nameof(Password)) && !string.IsNullOrEmpty(Password))
            {
                saveData.Password = Password;
            }
        }
    }
}
