/*
 * Edits a mail server's connection, sender and aggregation settings. Load copies values from the
 * server object into private fields, converts the stored aggregation time, and sets the new-object
 * and password flags. Save writes the fields back and converts the time the other way. The
 * constructor's validation rules check the title, host, port, sender address and both aggregation
 * ranges, and GenerateTitle builds an automatic title from host and port.
 */
using System.ComponentModel.DataAnnotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.MailServer
{
    public class MailServerDetailViewModel : TitleProviderResourcePageViewModel, ICSObjectPageViewModel
    {
        private int _aggregationCount;
        private int _aggregationTime;
        private string _host;
        private bool _isSetPassword;
        private string _password;
        private string _password2;
        private int _port;
        private ICSObject _resource;
        private MailServerSecurityMode _securityMode;
        private string _sender;
        private string _username;

        public MailServerDetailViewModel()
        {
            this.AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Resources.MailServerDetailViewModel_TitleField_Error);
            this.AddValidationRule(() => Host, () => this, x => !string.IsNullOrWhiteSpace(x.Host), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            // Both Host rules apply together: the first rejects null, empty or whitespace, and
            // this one checks the host name format, with the null test keeping null from reaching
            // IsValidHostName.
            this.AddValidationRule(() => Host, () => this, x => x.Host != null && ValidationHelpers.IsValidHostName(x.Host), x => string.Format(Resources.GenericValidation_Field_NotValidHostOrIpAddress_ErrorFormat));
            this.AddValidationRule(() => Port, () => this, x => ValidationHelpers.IsValidPort(x.Port), x => Resources.MailServerDetailViewModel_PortField_Error);
            this.AddValidationRule(() => Sender, () => this, x => !string.IsNullOrWhiteSpace(x.Sender), x => Resources.MailServerDetailViewModel_SenderField_Error);
            this.AddValidationRule(() => Sender, () => this, x => ValidationHelpers.IsValidEmailRequireDomain(x.Sender), x => Resources.MailServerDetailViewModel_SenderField_Invalid_Error);
            // Both bounds are inclusive, so 0 and 1000 pass while -1 or 1001 fail.
            this.AddValidationRule(() => AggregationCount, () => this, x => x.AggregationCount >= 0 &&
                                                                      x.AggregationCount <= 1000, x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 0, 1000));
            // The range applies to the value as edited, so an accepted 300 is stored as 300000 by
            // Save.
            this.AddValidationRule(() => AggregationTime, () => this, x => x.AggregationTime >= 0 &&
                                                                      x.AggregationTime <= 300, x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 0, 300));
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int AggregationCount
        {
            get => _aggregationCount;
            set => SetField2(ref _aggregationCount, value);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int AggregationTime
        {
            get => _aggregationTime;
            set => SetField2(ref _aggregationTime, value);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Host
        {
            get => _host;
            set => SetField2(ref _host, value);
        }

        /// <summary>
        /// Private setter; only Load assigns it.
        /// </summary>
        public bool IsNew { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsSetPassword
        {
            get => _isSetPassword;
            set => SetField2(ref _isSetPassword, value);
        }

        /// <summary>
        /// Password and Password2 carry no TrackChanges or NotifyPropertyChanged attributes, unlike
        /// the other editable fields.
        /// </summary>
        public string Password
        {
            get => _password;
            set => SetField2(ref _password, value);
        }

        public string Password2
        {
            get => _password2;
            set => SetField2(ref _password2, value);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Port
        {
            get => _port;
            set => SetField2(ref _port, value);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public MailServerSecurityMode SecurityMode
        {
            get => _securityMode;
            set => SetField2(ref _securityMode, value);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Sender
        {
            get => _sender;
            set => SetField2(ref _sender, value);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Username
        {
            get => _username;
            set => SetField2(ref _username, value);
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            var server = (CentralServer.MailServer) _resource;
            IsNew = server.Id < 0;
            _host = server.Host;
            _port = server.Port;
            _securityMode = server.SecurityMode;
            _username = server.Username;
            // The stored password is never read back; the field starts empty on every Load.
            _password = string.Empty;
            _sender = server.Sender;

            _aggregationCount = server.AgregationCount;
            // Integer division by 1000, e.g. a stored 45000 shows as 45, and a stored 45500 also
            // shows as 45 because the remainder is dropped.
            _aggregationTime = server.AgregationTime / 1000;

            ViewTitle = server.Title;

            // A new server starts with password setting on, so its first Save writes the password;
            // an existing server keeps its stored password unless IsSetPassword is switched on.
            _isSetPassword = IsNew;
            IsSetPassword = IsNew;
            // Automatic titling is turned on only for new servers.
            IsAutoTitle = IsNew;
            // ResetChanges is called only once every loaded value and flag is in place, including
            // the IsSetPassword and IsAutoTitle assignments above.
            ResetChanges();
            Update();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var server = (CentralServer.MailServer) resource;
            server.Title = ViewTitle;
            server.Host = _host;
            server.Port = _port;
            server.SecurityMode = _securityMode;
            server.Username = _username;
            // Reverses the division in Load, e.g. 45 becomes 45000; any remainder dropped on load
            // is not restored here.
            server.AgregationTime = _aggregationTime * 1000;
            server.AgregationCount = _aggregationCount;

            // When the flag is off, this method leaves the server object's existing Password
            // untouched.
            if (_isSetPassword)
            {
                server.Password = _password;
            }

            server.Sender = _sender;
        }

        /// <summary>
        /// Port 0 yields the host alone, e.g. host "mail" and port 0 give "mail"; any other port
        /// passes host and port to the resource format string.
        /// </summary>
        protected override string GenerateTitle()
        {
            if (_port == 0)
            {
                return _host;
            }

            return string.Format(Resources.MailServerDetailViewModel_GenerateTitle_Format, _host, _port);
        }
    }
}
