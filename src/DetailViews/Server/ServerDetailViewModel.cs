/*
 * Backs the server details page by editing a CentralServer.Server in place. Load attaches the
 * server, resets tracked changes, refreshes state and rebuilds two optional commands, and Save
 * copies Title, SyncMode and Roles into another server instance. One command writes this server's
 * address from the connection page into the plugin's JSON settings and starts the plugin. The
 * other shows the server's OpenVca license dialog. It is enabled only after the selected server's
 * capability versions have been fetched and while no call is in progress.
 * _isShowOpenVcaCommandBusy and _caps are the state shared between the asynchronous loader and the
 * command's CanExecute.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Exceptions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;
using ServerCapability = CentralServer.AdminSession.ServerCapability;
using System.IO;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class ServerDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /// <summary>
        /// Machine-wide JSON settings file of the plugin;
        /// ExecuteOpenVezhaPluginConfigurationCommand reads it and rewrites it in place.
        /// </summary>
        private readonly string VeczhPluginCongigurationPath = @"C:\ProgramData\Incoresoft\VEZHA Plugin\PluginSettings.json";
        /// <summary>
        /// Whether this executable exists decides whether RecreateCommands creates the plugin
        /// command, and it is checked again before each run.
        /// </summary>
        private readonly string VezhaPluginPath = @"C:\Program Files\Incoresoft\VEZHA Plugin\vezha-ralsavel-plugin.exe";

        /// <summary>
        /// Server being edited; Load replaces it, so every property reads and writes the currently
        /// loaded instance.
        /// </summary>
        private CentralServer.Server _resource;
        /// <summary>
        /// True while capabilities load or the license dialog call runs; while set,
        /// CanExecuteShowOpenVcaLicenseCommand returns false.
        /// </summary>
        private bool _isShowOpenVcaCommandBusy;

        /// <summary>
        /// Capability versions reported by the selected server; stays null until fetched or when
        /// the fetch throws, which keeps the license command disabled.
        /// </summary>
        private Dictionary<ServerCapability, int> _caps = null;

        public ServerDetailViewModel()
        {
            // Placeholder instance so the property getters work before Load is called.
            _resource = new CentralServer.Server();
            RaiseEmptyPropertyChanged = false;

            // Validation fails when Title is null, empty or whitespace.
            AddValidationRule(() => Title, () => this, x => !String.IsNullOrWhiteSpace(x.Title), x => Resources.ServerDetailViewModel_TitleField_Error);
        }

        [NotifyPropertyChanged(false)]
        public bool IsCentralServer
        {
            get { return _resource.HasRole(ServerRoles.CentralServer); }
        }

        [NotifyPropertyChanged(false)]
        public bool IsFailoverNode
        {
            get { return _resource.HasRole(ServerRoles.FailoverNode); }
            [UsedImplicitly]
            set
            {
                // UpdateState runs only when SetRole returns true.
                if (_resource.SetRole(ServerRoles.FailoverNode, value))
                {
                    UpdateState();
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsMirroring
        {
            get { return _resource.HasRole(ServerRoles.Mirror); }
        }

        [NotifyPropertyChanged(false)]
        public bool IsNew
        {
            get { return _resource.IsNew(); }
        }

        public string Key
        {
            get { return _resource.Key; }
        }

        /// <summary>
        /// OpenVezha plugin configuration command
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ICommand OpenVezhaPluginConfigurationCommand { get; private set; }

        [TrackChanges]
        public ServerRoles Roles
        {
            get { return _resource.Roles; }
        }

        [NotifyPropertyChanged(false)]
        public ICommand ShowOpenVcaLicenseCommand { get; private set; }

        [TrackChanges]
        [UsedImplicitly]
        public ServerSyncMode SyncMode
        {
            get { return _resource.SyncMode; }
            // SetProperty2 gets a getter and setter on the server, so the value is stored in
            // _resource rather than in a backing field.
            set { SetProperty2(() => _resource.SyncMode, x => _resource.SyncMode = x, value); }
        }

        [TrackChanges]
        public string Title
        {
            get { return _resource?.Title; }
            set { SetProperty2(() => _resource.Title, x => _resource.Title = x, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // The cast throws InvalidCastException if the object is not a CentralServer.Server.
            _resource = (CentralServer.Server)resource;
            ResetChanges();
            UpdateState();
            // The parent's cancellation token is passed on to the capability fetch.
            RecreateCommands(ParentViewModel.CancellationToken);
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var server = (CentralServer.Server)resource;
            // Setters already wrote into the edited instance, so copying onto itself is skipped.
            if (server == _resource)
            {
                return;
            }
            server.Title = Title;
            server.SyncMode = SyncMode;
            server.Roles = Roles;
        }

        /// <summary>
        /// Host and port pair used to choose the address written into the plugin settings; Port 0
        /// means no port.
        /// </summary>
        private struct Address
        {
            public Address(string host, int port)
            {
                Host = host;
                Port = port;
            }

            public Address(string address)
            {
                Host = null;
                Port = 0;

                string[] fields = address.Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length != 0)
                {
                    Host = fields[0];
                }
                if (fields.Length > 1)
                {
                    Port = Int32.Parse(fields[1]);
                }
            }

            public string Host { get; }
            public int Port { get; }

            public override string ToString()
            {
                // Without a port only the host text is returned.
                if (Port == 0)
                {
                    return Host;
                }

                return Host + ":" + Port;
            }
        }

        /// <summary>
        /// Marks busy and creates the command, then calls Update so the command is shown while
        /// still disabled. Next it fetches capability versions from the selected server; any
        /// exception leaves _caps null. The finally block clears busy and calls Update again so
        /// CanExecute is re-evaluated.
        /// </summary>
        private async Task ConfigureOpenVcaCommands(CancellationToken cancellationToken)
        {
            _isShowOpenVcaCommandBusy = true;
            _caps = null;

            try
            {
                ShowOpenVcaLicenseCommand = CreateShowOpenVcaLicenseCommand();
                if (ShowOpenVcaLicenseCommand != null)
                {
                    Update();

                    // load capabilities
                    try
                    {
                        // Asks the selected server (by Id), unlike the session-wide check in
                        // CreateShowOpenVcaLicenseCommand.
                        _caps = await ServerHelpers.ExecuteAsync(_resource.Id, s => s.GetServerCapabilityVersions(), cancellationToken);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            finally
            {
                _isShowOpenVcaCommandBusy = false;
                Update();
            }

            // Returns null, meaning no command, when the OpenVca feature is not accessible, when
            // the current admin session reports no OpenVca version or a version of 0 or less, or
            // when any check throws.
            ICommand CreateShowOpenVcaLicenseCommand()
            {
                try
                {
                    if (!new FeatureRestriction(new[] { Feature.OpenVca }).CheckAccess())
                    {
                        return null;
                    }

                    int version;
                    if (!Globals.CurrentSession.Connection.GetCurrentSession().AdminSession.GetServerCapabilityVersions().TryGetValue(ServerCapability.OpenVca, out version) || version <= 0)
                    {
                        return null;
                    }

                    return new HardCommand(ExecuteShowOpenVcaLicenseCommand, CanExecuteShowOpenVcaLicenseCommand);
                }
                catch
                {
                    return null;
                }
            }
        }

        private void ExecuteOpenVezhaPluginConfigurationCommand()
        {
            if (!File.Exists(VezhaPluginPath))
            {
                DialogUtils.ShowWarning(Properties.Resources.ServerDetailViewModel_Vezha_plugin_not_found);
                return;
            }

            if (!File.Exists(VeczhPluginCongigurationPath))
            {
                DialogUtils.ShowWarning(Properties.Resources.ServerDetailViewModel_Failed_to_read_Vezha_plugin_configuration);
                return;
            }

            // Reloads the server with its connection data to get the stored Host.
            var resource = Globals.CurrentSession.DataManager.Do(x => x.GetServerWithConnection(_resource.Id));
            // Reads the sibling connection page's view model, so its current, possibly unsaved,
            // values are used.
            ServerConnectionViewModel vm = ((BaseObjectViewModel)ParentViewModel).GetViewModel<ServerConnectionViewModel>(PageViewType.ServerConnection);

            var serverIp = vm.ServerIp;
            var serverRalsavelPort = vm.ServerVmsPort;
            var serverHttpPort = vm.ServerHttpPort;
            var internetIp = vm.InternetIp;
            var internetRalsavelPort = vm.InternetVmsPort;
            var internetHttpPort = vm.InternetHttpPort;

            var serverAddress = new Address(resource.Host);
            var newAddress = (serverAddress.Host != internetIp) ? new Address(serverIp, serverRalsavelPort) : new Address(internetIp, internetRalsavelPort);

            try
            {
                dynamic json = Newtonsoft.Json.JsonConvert.DeserializeObject(File.ReadAllText(VeczhPluginCongigurationPath));
                // The settings store server and port as strings, so the port is compared by its
                // decimal text.
                var currentInetAddrStr = (string)json.lux_server;
                var currentRalsavelPortStr = (string)json.lux_port;

                bool configurationChanged = false;
                if (currentInetAddrStr != newAddress.Host)
                {
                    configurationChanged = true;
                    json.lux_server = newAddress.Host;
                }
                if (currentRalsavelPortStr != newAddress.Port.ToString())
                {
                    configurationChanged = true;
                    json.lux_port = newAddress.Port.ToString();
                }

                if (configurationChanged)
                {
                    var formattedJson = Newtonsoft.Json.JsonConvert.SerializeObject(json, Newtonsoft.Json.Formatting.Indented);

                    try
                    {
                        // The text is written to a temporary file first, and File.Replace then
                        // swaps it in. The finally block deletes the temporary file if Replace did
                        // not consume it.
                        File.WriteAllText(VeczhPluginCongigurationPath + ".~tmp", formattedJson);
                        File.Replace(VeczhPluginCongigurationPath + ".~tmp", VeczhPluginCongigurationPath, null);
                    }
                    finally
                    {
                        if (File.Exists(VeczhPluginCongigurationPath + ".~tmp"))
                        {
                            File.Delete(VeczhPluginCongigurationPath + ".~tmp");
                        }
                    }
                }

            }
            catch (Exception)
            {
                // A failed read or update only warns; the plugin is still started below.
                DialogUtils.ShowWarning(Properties.Resources.ServerDetailViewModel_Failed_to_update_Vezha_plugin_configuration);
            }

            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(VezhaPluginPath));
            }
            catch (Exception)
            {
                DialogUtils.ShowWarning(Properties.Resources.ServerDetailViewModel_Failed_to_start_Vezha_plugin);
            }
        }

        /// <summary>
        /// Sets the busy flag around a synchronous server call so CanExecute reports false
        /// meanwhile. Only CscException is shown to the user; other exceptions propagate after the
        /// flag is cleared.
        /// </summary>
        public void ExecuteShowOpenVcaLicenseCommand()
        {
            _isShowOpenVcaCommandBusy = true;
            try
            {
                ServerHelpers.Execute(_resource.Id, x => x.ShowServerVcaLicenseProperties((int)DialogUtils.GetActiveFormHandle(), Resources.ServerDetailViewModel_ExecuteShowOpenVcaLicenseCommand_Title));
            }
            catch (CscException e)
            {
                DialogUtils.ShowError(e.Message);
            }
            finally
            {
                _isShowOpenVcaCommandBusy = false;
            }

            UpdateState();
        }

        private bool CanExecuteShowOpenVcaLicenseCommand()
        {
            if (_isShowOpenVcaCommandBusy)
            {
                return false;
            }
            // A null _caps, a missing OpenVca entry and a version of 0 or less all disable the
            // command.
            if ((_caps?.GetValueOrDefault(ServerCapability.OpenVca) ?? 0) <= 0)
            {
                return false;
            }
            return true;
        }

        private async Task RecreateCommands(CancellationToken cancellationToken)
        {
            // The plugin command exists only for the central server and only when the plugin
            // executable is installed.
            OpenVezhaPluginConfigurationCommand = (IsCentralServer && File.Exists(VezhaPluginPath)) ? new HardCommand(ExecuteOpenVezhaPluginConfigurationCommand) : null;
            // The capability load continues asynchronously and calls Update itself when done, so
            // the Update below may still see the license command unavailable.
            ConfigureOpenVcaCommands(cancellationToken);

            Update();
        }
    }
}
