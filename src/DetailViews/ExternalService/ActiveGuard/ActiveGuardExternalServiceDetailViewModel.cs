/*
 * Edits an ActiveGuard external service record. Load copies the service's title, parent group id,
 * enabled flag and JSON connection settings into change-tracked properties. Save writes those
 * values back into a given service object and re-encodes the configuration as JSON. The
 * constructor registers validation rules for title, host and port, and sets up a command for
 * picking the parent group. The password is never loaded into the editor, and Save keeps the
 * stored password unless a new one was typed.
 */
using ActiveGuard.Serialization;
using Csc.Data;
using Csc.Data.Local;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Serialization;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using L = Garvanex.Shell.Properties.Resources;


namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard
{
    public class ActiveGuardExternalServiceDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        #region Private Fields
        private string _host;
        private bool _isEnabled;
        private bool _isHttps;
        private string _password;
        private int _port;
        private CentralServer.ICSObject _resource;
        private string _title;
        private string _username;
        #endregion Private Fields

        public ActiveGuardExternalServiceDetailViewModel()
        {
            // Registering Password as a sub-model, together with the SubModels tracking option on
            // its property, makes edits inside the password object count as changes of this page.
            RegisterSubModel(nameof(Password), Password = new PasswordProperty());
            SelectExternalServiceGroupCommand = new HardCommand(
                ExecuteSelectExternalServiceGroupCommand,
                CanExecuteSelectExternalServiceGroupCommand);

            AddValidationRule(
                () => Title,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(L.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            AddValidationRule(
                () => Host,
                () => this,
                x => ValidationHelpers.IsValidHostName(x.Host),
                x => string.Format(L.GenericValidation_Field_NotValidHost_ErrorFormat));
            AddValidationRule(
                () => Port,
                () => this,
                x => ValidationHelpers.IsValidPort(x.Port),
                x => string.Format(L.GenericValidation_Field_NotValidPort_ErrorFormat));
        }

        #region Public Properties
        public ICommand SelectExternalServiceGroupCommand { get; }
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Host
        {
            get => _host;
            set => SetField2(ref _host, value);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetField2(ref _isEnabled, value);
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
        public string Username
        {
            get => _username;
            set => SetField2(ref _username, value);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsHttps
        {
            get => _isHttps;
            set => PropertyChangedNotifier.SetField(ref _isHttps, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int ExternalServiceGroupId { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool IsNew => _resource.IsNew();

        [TrackChanges(TrackChangesDetectionOptions.SubModels)]
        public PasswordProperty Password { get; }

        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            _resource = resource;
            CentralServer.ExternalService service = (CentralServer.ExternalService)_resource;

            // For any other service type the method returns after storing the resource, so the
            // fields keep their previous values and change tracking is not reset.
            if (service.ServiceType != CentralServer.ExternalService.ActiveGuardServiceType)
            {
                return;
            }

            _title = service.Title;
            ExternalServiceGroupId = service.ParentId;
            IsEnabled = service.IsEnabled;
            // If decoding or parsing fails, config is left null and the null-conditional chain
            // below falls back to defaults: Host and Username null, Port 80, IsHttps false.
            JsonHelper.TryDeserialize(CentralServer.ParameterHelper.DecodeAsActiveGuardServiceConfiguration(service).ConfigJson, out ServiceConfiguration config);
            Connection connection = config?.Connection;
            Host = connection?.Host;
            Port = connection?.Port ?? 80;
            Username = connection?.Username;
            // Clearing the edit value keeps the stored password out of the editor; Save reads null
            // here as "keep the existing password".
            Password.EditValue = null;
            IsHttps = connection?.IsHttps ?? false;
            // Resetting after all fields are filled makes the loaded values the baseline, so
            // loading alone does not mark the page as changed.
            ResetChanges();
            UpdateState();
        }

        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            CentralServer.ExternalService service = (CentralServer.ExternalService)resource;
            service.Title = _title;
            service.ParentId = ExternalServiceGroupId;
            // The server id is always overwritten with the built-in central server id, whatever
            // the resource held before.
            service.ServerId = CentralServer.BuiltInResources.CenralServerId;
            service.IsEnabled = IsEnabled;
            // The current configuration is decoded again so that the stored password and any other
            // configuration members survive the save. For example, if the password was left blank,
            // EditValue is null and config.Connection.Password is reused.
            JsonHelper.TryDeserialize(CentralServer.ParameterHelper.DecodeAsActiveGuardServiceConfiguration(service).ConfigJson, out ServiceConfiguration config);

            Connection connection = new Connection
            {
                Host = Host,
                Port = Port,
                IsHttps = IsHttps,
                Username = Username,
                Password = Password.EditValue ?? config?.Connection?.Password
            };

            // A missing or unparsable configuration is replaced by a fresh one, so the encoded
            // JSON then holds only the new connection.
            if (config == null)
            {
                config = new ServiceConfiguration();
            }

            config.Connection = connection;


            CentralServer.ParameterHelper.Encode(new CentralServer.ActiveGuardServiceConfiguration
            {
                ConfigJson = JsonHelper.Serialize(config)
            }, service);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Title
        {
            get => _title;
            set => SetField2(ref _title, value);
        }
        #endregion Public Properties

        #region Private Methods

        private bool CanExecuteSelectExternalServiceGroupCommand()
        {
            // The group picker is always available.
            return true;
        }

        private void ExecuteSelectExternalServiceGroupCommand()
        {
            // The current group id is passed in so the picker can show it. On success the picker
            // returns its choice through the ref argument.
            CentralServer.IResource resource = new CentralServer.Resource { Id = ExternalServiceGroupId };
            // If the picker returns false, the group id stays unchanged.
            if (!Utils.SelectExternalServiceGroup(ref resource))
            {
                return;
            }

            ExternalServiceGroupId = ((CentralServer.ICSObject)resource).Id;
            // The auto-property setter only stores the id, so Update is called afterwards.
            Update();
        }
        #endregion Private Methods
    }
}
