/*
 * Holds an editable copy of one ONVIF server object. Load copies the object's fields in, clears
 * the password, sets IsNew and resets change tracking; Save copies the fields back. The password
 * is written back only when IsSetPassword is on, and new objects start with it on. The constructor
 * wires a password validator and the rules for title, server, port and username.
 * SelectServerCommand opens a server picker seeded with the current ServerId.
 */
using Csc.Data;
using Garvanex.Shell.Views.Common;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.OnvifServer
{
    public class OnvifServerDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private bool _isEnabled;
        private bool _isSetPassword;
        private int _listenPort;
        private string _password;
        private string _password2;
        private ICSObject _resource;
        private int _serverId;
        private string _title;
        private string _username;

        public OnvifServerDetailViewModel() : base()
        {
            // The delegate yields null when no password is being set, and turns a null password
            // into an empty string when one is, so an empty box still reaches the validator.
            var passwordValidator = new DevicePasswordValidator( this, nameof( this.Password ), () => this.IsSetPassword ? ( this.Password ?? "" ) : null ) { CyberSecuritySettings = Globals.CurrentCyberSecuritySettings };
            passwordValidator.HandlePropertyChanged( this, nameof( this.Password ) );
            // Registered for IsSetPassword too, so ticking or clearing the checkbox affects the
            // validator, not just typing.
            passwordValidator.HandlePropertyChanged( this, nameof( this.IsSetPassword ) );
            this.SelectServerCommand = new HardCommand( this.ExecuteSelectServerCommand, this.CanExecuteSelectServerCommand );

            // Validation
            this.AddValidationRule( () => this.Title, () => this, x => !string.IsNullOrWhiteSpace( x.Title ), x => string.Format( Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat ) );
            // A ServerId of 0 means no server has been picked.
            this.AddValidationRule( () => this.ServerId, () => this, x => x.ServerId != 0, x => string.Format( Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat ) );
            // Zero is rejected before IsValidPort is asked; since int defaults to 0, a port that
            // was never set fails this rule.
            this.AddValidationRule( () => this.ListenPort, () => this, x => ( this.ListenPort != 0 ) && ValidationHelpers.IsValidPort( this.ListenPort ), x => string.Format( Resources.GenericValidation_FieldOutOfRange_ErrorFormat ) );
            this.AddValidationRule( () => this.Username, () => this, x => !string.IsNullOrWhiteSpace( x.Username ), x => string.Format( Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat ) );
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsEnabled
        {
            get
            {
                return this._isEnabled;
            }
            set
            {
                this.SetField2( ref this._isEnabled, value );
            }
        }

        public ICommand SelectServerCommand
        {
            get;
        }

        [NotifyPropertyChanged( false)]
        [ TrackChanges]
        public bool IsNew
        {
            get;
            private set;
        }

        [NotifyPropertyChanged( false)]
        [TrackChanges]
        public string Username
        {
            get
            {
                return this._username;
            }
            set
            {
                this.SetField2( ref this._username, value );
            }
        }

        [NotifyPropertyChanged( false)]
        [TrackChanges]
        public int ListenPort
        {
            get
            {
                return this._listenPort;
            }
            set
            {
                this.SetField2( ref this._listenPort, value );
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged( false)]
        public bool IsSetPassword
        {
            get
            {
                return this._isSetPassword;
            }
            set
            {
                // Uses PropertyChangedNotifier.SetField rather than SetField2, and calls Update
                // only when the value actually changed.
                if ( PropertyChangedNotifier.SetField( ref this._isSetPassword, value ) )
                {
                    this.Update();
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public string Password
        {
            get
            {
                return this._password;
            }
            set
            {
                // Same pattern as IsSetPassword: Update runs only on a real change.
                if ( PropertyChangedNotifier.SetField( ref this._password, value ) )
                {
                    this.Update();
                }
            }
        }

        [NotifyPropertyChanged( false)]
        public string Password2
        {
            get
            {
                return this._password2;
            }
            set
            {
                // Password2 is never read by Save; it only feeds the re-entry box.
                this.SetField2( ref this._password2, value );
            }
        }

        [NotifyPropertyChanged( false)]
        [TrackChanges]
        public int ServerId
        {
            get
            {
                return this._serverId;
            }
            set
            {
                this.SetField2( ref this._serverId, value );
            }
        }

        public void Load( ICSObject resource, ObjectResult response )
        {
            this._resource = resource;

            var onvifServer = ( CentralServer.OnvifServer ) this._resource;

            this.Title = onvifServer.Title;
            this.ServerId = onvifServer.ServerId;
            this.Username = onvifServer.UserName;
            this.ListenPort = onvifServer.ListenPort;
            // Cleared on every load, so a stored password is never shown in the form.
            this.Password = null;
            this.IsEnabled = onvifServer.IsEnabled;
            
            this.IsNew = this._resource.IsNew();
            // Sets the field directly, bypassing the setter, so Update does not run during load.
            this._isSetPassword = this.IsNew;

            // Called after all assignments so the loaded values become the unchanged baseline;
            // moving it earlier would leave them marked as edits.
            this.ResetChanges();
            this.UpdateState();
        }

        public void Save( ICSObject resource, UpdateRequest request )
        {
            var onvifServer = ( CentralServer.OnvifServer ) resource;
            onvifServer.Title = this.Title;
            onvifServer.ServerId = this.ServerId;
            onvifServer.UserName = this.Username;
            onvifServer.ListenPort = this.ListenPort;
            onvifServer.IsEnabled = this.IsEnabled;

            // When no password is being set, the object's existing Password is left untouched.
            if ( this._isSetPassword )
            {
                onvifServer.Password = this.Password;
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Title
        {
            get
            {
                return this._title;
            }
            set
            {
                this.SetField2( ref this._title, value );
            }
        }

        private bool CanExecuteSelectServerCommand()
        {
            return true;
        }

        private void ExecuteSelectServerCommand()
        {
            // A Server carrying the current ServerId seeds the picker; ServerId 0 means nothing is
            // selected yet.
            CentralServer.Server item = new CentralServer.Server();
            item.Id = this.ServerId;

            IResource resource = item;

            // The picker may replace resource through ref; ServerId changes only when it returns
            // true, so cancelling keeps the old value.
            if ( Utils.SelectServerForDevice(ref resource, true, true) )
            {
                this.ServerId = ( ( ICSObject ) resource ).Id;
            }
        }
    }
}
