/*
 * Binds the Satel Integra connection settings between the edit controls and a view model, which
 * loads them from and writes them back to an access control config resource. When a view model is
 * attached, the view binds each control to a view-model property, passes the control captions to
 * the view model and registers an error manager. Host, port and user are stored directly on the
 * resource. Timeout, poll interval and panel address travel inside an encoded parameter object.
 */
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using System;
using Annotations = Csc.Infrastructure.Annotations;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.SatelIntegra
{
    public partial class SatelIntegraConfigView : Garvanex.Controls.Controls.CscXtraView
    {
        public SatelIntegraConfigView()
        {
            InitializeComponent();
            // Setting ViewModelType and subscribing to the two events lets the base view raise
            // ViewModelBinding once a view model is attached and ViewModelUnbinding when it is
            // detached.
            ViewModelType = typeof(SatelIntegraConfigViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast assumes the attached view model is always the type declared in the
            // constructor.
            var viewModel = (SatelIntegraConfigViewModel)ViewModel;
            ControlBindings.AddBinding(_host.Edit, x => x.EditValue, viewModel, x => x.Host);
            ControlBindings.AddBinding(_port.Edit, x => x.EditValue, viewModel, x => x.Port);
            ControlBindings.AddBinding(_username.Edit, x => x.EditValue, viewModel, x => x.Username);

            // The password control binds to the separate PasswordBlock sub-model, not to the main
            // view model: its check box maps to IsPasswordSet and its text box to Password1.
            ControlBindings.AddBinding(_password.CheckEdit, x => x.EditValue, viewModel.PasswordBlock, x => x.IsPasswordSet.Value);
            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, viewModel.PasswordBlock, x => x.Password1.Value);

            ControlBindings.AddBinding(_connectionTimeout.Edit, x => x.EditValue, viewModel, x => x.ConnectionTimeout);
            ControlBindings.AddBinding(_pollingInterval.Edit, x => x.EditValue, viewModel, x => x.PollInterval);
            ControlBindings.AddBinding(_controlPanelAddress.Edit, x => x.EditValue, viewModel, x => x.ControlPanelAddress);

            // FieldNames is keyed by property name and holds each control's caption. The password
            // has no entry here.
            viewModel.FieldNames[nameof(SatelIntegraConfigViewModel.Host)] = _host.Caption;
            viewModel.FieldNames[nameof(SatelIntegraConfigViewModel.Port)] = _port.Caption;
            viewModel.FieldNames[nameof(SatelIntegraConfigViewModel.Username)] = _username.Caption;
            viewModel.FieldNames[nameof(SatelIntegraConfigViewModel.ConnectionTimeout)] = _connectionTimeout.Caption;
            viewModel.FieldNames[nameof(SatelIntegraConfigViewModel.PollInterval)] = _pollingInterval.Caption;
            viewModel.FieldNames[nameof(SatelIntegraConfigViewModel.ControlPanelAddress)] = _controlPanelAddress.Caption;

            // The error manager is registered after the bindings, with the view model as its data
            // source.
            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = viewModel });
        }
        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clears ControlBindings, which the binding handler filled with the bindings and the
            // error manager.
            ControlBindings.Clear();
        }
    }

    /// <summary>
    /// The View attribute links this view model type back to SatelIntegraConfigView.
    /// </summary>
    [View(typeof(SatelIntegraConfigView))]
    public class SatelIntegraConfigViewModel : ChangeableViewModel, IAccessControlConfigViewModel
    {
        private int _connectionTimeout;
        private string _controlPanelAddress;
        private string _host;
        private int _pollInterval;
        private int _port;
        private string _username;

        public SatelIntegraConfigViewModel()
        {
            PasswordBlock = new PasswordBlockProperty();
            RegisterSubModel(() => PasswordBlock);
            // Username and ControlPanelAddress get no validation rule. Host and Port are checked
            // by the IsValidHostName and IsValidPort extensions.
            AddValidationRule(() => Host, () => this, x => x.Host.IsValidHostName(), x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_Field_NotValidHost_ErrorFormat));
            AddValidationRule(() => Port, () => this, x => x.Port.IsValidPort(), x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
            // The timeout must fall between 5 and 60, and the poll interval between 1 and 30. Both
            // are stored in seconds in the encoded config.
            AddValidationRule(() => ConnectionTimeout, () => this, x => ValidationHelpers.IsInRange(x.ConnectionTimeout, 5, 60), x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
            AddValidationRule(() => PollInterval, () => this, x => ValidationHelpers.IsInRange(x.PollInterval, 1, 30), x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
        }

        #region Properties
        [TrackChanges]
        public string Host
        {
            get { return _host; }
            [Annotations.UsedImplicitly] set { SetProperty2(ref _host, value, nameof(Host)); }
        }
        /// <summary>
        /// IsNew is set only by ReadConfig and raises no property-change notification.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }
        /// <summary>
        /// Changes to the password block are tracked with the Clone detection option.
        /// </summary>
        [TrackChanges(TrackChangesDetectionOptions.Clone)]
        public PasswordBlockProperty PasswordBlock { get; }
        [TrackChanges]
        public int Port
        {
            get { return _port; }
            [Annotations.UsedImplicitly] set { SetProperty2(ref _port, value, nameof(Port)); }
        }
        [TrackChanges]
        public string Username
        {
            get { return _username; }
            [Annotations.UsedImplicitly] set { SetProperty2(ref _username, value, nameof(Username)); }
        }
        [TrackChanges]
        public string ControlPanelAddress
        {
            get { return _controlPanelAddress; }
            [Annotations.UsedImplicitly] set { SetProperty2(ref _controlPanelAddress, value, nameof(ControlPanelAddress)); }
        }
        [TrackChanges]
        public int ConnectionTimeout
        {
            get { return _connectionTimeout; }
            [Annotations.UsedImplicitly] set { SetProperty2(ref _connectionTimeout, value, nameof(ConnectionTimeout)); }
        }
        [TrackChanges]
        public int PollInterval
        {
            get { return _pollInterval; }
            [Annotations.UsedImplicitly] set { SetProperty2(ref _pollInterval, value, nameof(PollInterval)); }
        }
        #endregion

        #region Methods
        public void ReadConfig(CentralServer.AccessControlConfig resource)
        {
            Host = resource.Host;
            Port = resource.Port;
            Username = resource.User;
            // Only the flag saying whether a password is stored is read here; the password text
            // itself is not loaded.
            PasswordBlock.Reset(resource.IsPasswordSet);

            // Decodes the Satel-specific parameters from the resource. The uint values are then
            // cast to int for editing.
            CentralServer.AccessControlSatelIntegraConfig config = CentralServer.ParameterHelper.DecodeAsAccessControlSatelConfig(resource);
            ConnectionTimeout = (int)config.ConnectionTimeoutInSeconds;
            PollInterval = (int)config.PollIntervalInSeconds;
            ControlPanelAddress = config.ControlPanelAddress;

            IsNew = resource.IsNew();

            // A new resource gets port 80, overriding whatever port it carried.
            if (IsNew)
            {
                Port = 80;
            }

            // ResetChanges runs after every assignment, including the default port, so the loaded
            // values become the unchanged baseline before UpdateState.
            ResetChanges();
            UpdateState();
        }
        public void SaveConfig(CentralServer.AccessControlConfig resource)
        {
            resource.AccessControlType = CentralServer.AccessControlTypes.SatelIntegra;
            resource.Host = Host;
            resource.Port = Port;
            resource.User = Username;
            // The password is written only when the check box is on; otherwise the resource keeps
            // its existing Password.
            if (Equals(PasswordBlock.IsPasswordSet.Value, true))
            {
                resource.Password = (string)PasswordBlock.Password1.Value;
            }
            // Decodes the resource's current parameters, overwrites three fields and encodes the
            // result back into the resource. For example, a ConnectionTimeout of 30 is stored as
            // 30u.
            CentralServer.AccessControlSatelIntegraConfig config = CentralServer.ParameterHelper.DecodeAsAccessControlSatelConfig(resource);
            config.ConnectionTimeoutInSeconds = (uint)ConnectionTimeout;
            config.PollIntervalInSeconds = (uint)PollInterval;
            config.ControlPanelAddress = ControlPanelAddress;
            CentralServer.ParameterHelper.Encode(config, resource);
        }
        #endregion
    }
}
