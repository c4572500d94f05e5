/*
 * Collects and checks the settings for a network device discovery scan in a dialog, then turns
 * them into a NetworkDevicesSearchRequest. Setting Server, whether by reset or by the
 * change-server command, makes a remote call that loads that server's network adapters, all
 * preselected, and records whether the call succeeded. That result feeds a validation rule. Rules
 * are registered in the constructor and run again on every adapter list change. The OK command
 * closes with true only when Validate passes, and GetNetworkDevicesSearchRequest then builds the
 * request using the same credential and port parsing that validation uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.Controls;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.FindDevices
{
    public class FindDevicesViewModel : DialogViewModel
    {
        private readonly UiBindingList<Selectable<NetworkAdapterInformation>> _networkAdapters;

        private string _credentials;

        private string _fromIp;

        private bool _isScanAttachedDevicesOnly;

        private bool _isScanIpRange;

        private bool _isScanNetworkAdapter;

        private string _ports;

        private IResource _server;

        /// <summary>
        /// Set only by UpdateNetworkAdapters and read by a validation rule; as a plain field it
        /// raises no change notification of its own.
        /// </summary>
        private bool _isConnected;

        private string _toIp;

        public FindDevicesViewModel()
        {
            _networkAdapters = new UiBindingList<Selectable<NetworkAdapterInformation>>();

            Caption = Properties.Resources.DeviceAutoDiscoveryViewModel_Caption;

            // The first rule requires a chosen server, since ServerId is 0 when _server is null.
            AddValidationRule(
                () => ServerTitle,
                () => this,
                x => x.ServerId != 0,
                x => Properties.Resources.FindDevicesViewModel_ServerField_Error);

            // Also reported on ServerTitle, this rule fails whenever the last adapter load failed
            // or no server is set, because UpdateNetworkAdapters resets _isConnected before
            // trying.
            AddValidationRule(
                () => ServerTitle,
                () => this,
                x => _isConnected,
                x => Properties.Resources.FindDevicesViewModel_UnableConnect_Error);

            // Credentials are checked only when IsScanAttachedDevicesOnly is true; any text whose
            // lines all contain a comma, or empty text, passes.
            AddValidationRule(
                () => Credentials,
                () => this,
                x => !IsScanAttachedDevicesOnly || TryGetCredentials(_credentials, out _),
                x => Properties.Resources.FindDevicesViewModel_CredentialsField_Error);

            AddValidationRule(
                () => FromIp,
                () => this,
                x => !IsScanIpRange || !string.IsNullOrEmpty(_fromIp),
                x => Properties.Resources.FindDevicesViewModel_FromIPField_Filled_Error);

            // This rule repeats the empty check, so an empty FromIp fails both this rule and the
            // one above, not just the first.
            AddValidationRule(
                () => FromIp,
                () => this,
                x => !IsScanIpRange || !string.IsNullOrEmpty(_fromIp) && ValidationHelpers.IsValidIpAddress(_fromIp),
                x => Properties.Resources.FindDevicesViewModel_FromIPField_Malformed_Error);

            AddValidationRule(
                () => ToIp,
                () => this,
                x => !IsScanIpRange || !string.IsNullOrEmpty(_toIp),
                x => Properties.Resources.FindDevicesViewModel_ToIPField_Filled_Error);

            AddValidationRule(
                () => ToIp,
                () => this,
                x => !IsScanIpRange || !string.IsNullOrEmpty(_toIp) && ValidationHelpers.IsValidIpAddress(_toIp),
                x => Properties.Resources.FindDevicesViewModel_ToIPField_Malformed_Error);

            // In adapter scan mode at least one adapter must be ticked; an empty list, as after a
            // failed load, fails this rule.
            AddValidationRule(
                () => IsScanNetworkAdapter,
                () => this,
                x => !IsScanNetworkAdapter || _networkAdapters.Any(a => a.IsSelected),
                x => Properties.Resources.FindDevicesViewModel_NetworkAdaptersScan_Error);

            // Unlike credentials, empty port text fails here, but only when
            // IsScanAttachedDevicesOnly is true.
            AddValidationRule(
                () => Ports,
                () => this,
                x => !IsScanAttachedDevicesOnly || TryGetPorts(_ports, out _),
                x => Properties.Resources.FindDevicesViewModel_PortsField_Malformed_Error);

            ChangeServerCommand = new HardCommand(ExecuteChangeServerCommand, CanExecuteChangeServerCommand);
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand);
            ResetCommand = new HardCommand(ExecuteResetCommand);

            RegisterProperty(x => ServerTitle, false);
            RegisterProperty(x => ServerImage, false);

            // Subscribing before the reset lets the handler see list changes made while the reset
            // loads adapters.
            _networkAdapters.ListChanged += _networkAdapters_ListChanged;

            // The reset supplies all defaults, including the server, whose setter loads the
            // adapter list.
            ExecuteResetCommand();
        }

        public Image ServerImage
        {
            get { return _server == null ? null : ImageHelper.GetImage16(_server); }
        }

        public string ServerTitle
        {
            get { return _server == null ? Properties.Resources.None : _server.GetDisplayTitle(); }
        }

        public int ServerId
        {
            get { return _server == null ? 0 : _server.Id; }
        }

        public ICommand ChangeServerCommand { get; }

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }

        public ICommand ResetCommand { get; }

        public BindingList<Selectable<NetworkAdapterInformation>> NetworkAdapters
        {
            get { return _networkAdapters; }
        }

        public bool IsScanNetworkAdapter
        {
            get { return _isScanNetworkAdapter; }

            [UsedImplicitly]
            set { SetProperty(ref _isScanNetworkAdapter, value); }
        }

        public bool IsScanIpRange
        {
            get { return _isScanIpRange; }

            [UsedImplicitly]
            set { SetProperty(ref _isScanIpRange, value); }
        }

        public bool IsScanAttachedDevicesOnly
        {
            get { return _isScanAttachedDevicesOnly; }

            [UsedImplicitly]
            set { SetProperty(ref _isScanAttachedDevicesOnly, value); }
        }

        public string FromIp
        {
            get { return _fromIp; }

            [UsedImplicitly]
            set { SetProperty(ref _fromIp, value); }
        }

        public string ToIp
        {
            get { return _toIp; }

            [UsedImplicitly]
            set { SetProperty(ref _toIp, value); }
        }

        public string Credentials
        {
            get { return _credentials; }

            [UsedImplicitly]
            set { SetProperty(ref _credentials, value); }
        }

        public string Ports
        {
            get { return _ports; }

            [UsedImplicitly]
            set { SetProperty(ref _ports, value); }
        }

        /// <summary>
        /// The setter skips the adapter reload when SetField2 returns false, so assigning the same
        /// server again makes no remote call.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public IResource Server
        {
            get { return _server; }

            set
            {
                if (!SetField2(ref _server, value))
                {
                    return;
                }

                UpdateNetworkAdapters();
            }
        }

        /// <summary>
        /// Validating on each list change keeps the adapter-selection rule in step with the list's
        /// contents.
        /// </summary>
        private void _networkAdapters_ListChanged(object sender, ListChangedEventArgs e)
        {
            Validate();
            UpdateState();
        }

        /// <summary>
        /// Works on a local copy of _server. After a confirmed selection, an id of 0 maps to no
        /// server; any other id is read again from the session cache.
        /// </summary>
        private void ExecuteChangeServerCommand()
        {
            var server = _server;

            if (Common.Utils.SelectServer(ref server, true))
            {
                Server = server.Id == 0 ? null : Globals.CurrentSession.DataReader.GetCachedItem<Server>(server.Id);
            }
        }

        /// <summary>
        /// Changing the server is allowed with no license loaded or with an Enterprise license.
        /// </summary>
        private bool CanExecuteChangeServerCommand()
        {
            return Globals.License == null || Globals.License.Type == LicenseTypes.Enterprise;
        }

        /// <summary>
        /// On failure the dialog stays open and RaiseValidationError reports the problem.
        /// </summary>
        private void ExecuteOkCommand()
        {
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            Close(true);
        }

        private bool CanExecuteOkCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        /// <summary>
        /// Without the Archivist feature the session's own server is used. Otherwise the first
        /// central server in the cache is used, else the first cached server, else null. The mode
        /// flags for IP range and attached devices are left as they are.
        /// </summary>
        private void ExecuteResetCommand()
        {
            Server = !Globals.Features.Contains(Feature.Archivist) ? Globals.CurrentSession.DataReader.GetCachedItem<Server>(Globals.CurrentSession.Server.Id) : Globals.CurrentSession.DataReader.GetCache<Server>().Values.FirstOrDefault(x => x.IsCentral()) ?? Globals.CurrentSession.DataReader.GetCache<Server>().Values.FirstOrDefault();
            Ports = "80";
            FromIp = string.Empty;
            ToIp = string.Empty;
            Credentials = "[AutoDiscoveryCredentials]".ToUi();
            IsScanNetworkAdapter = true;

            UpdateState();
        }

        /// <summary>
        /// Starts from an empty list with _isConnected false, so a null server ends with no
        /// adapters and a failing connection rule.
        /// </summary>
        private void UpdateNetworkAdapters()
        {
            var networkAdapters = new List<NetworkAdapterInformation>();

            _isConnected = false;

            if (_server != null)
            {
                // The search object is disposed as soon as the adapters are fetched. A null result
                // counts as a failure even when no exception occurred.
                if (ServerHelpers.TryExecute(_server.Id, x =>
                {
                    using (var networkDevicesSearch = x.CreateNetworkDevicesSearch())
                    {
                        return networkDevicesSearch.GetNetworkAdapters();
                    }
                }, out var result, out var exception) && result != null)
                {
                    networkAdapters = result;
                    _isConnected = true;
                }
                else
                {
                    // On failure any exception message is shown. The Reset below still runs, with
                    // the empty list.
                    _networkAdapters.Clear();

                    if (exception != null)
                    {
                        DialogUtils.ShowError(exception.Message);
                    }
                }
            }

            // Every adapter is wrapped as selected, so adapter scan mode passes validation right
            // after a successful load.
            _networkAdapters.Reset(networkAdapters.Select(x => new Selectable<NetworkAdapterInformation>(x) { IsSelected = true }));
        }

        /// <summary>
        /// Empty text is valid and yields no credentials. Lines are split on Environment.NewLine
        /// only, and each is cut at its first comma: "admin,pa,ss" gives "admin" and "pa,ss". Any
        /// line without a comma makes the whole text invalid, and the list keeps the entries parsed
        /// before that line.
        /// </summary>
        private bool TryGetCredentials(string text, out IList<NetworkDevicesSearchCredential> credentials)
        {
            credentials = new List<NetworkDevicesSearchCredential>();

            if (string.IsNullOrEmpty(text))
            {
                return true;
            }

            var lines = text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var line in lines)
            {
                var index = line.IndexOf(",", 0, StringComparison.CurrentCulture);
                if (index < 0)
                {
                    return false;
                }

                credentials.Add(new NetworkDevicesSearchCredential(line.Substring(0, index), line.Substring(index + 1)));
            }

            return true;
        }

        /// <summary>
        /// Entries are separated by commas and blank ones are skipped: "80, ,443" gives 80 and 443,
        /// while "," gives true with no ports. Each entry is checked in trimmed form by IsValidPort
        /// and then parsed untrimmed; int.TryParse accepts surrounding whitespace by default. On
        /// the first bad entry it returns false, and the list keeps the ports parsed before it.
        /// </summary>
        private bool TryGetPorts(string text, out IList<int> ports)
        {
            ports = new List<int>();

            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            var portsStrings = text.Split(',');

            foreach (var portsString in portsStrings)
            {
                if (string.IsNullOrWhiteSpace(portsString))
                {
                    continue;
                }

                if (!ValidationHelpers.IsValidPort(portsString.Trim()))
                {
                    return false;
                }

                if (!int.TryParse(portsString, out var port))
                {
                    return false;
                }

                ports.Add(port);
            }

            return true;
        }

        /// <summary>
        /// The parse results are ignored here, so invalid input adds whatever parsed before the
        /// first bad entry. IP range mode takes precedence over adapter mode. A range is added only
        /// when FromIp is non-empty, and a null ToIp becomes empty. Searching is allowed when
        /// either mode is on, and ports are always added.
        /// </summary>
        public NetworkDevicesSearchRequest GetNetworkDevicesSearchRequest()
        {
            var request = new NetworkDevicesSearchRequest();

            TryGetCredentials(_credentials, out var credentials);

            var ipRanges = new List<NetworkDevicesSearchIpRange>();

            if (IsScanIpRange)
            {
                if (!string.IsNullOrEmpty(_fromIp))
                {
                    ipRanges.Add(new NetworkDevicesSearchIpRange(_fromIp, _toIp ?? string.Empty));
                }
            }
            else if (IsScanNetworkAdapter)
            {
                ipRanges.AddRange(_networkAdapters.Where(x => x.IsSelected).Select(selectedNetworkAdapter => new NetworkDevicesSearchIpRange(selectedNetworkAdapter.Value)));
            }

            request.Credentials.AddRange(credentials);
            request.IpRanges.AddRange(ipRanges);
            request.AllowNetworkDevicesSearch = IsScanIpRange || IsScanNetworkAdapter;

            TryGetPorts(_ports, out var ports);
            request.Ports.AddRange(ports);

            return request;
        }
    }
}
