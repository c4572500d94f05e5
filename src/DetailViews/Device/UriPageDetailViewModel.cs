/*
 * View model for a device's connection page: host address, port, user name and an optional new
 * password. Load copies these values from a device into the backing fields and resets change
 * tracking. Save writes them back, and sends the password only when the password flag is set. The
 * constructor adds two validation rules for Uri and a password validator that runs again whenever
 * Password or IsSetPassword changes.
 */
using System;
using System.Linq.Expressions;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// The view model of the device URI page.
    /// </summary>
    public class UriPageDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region Fields

        private bool _isSetPassword;
        private string _password;
        private string _password2;
        private int _port;
        private ICSObject _resource;
        private string _uri;
        private string _username;

        #endregion

        #region Ctors

        public UriPageDetailViewModel()
        {
            // Two separate rules on Uri: the first fails on null, empty or whitespace text, and
            // the second checks the text with ValidationHelpers.IsValidUri.
            AddValidationRule(() => Uri,
                              () => this,
                              x => !string.IsNullOrWhiteSpace(x.Uri),
                              x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));

            AddValidationRule(() => Uri,
                () => this,
                x => ValidationHelpers.IsValidUri(x.Uri),
                x => string.Format(Resources.GenericValidation_Field_NotValid_ErrorFormat));

            // The validator's value source returns null while IsSetPassword is false. When the
            // flag is set, it returns the password, or an empty string if none was entered. It
            // uses the globally current cyber security settings.
            var devicePasswordValidator = new DevicePasswordValidator(this, "Password", () => { return IsSetPassword ? Password ?? "" : null; }) { CyberSecuritySettings = Globals.CurrentCyberSecuritySettings };
            devicePasswordValidator.HandlePropertyChanged(this, "Password");
            devicePasswordValidator.HandlePropertyChanged(this, "IsSetPassword");
        }

        #endregion

        #region Properties

        /// <summary>
        /// The view model of the containing device page.
        /// </summary>
        public DeviceViewModel DeviceViewModel { get; private set; }

        /// <summary>
        /// Whether this is the detail view of a newly created resource.
        /// </summary>
        public bool IsNew { get; private set; }

        /// <summary>
        /// The flag for password change.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsSetPassword
        {
            // IsSetPassword, Port, Uri and Username are marked TrackChanges, while Password and
            // Password2 are not.
            get { return _isSetPassword; }
            [UsedImplicitly]
            set { SetField2(ref _isSetPassword, value); }
        }

        /// <summary>
        /// The password.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Password
        {
            get { return _password; }
            [UsedImplicitly]
            set { SetField2(ref _password, value); }
        }

        /// <summary>
        /// The second password string.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Password2
        {
            get { return _password2; }
            [UsedImplicitly]
            set { SetField2(ref _password2, value); }
        }

        /// <summary>
        /// The port.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Port
        {
            get { return _port; }
            [UsedImplicitly]
            set { SetField2(ref _port, value); }
        }

        /// <summary>
        /// The resource address.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Uri
        {
            get { return _uri; }
            [UsedImplicitly]
            set { SetField2(ref _uri, value); }
        }

        /// <summary>
        /// The resource user name.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Username
        {
            get { return _username; }
            [UsedImplicitly]
            set { SetField2(ref _username, value); }
        }

        #endregion

        #region Methods

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var device = (CentralServer.Device)_resource;

            // Writes the backing fields directly, so no setter runs for the loaded values. The
            // password is cleared rather than read from the device.
            _uri = device.Host;
            _port = device.Port;
            _username = device.Username;
            _password = null;

            // A negative Id marks a device that has not been created yet. For example, Id -1 makes
            // IsNew true and turns the password flag on from the start, while Id 7 leaves the flag
            // off.
            IsNew = device.Id < 0;
            _isSetPassword = IsNew;

            // Makes the freshly loaded values the unchanged baseline and then refreshes the page
            // state.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Assumes the resource is a CentralServer.Device, the same cast Load makes.
            var device = (CentralServer.Device)resource;

            device.Host = _uri;
            device.Port = _port;
            device.Username = _username;
            // When the flag is off, the device's existing password is left unchanged.
            if (_isSetPassword)
                device.Password = _password;
        }

        #endregion
    }
}
