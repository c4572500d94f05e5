/*
 * Edits a device's network connection settings (host, port, username, optional new password,
 * secure flag), validates them, and copies them between the device object and the page through
 * Load and Save. It also offers three actions: opening the device's web page in a browser, pinging
 * the host through a connection looked up by the parent id, and, for models reporting IsNewOnvif,
 * reading and writing network settings on the device through a dialog. A ping is started by
 * ExecutePingDeviceCommand, which stores the acquired connection and HostPing in _connection and
 * _pingInfo. Completion, disconnection, page closing or a setup failure all end in
 * StopPingingDevice, which releases them, and only the completion path shows a result. The command
 * checks dereference DeviceViewModel, which OnParent sets.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Garvanex.Controls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Serialization;
using CentralServer;
using Csc.Infrastructure.Validation;
using VMSManagedDevices.Serialization.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Device.Dialogs;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// Page view model for the device's network fields; it serves as an object page through Load
    /// and Save and receives ping results as an IHostPingHandler.
    /// </summary>
    public class NetworkPageDetailViewModel :
        GarvanexPageViewModel, ICSObjectPageViewModel, IHostPingHandler
    {
        #region Fields

        /// <summary>
        /// Captured in the constructor so OnHostPingComplete can post its work back to the context
        /// that created this view model.
        /// </summary>
        private readonly SynchronizationContext _synchronizationContext;
        /// <summary>
        /// Held only while a ping runs; ExecutePingDeviceCommand calls AddRef on it and
        /// StopPingingDevice releases it and sets it back to null.
        /// </summary>
        private CscConnection _connection;

        private string _host;

        /// <summary>
        /// Re-entry guard for the ONVIF network settings command, also read by its CanExecute
        /// predicate.
        /// </summary>
        private bool _isExecutingOnvifNetworkSettings;
        /// <summary>
        /// Result of the last CheckPass run; it starts true, matching the case where no new
        /// password is being set.
        /// </summary>
        private bool _isPasswordValid;
        private bool _isPingingDevice;
        private bool _isSecure;
        private bool _isSetPassword;
        private string _password;
        private string _password2;
        /// <summary>
        /// Non-null only between the start of a ping and StopPingingDevice.
        /// </summary>
        private PingInfo _pingInfo;
        private int _port;
        private global::CentralServer.Device _resource;
        private string _username;

        #endregion

        #region Constructors

        public NetworkPageDetailViewModel()
        {
            _synchronizationContext = SynchronizationContext.Current;
            _isPasswordValid = true;

            // host error
            AddValidationRule(() => Host,
                () => this,
                x => !String.IsNullOrWhiteSpace(x.Host),
                x => Resources.NetworkPageDetailViewModel_HostField_Empty_Error,
                ValidationSeverity.Error);
            // A non-blank host must also pass either the host name check or the IP address check.
            AddValidationRule(() => Host,
                () => this,
                x => ValidationHelpers.IsValidHostName(x.Host) || ValidationHelpers.IsValidIpAddress(x.Host),
                x => Resources.NetworkPageDetailViewModel_HostField_NoValid_Error,
                ValidationSeverity.Error);

            // port error
            AddValidationRule(() => Port,
                () => this,
                x => ValidationHelpers.IsValidPort(x.Port),
                x => Resources.NetworkPageDetailViewModel_PortField_Error,
                ValidationSeverity.Error);

            // The getter gives null when no new password is being set, so nothing is checked then,
            // and an empty string when one is being set but Password is still null, so an empty
            // entry is still validated.
            DevicePasswordValidator passwordValidator = new DevicePasswordValidator(
                this, 
                nameof (Password), 
                () => IsSetPassword? Password ?? "": null)
            {
                CyberSecuritySettings = Globals.CurrentCyberSecuritySettings
            };
            // Ties the validator to changes of both properties, because the value it checks
            // depends on both.
            passwordValidator.HandlePropertyChanged(this, nameof(Password));
            passwordValidator.HandlePropertyChanged(this, nameof(IsSetPassword));

            OpenDeviceInBrowserCommand = new HardCommand(ExecuteOpenInBrowserCommand, CanExecuteOpenInBrowserCommand);
            PingDeviceCommand = new HardCommand(ExecutePingDeviceCommand, CanExecutePingDeviceCommand);
            // Each update decides whether the ONVIF network settings command exists; see
            // NetworkPageDetailViewModel_Updating.
            Updating += NetworkPageDetailViewModel_Updating;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned in OnParent; the command checks and handlers dereference it.
        /// </summary>
        public DeviceViewModel DeviceViewModel { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Host
        {
            get
            {
                return _host;
            }
            [UsedImplicitly]
            set
            {
                SetField2(ref _host, value);
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsUsernameVisible => !(DeviceViewModel?.DeviceDetailViewModel?.DeviceModel?.GetNoLoginName() ?? false);

        /// <summary>
        /// Set in Load: true when the resource Id is negative.
        /// </summary>
        public bool IsNew { get;  private set; }

        [NotifyPropertyChanged(false)]
        public bool IsPingingDevice
        {
            get
            {
                return _isPingingDevice;
            }
            set
            {
                SetField2(ref _isPingingDevice, value);
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsSecure
        {
            get
            {
                return _isSecure;
            }
            [UsedImplicitly]
            set
            {
                SetField2(ref _isSecure, value);
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsSetPassword
        {
            get
            {
                return _isSetPassword;
            }
            [UsedImplicitly]
            set
            {

                // On a real change this refreshes the page and re-runs the password check, since
                // whether a password is required depends on this flag.
                if (SetField(ref _isSetPassword, value))
                {
                    Update();
                    CheckPass();
                }
            }
        }

        public ICommand OpenDeviceInBrowserCommand { get; }

        [NotifyPropertyChanged(false)]
        public string Password
        {
            get
            {
                return _password;
            }
            [UsedImplicitly]
            set
            {
                // Each real change to the password re-runs CheckPass and refreshes the page.
                if (SetField(ref _password, value))
                {
                    Update();
                    CheckPass();
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public string Password2
        {
            get
            {
                return _password2;
            }
            [UsedImplicitly]
            set
            {
                SetField2(ref _password2, value);
            }
        }

        public ICommand PingDeviceCommand { get; }

        [NotifyPropertyChanged(false)]
        public ICommand OnvifDeviceNetworkSettingsCommand { get;  set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Port
        {
            get
            {
                return _port;
            }
            [UsedImplicitly]
            set
            {
                SetField2(ref _port, value);
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Username
        {
            get
            {
                return _username;
            }
            [UsedImplicitly]
            set
            {
                SetField2(ref _username, value);
            }
        }

        #endregion

        #region ICSObjectPageViewModel Members

        /// <summary>
        /// Fields are written directly, bypassing the setters, so loading does not trigger Update
        /// or CheckPass; ResetChanges and UpdateState run once at the end. Password always starts
        /// null. A new device (Id &lt; 0) starts with IsSetPassword true, so a password is asked
        /// for. An existing device starts false, so its stored password is kept unless the user
        /// chooses to set one.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (global::CentralServer.Device)resource;
            _host = _resource.Host;
            _port = _resource.Port;
            _username = _resource.Username;
            _password = null;
            _isSecure = _resource.Secure;
            IsNew = _resource.Id < 0;
            _isSetPassword = IsNew;

            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Password is copied only when IsSetPassword is true, so with the flag off the device
        /// keeps its current password; Password2 is never copied.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            global::CentralServer.Device device = (global::CentralServer.Device)resource;
            device.Host = _host;
            device.Port = _port;
            device.Username = _username;
            if (_isSetPassword)
            {
                device.Password = _password;
            }
            device.Secure = _isSecure;
        }

        #endregion

        #region IHostPingHandler Members

        /// <summary>
        /// The IsPingingDevice check drops a result that arrives after the ping was already stopped
        /// by closing, disconnection or a failure.
        /// </summary>
        public void OnHostPingComplete(HostPingResponse response)
        {
            Csc.Infrastructure.Bindings.Helpers.Post(_synchronizationContext, () =>
            {
                if (IsPingingDevice)
                {
                    _pingInfo.HostPingResponse = response;
                    StopPingingDevice(true);
                }
            });
        }
        #endregion

            #region Private Methods

        /// <summary>
        /// Requires a device model with the Web capability, a Host that passes validation and a
        /// non-null URL; a missing model yields false through the "?? false".
        /// </summary>
        public bool CanExecuteOpenInBrowserCommand()
        {
            if (!(DeviceViewModel.DeviceDetailViewModel.DeviceModel?.Capabilities.HasFlag(DeviceModelCapabilities.Web) ?? false))
            {
                return false;
            }
            if (!ValidateProperty(nameof(Host)))
            {
                return false;
            }
            if (GetDeviceUrl(Host, Port) == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Also returns false while a ping runs and when ParentId is missing or 0, because
        /// ExecutePingDeviceCommand looks up its connection by that id.
        /// </summary>
        public bool CanExecutePingDeviceCommand()
        {
            if (IsPingingDevice)
            {
                return false;
            }
                
            if ((DeviceViewModel.DeviceDetailViewModel?.ParentId ?? 0) == 0)
            {
                return false;
            }
            if (!(DeviceViewModel.DeviceDetailViewModel?.DeviceModel?.Capabilities.HasFlag(DeviceModelCapabilities.Web) ?? false))
            {
                return false;
            }
            if (!ValidateProperty(nameof(Host)))
            {
                return false;
            }

            return true;
        }

        public void ExecuteOpenInBrowserCommand()
        {
            string deviceUrl = GetDeviceUrl(Host, Port);

            try
            {
                Process.Start($"http://{deviceUrl}");
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Any failure while setting up the ping releases what was acquired so far and then
        /// shows the error; completion arrives later through OnHostPingComplete, not here.
        /// </summary>
        public async void ExecutePingDeviceCommand()
        {
            try
            {
                // Set first so CanExecutePingDeviceCommand turns false at once; StopPingingDevice
                // does its cleanup only while this flag is true.
                IsPingingDevice = true;
                _connection = await Globals.GetConnectionAsync(DeviceViewModel.DeviceDetailViewModel.ParentId);
                // AddRef is matched by the ReleaseRef in StopPingingDevice.
                _connection.AddRef();
                _connection.ConnectionStateChanged += _connection_StateChanged;
                await _connection.EnsureConnectionAsync();
                HostPing pingQuery = await _connection.DataManager.DoAsync(x => x.CreateHostPing());
                pingQuery.SetHandler(this);
                // The trimmed host is kept so the result message names exactly the host that was
                // pinged.
                _pingInfo = new PingInfo
                {
                    Host = Host.Trim(),
                    HostPing = pingQuery
                };
                pingQuery.StartPing(_pingInfo.Host, 5000);
            }
            catch (Exception ex)
            {
                StopPingingDevice(false);
                DialogUtils.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Closing the parent stops any running ping without showing a result, and a change of the
        /// device model triggers Update.
        /// </summary>
        protected override void OnParent(ICscObjectViewModel viewModel)
        {
            DeviceViewModel = (DeviceViewModel)viewModel;
            viewModel.Closing += viewModel_Closing;
            DeviceViewModel.DeviceDetailViewModel.PropertyChanged += DeviceDetailViewModel_PropertyChanged;
        }

        /// <summary>
        /// Runs through PostOnUi; only the Disconnected state ends the ping, and the result flag is
        /// false, so no message is shown.
        /// </summary>
        private void _connection_StateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            Globals.PostOnUi(() =>
            {
                if (e.ConnectionState == ConnectionState.Disconnected)
                {
                    StopPingingDevice(false);
                }
            });
        }

        private bool CanExecuteOnvifDeviceNetworkSettingsCommand()
        {
            return !_isExecutingOnvifNetworkSettings;
        }

        /// <summary>
        /// When no new password is being set the password counts as valid without a check.
        /// Otherwise a null Password is checked as "", which fails. Update runs after the result is
        /// stored.
        /// </summary>
        private async void CheckPass()
        {
            bool isValid = !IsSetPassword;
            if (!isValid)
            {
                isValid = await CheckPassword(Password ?? "");
            }
            _isPasswordValid = isValid;
            Update();
        }

        /// <summary>
        /// Returns false only for a null or empty password; it awaits nothing, so it completes
        /// synchronously.
        /// </summary>
        private async Task<bool> CheckPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                return false;
            }
            return true;
        }

        private void DeviceDetailViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A model change can switch the ONVIF command on or off and change its capabilities,
            // so the page is refreshed.
            if (e.PropertyName == nameof(DeviceDetailViewModel.DeviceModel))
            {
                Update();
            }
        }

        /// <summary>
        /// Flow: guard against re-entry, offer to apply pending edits, read the device's current
        /// network settings, show the dialog, send gateway and then interface changes, offer to
        /// copy a changed IP into Host, and reload. The finally block clears the guard and
        /// refreshes on every exit, including early returns.
        /// </summary>
        private async void ExecuteOnvifDeviceNetworkSettingsCommand()
        {
            try
            {
                if (_isExecutingOnvifNetworkSettings)
                {
                    return;
                }
                _isExecutingOnvifNetworkSettings = true;

                // Apply the changes if any
                if (ParentViewModel.IsChanged)
                {
                    // Declining, or a failed apply, ends the command before anything is sent to
                    // the device.
                    if (DialogUtils.ShowApplyChanges() != DialogResult.Yes)
                    {
                        return;
                    }
                    if (!ParentViewModel.ApplyChanges(true))
                    {
                        return;
                    }
                }
                // We need to get current settings
                DeviceCommandRequest getCommandRequest = new DeviceCommandRequest
                {
                    DeviceCommand = DeviceCommand.GET_NETWORK_SETTINGS,
                    Request = new DeviceCommandRequest.GetNetworkSettingsRequest()
                };
                string commandJson = getCommandRequest.Serialize();
                string responseJson = null;
                // responseJson is filled through the out parameter; a non-zero error code is shown
                // as a message and ends the command.
                int errorCode = await Helpers.ServerHelpers.ExecuteAsync(_resource.ParentId, x => x.ExecuteDeviceCommand(_resource.Id, commandJson, out responseJson), ParentViewModel.CancellationToken);
                if (errorCode != 0)
                {
                    DialogUtils.ShowError(CSException.GetErrorMessage(errorCode));
                    return;
                }
                // The JSON is read twice: first as a generic response to check Success, then as
                // the specific network settings response.
                DeviceCommandResponse response = responseJson.Deserialize<DeviceCommandResponse>();
                if (!response.Success)
                {
                    DialogUtils.ShowError(response.Message);
                    return;
                }
                DeviceCommandResponse.GetNetworkSettingsResponse networkSettings = DeviceCommandResponse.ParseResponse<DeviceCommandResponse.GetNetworkSettingsResponse>(responseJson);
                OnvifNetworkSettingsDialogView view = new OnvifNetworkSettingsDialogView();
                OnvifNetworkSettingsDialogViewModel viewModel = new OnvifNetworkSettingsDialogViewModel();
                viewModel.Load(networkSettings);
                view.ViewModel = viewModel;
                // Read before the dialog opens, so the later comparison is against the address the
                // device reported.
                string oldIp = viewModel.GetManualIpAddress();
                if (!(bool)DialogUtils.ShowDialogView(view))
                {
                    return;
                }
                // Runs inside a progress UI. A step is skipped when the dialog model returns no
                // request for it, and the first non-zero error code stops the remaining step and
                // is returned.
                int errorCode2 = await DialogUtils.DoWithUiProgressAsync(
                    async (progress, cancellationToken) =>
                    {
                        // We need to call Default gateway first because it owns Ip address.
                        DeviceCommandRequest.SetNetworkDefaultGatewayCommandRequest setCommandRequest1 = viewModel.GetSetNetworkDefaultGatewayCommandRequest();
                        if (setCommandRequest1 != null)
                        {
                            DeviceCommandRequest command = new DeviceCommandRequest
                            {
                                DeviceCommand = DeviceCommand.SET_NETWORK_DEFAULT_GATEWAY,
                                Request = setCommandRequest1
                            };
                            progress.Report(new ProgressUpdateMessage{Text = "Applying network default gateway..."});

                            // Only the error code is checked here; the response text written to
                            // responseJson is not inspected.
                            int commandErrorCode = await Helpers.ServerHelpers.ExecuteAsync(_resource.ParentId, x => x.ExecuteDeviceCommand(_resource.Id, command.Serialize(), out responseJson), ParentViewModel.CancellationToken);
                            if (commandErrorCode != 0)
                            {
                                return commandErrorCode;
                            }
                        }

                        DeviceCommandRequest.SetNetworkInterfaceSettingsRequest setCommandRequest = viewModel.GetSetNetworkInterfaceSettingsRequest();
                        if (setCommandRequest != null)
                        {
                            DeviceCommandRequest command = new DeviceCommandRequest
                            {
                                DeviceCommand = DeviceCommand.SET_NETWORK_INTERFACE_SETTINGS,
                                Request = setCommandRequest
                            };
                            progress.Report(new ProgressUpdateMessage{Text = "Applying network interface settings..."});

                            int commandErrorCode = await Helpers.ServerHelpers.ExecuteAsync(_resource.ParentId, x => x.ExecuteDeviceCommand(_resource.Id, command.Serialize(), out responseJson), ParentViewModel.CancellationToken);
                            if (commandErrorCode != 0)
                            {
                                return commandErrorCode;
                            }
                        }
                        return 0;
                    },
                    "Applying on device");
                if (errorCode2 != 0)
                {
                    DialogUtils.ShowError(CSException.GetErrorMessage(errorCode2));
                    return;
                }
                string newIp = viewModel.GetManualIpAddress();
                if (newIp != null && !newIp.Equals(oldIp))
                {
                    if (!newIp.Equals(Host?.Trim()))
                    {
                        if ((DialogResult)DialogUtils.ShowConfirmation("Device IP address change", UiGlobals.ToUi("You are changing the IP address on the camera side. Do you wish to apply the same IP address to the device configuration in [ProductNameConsole]?"), Resources.Dialog_Caption_Warning, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                        {
                            return;
                        }
                        Host = newIp;
                        ParentViewModel.ApplyChanges(false);
                    }
                }
                // Reloads the object so the page shows the state after the device was changed.
                ParentViewModel.ReloadObject();
            }
            finally
            {
                _isExecutingOnvifNetworkSettings = false;
                Update();
            }
        }

        /// <summary>
        /// Returns null for a blank host; otherwise the trimmed host, with ":port" appended unless
        /// port is 0. For example, " cam " with port 0 gives "cam", and with port 80 gives
        /// "cam:80".
        /// </summary>
        private string GetDeviceUrl(string host, int port)
        {
            if (string.IsNullOrWhiteSpace(host))
            {
                return null;
            }

            string deviceUrl = host.Trim();
            if (port != 0)
            {
                deviceUrl = $"{deviceUrl}:{port}";
            }

            return deviceUrl;
        }

        private void NetworkPageDetailViewModel_Updating(object sender, EventArgs e)
        {
            // Without a model, or when the model is not a new ONVIF device, the command is
            // removed.
            if (!(DeviceViewModel.DeviceDetailViewModel.DeviceModel?.IsNewOnvif() ?? false))
            {
                OnvifDeviceNetworkSettingsCommand = null;
                return;
            }
            // Created only once and then reused, so repeated updates keep the same command
            // instance.
            if (OnvifDeviceNetworkSettingsCommand == null)
            {
                OnvifDeviceNetworkSettingsCommand = new HardCommand(ExecuteOnvifDeviceNetworkSettingsCommand, CanExecuteOnvifDeviceNetworkSettingsCommand);
            }
        }

        /// <summary>
        /// Repeated calls do nothing, because the cleanup is gated on IsPingingDevice. The handler
        /// is unsubscribed before the connection is released. Each cleanup call swallows its own
        /// exceptions so one failure does not skip the rest. A result is shown only when success is
        /// true and a response was stored, which happens only through OnHostPingComplete: error
        /// code 0 shows the time taken, any other code a warning.
        /// </summary>
        private void StopPingingDevice(bool success)
        {
            if (IsPingingDevice)
            {
                IsPingingDevice = false;
                if (_connection != null)
                {
                    _connection.ConnectionStateChanged -= _connection_StateChanged;
                    try
                    {
                        _connection.ReleaseRef();
                    }
                    catch (Exception)
                    { 
                    }
                    _connection = null;
                }
                if (_pingInfo != null)
                {
                    try
                    {
                        _pingInfo.HostPing.SetHandler(null);
                    }
                    catch (Exception)
                    { 
                    }
                    try
                    {
                        _pingInfo.HostPing.Dispose();
                    }
                    catch (Exception)
                    { 
                    }
                    _pingInfo.HostPing = null;
                    if (_pingInfo.HostPingResponse != null && success)
                    {
                        if (_pingInfo.HostPingResponse.ErrorCode == 0)
                        {
                            DialogUtils.ShowInformation(Resources.NetworkPageDetailViewModel_Request_completed_successfully, string.Format(Resources.NetworkPageDetailViewModel_Ping_Completed_Successfully_Format, _pingInfo.Host, _pingInfo.HostPingResponse.TimeMs), Resources.NetworkPageDetailViewModel_Request_Completed_Caption, icon: MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            DialogUtils.ShowWarning(Resources.NetworkPageDetailViewModel_Request_failed, string.Format(Resources.NetworkPageDetailViewModel_Ping_Failed_Format, _pingInfo.Host, _pingInfo.HostPingResponse.ErrorCode, CSException.GetErrorMessage(_pingInfo.HostPingResponse.ErrorCode)), Resources.NetworkPageDetailViewModel_Request_Failed_Caption);
                        }
                    }
                }
                // Cleared on every stop, so a later ping starts from a fresh PingInfo.
                _pingInfo = null;
            }
        }

        private void viewModel_Closing(object sender, ClosingEventArgs e)
        {
            // Closing ends a running ping silently, releasing the connection and the ping.
            StopPingingDevice(false);
        }

        #endregion

        /// <summary>
        /// Groups the trimmed host, the ping object and the response that OnHostPingComplete stores
        /// for StopPingingDevice to report.
        /// </summary>
        private class PingInfo
        {
            public string Host;
            public HostPing HostPing;
            public HostPingResponse HostPingResponse;
        }
    }
}
