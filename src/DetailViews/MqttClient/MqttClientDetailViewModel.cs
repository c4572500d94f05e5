/*
 * Edits one MQTT client record on a detail page. Load copies the fields of a
 * CentralServer.MqttClient into bindable properties, and Save writes them back onto the object it
 * is given. The stored password is never read back, so it only reaches the record when
 * IsSetPassword is on. The last-will settings are held as four flat properties, which Save turns
 * into an MqttClientWill on the record or clears. SelectServerCommand lets the user pick a server
 * and keeps only its Id, and Load must run first because it also sets IsNew and the initial
 * password flag.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.DetailViews.MqttClient
{
    using Server = CentralServer.Server;

    public class MqttClientDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /// <summary>
        /// Wires the server picker command and adds a rule that rejects a Title that is null, empty
        /// or only whitespace.
        /// </summary>
        public MqttClientDetailViewModel()
        {
            SelectServerCommand = new HardCommand(ExecuteSelectServerCommand, CanExecuteSelectServerCommand);

            AddValidationRule(() => Title, () => this, (x) => !string.IsNullOrWhiteSpace(x.Title), (x) => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
        }

        #region Public Properties

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }
        private string _title;

        /// <summary>
        /// Decides whether Save copies Password onto the record; when false, the record's existing
        /// password is left as it is.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsSetPassword
        {
            get { return _isSetPassword; }
            set { SetField2(ref _isSetPassword, value); }
        }
        private bool _isSetPassword;

        /// <summary>
        /// Unlike most fields here it has no TrackChanges attribute, and Load always empties it
        /// instead of reading the record's value.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Password
        {
            get { return _password; }
            set { SetField2(ref _password, value); }
        }
        private string _password;

        [NotifyPropertyChanged(false)]
        public string Password2
        {
            get { return _password2; }
            set { SetField2(ref _password2, value); }
        }
        private string _password2;

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetField2(ref _isEnabled, value); }
        }
        private bool _isEnabled = false;

        public ICommand SelectServerCommand { get; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public MqttProtocolVersion ProtocolVersion
        {
            get { return _protocolVersion; }
            set { SetField2(ref _protocolVersion, value); }
        }
        private MqttProtocolVersion _protocolVersion;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsNew { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string ClientName
        {
            get { return _clientName; }
            set { SetField2(ref _clientName, value); }
        }
        private string _clientName;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public MqttSslProtocolVersion SslProtocolVersion
        {
            get { return _sslProtocolVersion; }
            set { SetField2(ref _sslProtocolVersion, value); }
        }
        private MqttSslProtocolVersion _sslProtocolVersion;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Username
        {
            get { return _username; }
            set { SetField2(ref _username, value); }
        }
        private string _username;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string BrokerHost
        {
            get { return _brokerHost; }
            set { SetField2(ref _brokerHost, value); }
        }
        private string _brokerHost;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int BrokerPort
        {
            get { return _brokerPort; }
            set { SetField2(ref _brokerPort, value); }
        }
        private int _brokerPort;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Cert
        {
            get { return _cert; }
            set { SetField2(ref _cert, value); }
        }
        private string _cert;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool CleanSession
        {
            get { return _cleanSession; }
            set { SetField2(ref _cleanSession, value); }
        }
        private bool _cleanSession;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int KeepAliveSeconds
        {
            get { return _keepAliveSeconds; }
            set { SetField2(ref _keepAliveSeconds, value); }
        }
        private int _keepAliveSeconds;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int ServerId
        {
            get { return _serverId; }
            set { SetField2(ref _serverId, value); }
        }
        private int _serverId;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string LastWillTopic
        {
            get { return _lastWillTopic; }
            set { SetField2(ref _lastWillTopic, value); }
        }
        private string _lastWillTopic;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool LastWillRetain
        {
            get { return _lastWillRetain; }
            set { SetField2(ref _lastWillRetain, value); }
        }
        private bool _lastWillRetain;

        /// <summary>
        /// When false, Save removes the will from the record; the four LastWill fields keep their
        /// values either way.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsLastWillAndTestamentEnabled
        {
            get { return _isLastWillAndTestamentEnabled; }
            set { SetField2(ref _isLastWillAndTestamentEnabled, value); }
        }
        private bool _isLastWillAndTestamentEnabled;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public MqttClientWillQoS LastWillQoS
        {
            get { return _lastWillQoS; }
            set { SetField2(ref _lastWillQoS, value); }
        }
        private MqttClientWillQoS _lastWillQoS;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string LastWillMessage
        {
            get { return _lastWillMessage; }
            set { SetField2(ref _lastWillMessage, value); }
        }
        private string _lastWillMessage;

        #endregion

        #region Public Methods

        /// <summary>
        /// Casts resource to CentralServer.MqttClient, so any other ICSObject type throws
        /// InvalidCastException.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            CentralServer.MqttClient mqttClient = (CentralServer.MqttClient)_resource;
            Title = mqttClient.Title;
            ServerId = mqttClient.ServerId;
            BrokerHost = mqttClient.BrokerHost;
            BrokerPort = mqttClient.BrokerPort;
            ClientName = mqttClient.ClientName;
            Username = mqttClient.Username;
            // The record's password is not shown; the field starts empty and is only written back
            // under IsSetPassword.
            Password = string.Empty;
            IsEnabled = mqttClient.IsEnabled;
            ProtocolVersion = mqttClient.ProtocolVersion;
            CleanSession = mqttClient.CleanSession;
            KeepAliveSeconds = mqttClient.KeepAliveSeconds;
            SslProtocolVersion = mqttClient.SslProtocolVersion;
            Cert = mqttClient.Cert;
            // A record without a will still fills the four LastWill fields, taking them from a new
            // MqttClientWill, so turning the will on starts from that object's defaults.
            IsLastWillAndTestamentEnabled = mqttClient.GetLastWill() != null;
            var will = mqttClient.GetLastWill() ?? new MqttClientWill();
            LastWillMessage = will.Message;
            LastWillQoS = will.QoS;
            LastWillRetain = will.Retain;
            LastWillTopic = will.Topic;
            IsNew = _resource.IsNew();
            // A new client starts with password entry on, so its first save sends a password; an
            // existing one starts with it off and keeps its stored password.
            IsSetPassword = IsNew;

            // Called only after every field is assigned, so the freshly loaded values are the
            // state the change tracking resets to.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Writes onto the resource passed in, not the _resource kept by Load, and casts it the
        /// same way Load does.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            CentralServer.MqttClient mqttClient = (CentralServer.MqttClient)resource;
            mqttClient.Title = Title;
            mqttClient.ServerId = ServerId;
            mqttClient.ProtocolVersion = ProtocolVersion;
            mqttClient.SslProtocolVersion = SslProtocolVersion;
            mqttClient.Username = Username;
            // For example, with IsSetPassword false and Password "abc", the record's Password is
            // not touched at all.
            if (IsSetPassword)
            {
                mqttClient.Password = Password;
            }
            mqttClient.BrokerHost = BrokerHost;
            mqttClient.BrokerPort = BrokerPort;
            mqttClient.Cert = Cert;
            mqttClient.CleanSession = CleanSession;
            mqttClient.KeepAliveSeconds = KeepAliveSeconds;
            mqttClient.ClientName = ClientName;
            mqttClient.IsEnabled = IsEnabled;

            // With the will on, the record's existing MqttClientWill is reused if there is one,
            // otherwise a new one is made, and all four fields are overwritten before SetLastWill;
            // with it off, SetLastWill(null) clears it.
            if (IsLastWillAndTestamentEnabled)
            {
                var will = mqttClient.GetLastWill() ?? new MqttClientWill();
                will.Message = LastWillMessage;
                will.QoS = LastWillQoS;
                will.Retain = LastWillRetain;
                will.Topic = LastWillTopic;
                mqttClient.SetLastWill(will);
            }
            else
            {
                mqttClient.SetLastWill(null);
            }
        }
        #endregion

        #region Methods
        
        /// <summary>
        /// Always true, so the server picker is never disabled.
        /// </summary>
        bool CanExecuteSelectServerCommand()
        {
            return true;
        }

        /// <summary>
        /// Seeds the picker with a Server carrying the current ServerId and passes it by ref; only
        /// when SelectServerForDevice returns true is the resulting resource cast to ICSObject and
        /// its Id stored, so a false result leaves ServerId unchanged.
        /// </summary>
        void ExecuteSelectServerCommand()
        {
            Server server = new Server() { Id = ServerId };
            IResource resource = server as IResource;
            if (Common.Utils.SelectServerForDevice(ref resource, true, true))
            {
                ServerId = ((ICSObject)resource).Id;
            }
        }
        #endregion

        #region Private Fields

        /// <summary>
        /// Set by Load and read there for the cast and IsNew; Save works on its own argument
        /// instead.
        /// </summary>
        private ICSObject _resource;
        #endregion
    }
}
