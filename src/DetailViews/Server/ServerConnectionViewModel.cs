/*
 * Backs a server's connection settings page, reading and writing ports, address, HTTPS and
 * multicast flags directly on a CentralServer.Connection, and also tracking a network, a
 * certificate id and an encryption cipher. Load picks the connection from the response or builds
 * one with default ports, resolves its network and the parent's Policies object, and then resets
 * change tracking. Save writes the certificate and cipher back into the connection and system
 * policies, then adds update objects to the request. Each state change validates cloned copies
 * with the cyber security validator, caches the warnings by id, and reruns validation so the
 * warning rules can show them. A test command sends paired send and receive throughput requests
 * and logs the results in a dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Csc.Data;
using Csc.Data.CyberSecurity;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Logging;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.Log;
using Garvanex.Shell.Views.MainView.CyberSecurity;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class ServerConnectionViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Most bound properties read and write this object directly. Load replaces it, so the
        /// instance made in the constructor is only a placeholder until Load runs.
        /// </summary>
        [TrackChanges]
        private CentralServer.Connection _connection;

        /// <summary>
        /// Filled asynchronously by the state change handler and keyed by warning id. While it is
        /// null, both warning rules pass and have no message.
        /// </summary>
        private Dictionary<CyberSecurityId, CyberSecurityWarning> _cyberSecurityWarnings;

        private EncryptionCipher _encryptionCypher;

        /// <summary>
        /// Stops a second connection test from starting while one is running.
        /// CanExecuteTestConnectionCommand reads it, and the finally block in the test clears it.
        /// </summary>
        private bool _isBusy;

        [TrackChanges]
        private CentralServer.Network _network;

        private Policies _policies;

        private CentralServer.Server _resource;

        public ServerConnectionViewModel()
        {
            _connection = new CentralServer.Connection();
            ChangeNetworkCommand = new HardCommand(ExecuteChangeNetworkCommand, CanExecuteChangeNetworkCommand);
            SelectSslCertificateCommand = new HardCommand(ExecuteSelectSslCertificateCommand, CanExecuteSelectSslCertificateCommand);

            // The address passes if IsLimited is true, which happens when the LimitedFunctionality
            // feature is absent. It also passes if it is a valid IP address, or if it is a valid
            // host name and no network is assigned.
            AddValidationRule(() => ServerIp, () => this, x => IsLimited || x.ServerIp.IsValidIpAddress() || (!HasNetwork && x.ServerIp.IsValidHostName()), x => Resources.ServerConnectionViewModel_IPAddressField_Error, ValidationSeverity.Error);
            // The VMS port rejects 0 explicitly. The other port rules rely only on IsValidPort.
            AddValidationRule(() => ServerVmsPort, () => this, x => x.ServerVmsPort != 0 && x.ServerVmsPort.IsValidPort(), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => ServerHttpPort, () => this, x => x.ServerHttpPort.IsValidPort(), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => ServerHttpsPort, () => this, x => x.ServerHttpsPort.IsValidPort(), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => InternetVmsPort, () => this, x => x.InternetVmsPort.IsValidPort(), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => InternetHttpPort, () => this, x => x.InternetHttpPort.IsValidPort(), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => InternetHttpsPort, () => this, x => x.InternetHttpsPort.IsValidPort(), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => SnmpPort, () => this, x => x.SnmpPort.IsValidPort(), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => RtspPort, () => this, x => x.RtspPort.IsValidPort(), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat), ValidationSeverity.Error);
            // A certificate is required only when HTTPS is on. An id of 0 means no certificate has
            // been selected.
            AddValidationRule(() => DigitalCertificateId, () => this, x => !EnableHttps || DigitalCertificateId != 0, x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat), ValidationSeverity.Error);
            // These warning rules pass when the cached warnings have no entry for their id. The
            // message comes from that warning, so the rules only change after the state change
            // handler refreshes the cache.
            AddValidationRule(() => EncryptionCipher, () => this, x => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.EncryptionCipher) == null, x => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.EncryptionCipher)?.Message, ValidationSeverity.Warning);
            AddValidationRule(() => EnableHttps, () => this, x => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.EnableHttps) == null, x => _cyberSecurityWarnings?.GetValueOrDefault(CyberSecurityId.EnableHttps)?.Message, ValidationSeverity.Warning);
            // The handler reruns cyber security validation on every state change.
            StateChanged += ServerConnectionViewModel_StateChanged;
        }

        [NotifyPropertyChanged(notify: false)]
        public ICommand TestConnectionCommand { get; private set; }

        public ICommand ChangeNetworkCommand { get; }

        [TrackChanges]
        [NotifyPropertyChanged(notify: false)]
        public int DigitalCertificateId { get; private set; }

        [TrackChanges]
        public bool EnableHttps
        {
            get => _connection.EnableHttps;
            set => SetProperty2(() => _connection.EnableHttps, x => _connection.EnableHttps = x,
                value, nameof(EnableHttps));
        }

        [TrackChanges]
        public bool EnableMulticastMode
        {
            // MulticastMode is stored as an int. True writes 1 and false writes 0, and any stored
            // value other than 1 reads as false.
            get => _connection.MulticastMode == 1;
            set => SetProperty2(() => _connection.MulticastMode, x => _connection.MulticastMode = x,
               value ? 1 : 0, nameof(EnableMulticastMode));
        }

        [NotifyPropertyChanged(notify: false)]
        public bool HasNetwork => _network is { Id: not 0 };

        [TrackChanges]
        public int InternetHttpPort
        {
            get => _connection.HttpPortPublic;
            set => SetProperty2(() => _connection.HttpPortPublic, x => _connection.HttpPortPublic = x, value, nameof(InternetHttpPort));
        }

        [TrackChanges]
        public int InternetHttpsPort
        {
            get => _connection.HttpsPortPublic;
            set => SetProperty2(() => _connection.HttpsPortPublic, x => _connection.HttpsPortPublic = x, value, nameof(InternetHttpsPort));
        }

        [TrackChanges]
        [NotifyPropertyChanged(notify: false)]
        public string InternetIp => _network is not { Id: not 0 } ? string.Empty : _network.PublicIp;

        [TrackChanges]
        public int InternetVmsPort
        {
            get => _connection.VmsPortPublic;
            set => SetProperty2(() => _connection.VmsPortPublic, x => _connection.VmsPortPublic = x,
                value, nameof(InternetVmsPort));
        }

        /// <summary>
        /// True when the LimitedFunctionality feature is not present. The ServerIp rule then
        /// accepts any address.
        /// </summary>
        public bool IsLimited => !Globals.Features.Contains(Csc.Data.Feature.LimitedFunctionality);

        [TrackChanges]
        [NotifyPropertyChanged(notify: false)]
        public int NetworkId { get; private set; }

        public ICommand SelectSslCertificateCommand { get; }

        [TrackChanges]
        public int ServerHttpPort
        {
            get => _connection.HttpPort;
            set => SetProperty2(() => _connection.HttpPort, x => _connection.HttpPort = x, value, nameof(ServerHttpPort));
        }

        [TrackChanges]
        public int ServerHttpsPort
        {
            get => _connection.HttpsPort;
            set => SetProperty2(() => _connection.HttpsPort, x => _connection.HttpsPort = x, value, nameof(ServerHttpsPort));
        }

        [TrackChanges]
        public string ServerIp
        {
            get => _connection.Address;
            set => SetProperty2(() => _connection.Address, x => _connection.Address = x, value, nameof(ServerIp));
        }

        [TrackChanges]
        public int ServerVmsPort
        {
            get => _connection.VmsPort;
            set => SetProperty2(() => _connection.VmsPort, x => _connection.VmsPort = x, value, nameof(ServerVmsPort));
        }

        [TrackChanges]
        public string SnmpCommunity
        {
            get => _connection.SnmpCommunity;
            set => SetProperty2(() => _connection.SnmpCommunity, x => _connection.SnmpCommunity = x, value, nameof(SnmpCommunity));
        }

        [TrackChanges]
        public int SnmpPort
        {
            get => _connection.SnmpPort;
            set => SetProperty2(() => _connection.SnmpPort, x => _connection.SnmpPort = x, value, nameof(SnmpPort));
        }

        [TrackChanges]
        public int RtspPort
        {
            get => _connection.RtspPort;
            set => SetProperty2(() => _connection.RtspPort, x => _connection.RtspPort = x, value, nameof(RtspPort));
        }

        /// <summary>
        /// Builds a new list of every EncryptionCipher value on each read.
        /// </summary>
        public BindingList<EncryptionCipher> EncryptionCiphers => new(Enum.GetValues(typeof(EncryptionCipher)).OfType<EncryptionCipher>().ToList());

        [TrackChanges]
        [NotifyPropertyChanged(notify: false)]
        public EncryptionCipher EncryptionCipher
        {
            get => _encryptionCypher;
            set
            {
                // SetField returns true only when the value actually changed, so Update runs only
                // on real changes.
                if (PropertyChangedNotifier.SetField(ref _encryptionCypher, value))
                {
                    Update();
                }
            }
        }

        [NotifyPropertyChanged(notify: false)]
        public bool HasSystemPolicies => _policies?.GetSystemPolicies() != null;

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (CentralServer.Server)resource;
            // When the response has no connection, a new one gets a fresh id and default ports of
            // 8080 for HTTP, 8083 for HTTPS and 60554 for VMS, with matching public ports and
            // HTTPS off.
            _connection = response?.GetCsObjects<CentralServer.Connection>().FirstOrDefault() ??
                          new CentralServer.Connection
                          {
                              Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                              HttpPort = 8080,
                              HttpPortPublic = 8080,
                              HttpsPort = 8083,
                              HttpsPortPublic = 8083,
                              VmsPortPublic = 60554,
                              VmsPort = 60554,
                              ResourceId = _resource.Id,
                              EnableHttps = false
                          };
            // A NetworkId of 0 means no network. An id missing from the data reader also yields
            // null.
            _network = _connection.NetworkId == 0 ? null : Globals.CurrentSession.DataReader.GetData<CentralServer.Network>().GetValueOrDefault(_connection.NetworkId);
            NetworkId = _connection.NetworkId;
            DigitalCertificateId = _connection.CertId;
            // SingleOrDefault throws if the parent holds more than one Policies object. It gives
            // null when there is none, and then cipher handling is skipped.
            _policies = (Policies)ParentViewModel.Objects.SingleOrDefault(x => x.ObjectType == CSObjectTypes.Policies);

            var systemPolicies = _policies?.GetSystemPolicies();
            // Falls back to None when there are no system policies. This setter calls Update, and
            // ResetChanges below then makes the loaded cipher the unchanged baseline.
            EncryptionCipher = systemPolicies?.EncryptionCipher ?? EncryptionCipher.None;
            // The central server gets no test command, so TestConnectionCommand stays null for it.
            TestConnectionCommand = _resource.IsCentral() ? null : new HardCommand(ExecuteTestConnectionCommand, CanExecuteTestConnectionCommand);
            // This must come after every assignment above, or the loaded values would count as
            // user edits.
            ResetChanges();

            Update();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Without the RemoteMulticastCameras feature, multicast is forced off before the
            // connection is written into the request.
            if (Globals.Features.Contains(Csc.Data.Feature.RemoteMulticastCameras) == false)
            {
                EnableMulticastMode = false;
            }

            // Copies the certificate id and cipher into the live connection and policies before
            // they are serialised below.
            Save(this, (CentralServer.Server)resource, _policies, _connection);
            request.UpdateRequestObjects.Add(_connection.ToUpdateRequestObject());

            // Uses reference equality so the same Policies object is not added twice when the
            // request already holds it.
            if (_policies != null && request.UpdateRequestObjects.FirstOrDefault(x => ReferenceEquals(x.CSObject, _policies)) == null)
                request.UpdateRequestObjects.Add(_policies.ToUpdateRequestObject());
        }

        public override bool BeforeCreateUpdateRequest()
        {
            // Only a changed cipher needs the restart confirmation. Answering anything but Yes
            // returns false.
            if (IsPropertyChanged(nameof(EncryptionCipher)) == false)
                return true;

            var dialogResult = DialogUtils.ShowConfirmation(Resources.ServerViewModel_ServerRestartRequired, Resources.ServerViewModel_ServerRestartRequired_Question, Resources.Dialog_Caption_Warning, MessageBoxIcon.Warning);
            return dialogResult == DialogResult.Yes;
        }

        public bool CanExecuteChangeNetworkCommand()
        {
            return true;
        }

        public void ExecuteChangeNetworkCommand()
        {
            // The current network, possibly null, is passed by ref so the picker can show it and
            // return the new choice.
            IResource network = _network;

            if (Utils.SelectNetwork(ref network))
            {
                // Reloads the chosen network from the cache by id. If the cache has no entry,
                // _network becomes null and the connection's NetworkId becomes 0.
                _network = Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Network>(network.Id);
                _connection.NetworkId = _network?.Id ?? 0;
                NetworkId = _connection.NetworkId;
                Update();
            }
        }

        private bool CanExecuteSelectSslCertificateCommand()
        {
            return true;
        }

        private bool CanExecuteTestConnectionCommand()
        {
            return !_isBusy;
        }

        private void ExecuteSelectSslCertificateCommand()
        {
            // Wraps the current certificate id in a Resource so the picker can preselect it.
            IResource certificate = new Resource
            {
                Id = DigitalCertificateId
            };

            if (Utils.SelectDigitalCertificate(ref certificate, new ResourceContext { Server = _resource }, true))
            {
                DigitalCertificateId = certificate.Id;
            }

            // Runs whether or not a certificate was picked.
            Update();
        }

        private async void ExecuteTestConnectionCommand()
        {
            if (_isBusy)
                return;
            _isBusy = true;
            // The timeout (in milliseconds) and buffer count apply to every request built below.
            var timeout = 1000;
            int bufferCount = 1000;
            // Captured before the await so the local request builder uses a fixed server id.
            int serverId = _resource.Id;
            try
            {
                using var cts = new CancellationTokenSource();
                var logViewModel = new LogViewModel
                {
                    Caption = $"Server {_resource.Title} - Connection test",
                    IconBitmap = Images.icon_16_servers
                };
                var control = new LogView { ViewModel = logViewModel, Size = new Size(400, 300) };
                // Not awaited, so the log window stays open while the progress operation below
                // runs.
                DialogUtils.ShowDialogAsync(DialogUtils.CreateDialog(control), FormWindowState.Normal);

                await DialogUtils.DoWithUiProgressAsync(async (progress, token) =>
                {
                    logViewModel.AddLog($"Test server connection: {_resource.Title}", EventSeverity.Info);
                    // Builds a send request and a receive request for each block size from 1 KiB
                    // to 16 MiB. That is 8 sizes and 16 requests.
                    var requests = CreateTestConnectionRequests(bufferCount,timeout);

                    for (int i = 0; i < requests.Count; i++)
                    {
                        var request = requests[i];
                        // With 16 requests, 100 / 16 is 6 under integer division, so the steps run
                        // 0, 6, 12 and up to 90.
                        var step = i * (100 / requests.Count);
                        
                        var direction = request.DirectionToServer ? "Send" : "Receive";

                        var text =
                            $"{direction} (block size {request.BufferSize.FormatWith(Globals.Formatters.BinaryBytesFormatter)})";

                        progress.Report(new ProgressUpdateMessage
                        {
                            Text = $"{text} - {step / 100.0:P0}",
                            Value = step
                        });

                        // The call goes through the central server's id. The server under test is
                        // named by ServerId inside the request.
                        var response = await ServerHelpers.ExecuteAsync(
                            BuiltInResources.CenralServerId,
                            x => x.TestServerConnection(request), token);

                        progress.Report(new ProgressUpdateMessage
                        {
                            Text = $"{text} - {step / 100.0:P0}",
                            Value = step
                        });

                        // A successful result logs the measured speed. Any other error code is
                        // logged with Error severity.
                        if (response.Error == ErrorCode.NoError)
                        {
                            logViewModel.AddLog($"{text} : {response.SpeedBytesPerSecond.FormatWith(Globals.Formatters.BytesPerSecondFormatter)}", EventSeverity.Info);
                        }
                        else
                        {
                            logViewModel.AddLog($"{text} : {response.Error.FormatWith(Globals.Formatters.ResultFormatter)}", EventSeverity.Error);
                        }
                    }

                }, $"Server {CsObjectHelpers.GetDisplayTitle(_resource)} - Connection test".ToUi(), cts);
            }
            catch (OperationCanceledException)
            {
            }
            finally
            {
                // Clears the busy flag after success, cancellation or any exception, so the test
                // can run again.
                _isBusy = false;
            }

            // A local function that captures serverId from the enclosing method.
            List<TestConnectionRequest> CreateTestConnectionRequests(int bufferCount, int timeout)
            {
                var requests = new List<TestConnectionRequest>();
                var bufferBytes = 1024;
                // Sizes grow by a factor of four: 1 KiB, 4 KiB, 16 KiB, 64 KiB, 256 KiB, 1 MiB, 4
                // MiB and 16 MiB. The next value, 64 MiB, ends the loop.
                while (bufferBytes <= 1024 * 1024 * 16)
                {
                    requests.Add(new TestConnectionRequest
                    {
                        ServerId = serverId,
                        MaxExecutionTimeMs = timeout,
                        BufferCount = bufferCount,
                        BufferSize = bufferBytes,
                        DirectionToServer = true
                    });
                    requests.Add(new TestConnectionRequest
                    {
                        ServerId = serverId,
                        MaxExecutionTimeMs = timeout,
                        BufferCount = bufferCount,
                        BufferSize = bufferBytes,
                        DirectionToServer = false
                    });
                    bufferBytes *= 4;
                }

                return requests;
            }
        }

        /// <summary>
        /// Static and working on the objects passed in, so the state change handler can give it
        /// clones instead of the live connection and policies.
        /// </summary>
        private static void Save(ServerConnectionViewModel model, CentralServer.Server server, Policies policies, CentralServer.Connection connection)
        {
            connection.CertId = model.DigitalCertificateId;
            var systemPolicies = policies?.GetSystemPolicies();

            // Without system policies, the cipher is not stored anywhere.
            if (systemPolicies != null)
            {
                systemPolicies.EncryptionCipher = model.EncryptionCipher;
                policies.SetSystemPolicies(systemPolicies);
            }
        }

        private async void ServerConnectionViewModel_StateChanged(object sender, EventArgs e)
        {
            // Works on clones so that filling in the certificate and cipher for validation leaves
            // the live objects untouched.
            var systemPolicies = _policies?.CloneEx();
            var connection = _connection?.CloneEx();
            var serverInfo = _resource?.CloneEx();
            Save(this, serverInfo, systemPolicies, connection);

            // The dictionary is replaced only after the validator finishes. Validate then reruns
            // all rules, including the two warning rules that read it.
            var warnings = await new ServerCyberSecurityValidator(serverInfo, connection, systemPolicies, null).Validate(Globals.CurrentCyberSecuritySettings);
            _cyberSecurityWarnings = warnings.ToDictionary(x => x.CyberSecurityId);

            Validate();
        }
    }
}
