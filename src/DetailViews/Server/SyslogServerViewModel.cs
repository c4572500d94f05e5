/*
 * Edits a server's syslog forwarding settings through a page view model. Load clones the given
 * server, copies its syslog configuration into change-tracked properties, fills the list of
 * allowed configuration modes, then resets change tracking and updates state. Validation rules
 * check that the mode is in that list, that host and port are valid only when the mode is
 * Centralized, and that protocol and format are defined enum values. Save builds a new syslog
 * configuration from the properties and writes it onto the passed server.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views;
using CentralServer;
using ConfigMode = CentralServer.Server.ConfigMode;
using SyslogServer = CentralServer.Server.SyslogServer;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class SyslogServerViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private ConfigMode _configMode;
        private SyslogServer.FormatType _format;
        private string _host;
        private int _port;
        private SyslogServer.ProtocolType _protocol;
        /// <summary>
        /// Starts as an empty server so it is never null before Load, which replaces it with a
        /// clone of the loaded resource.
        /// </summary>
        private CentralServer.Server _resource = new CentralServer.Server();

        public SyslogServerViewModel()
        {
            ConfigModes = new BindingList<ConfigMode>();
            // The list starts empty and is filled only in Load, so before Load this rule fails for
            // any mode.
            this.AddValidationRule(() => ConfigMode, () => this, x => x.ConfigModes.Contains(x.ConfigMode),
                x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
            // Host is checked only in Centralized mode; in Default or Alternative any host,
            // including null, passes, and a null host is validated as an empty string.
            this.AddValidationRule(() => Host, () => this,
                x => x.ConfigMode != ConfigMode.Centralized ||
                     ValidationHelpers.IsValidHostName(x.Host ?? ""),
                x => string.Format(Properties.Resources.GenericValidation_Field_NotValidHostOrIpAddress_ErrorFormat));
            // Like Host, Port is checked only when the mode is Centralized.
            this.AddValidationRule(() => Port, () => this,
                x => x.ConfigMode != ConfigMode.Centralized || ValidationHelpers.IsValidPort(x.Port),
                x => string.Format(Properties.Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
            this.AddValidationRule(() => Protocol, () => this,
                x => Enum.IsDefined(typeof(SyslogServer.ProtocolType), x.Protocol),
                x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
            this.AddValidationRule(() => Format, () => this,
                x => Enum.IsDefined(typeof(SyslogServer.FormatType), x.Format),
                x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int Port
        {
            get { return _port; }
            set { SetField2(ref _port, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public SyslogServer.ProtocolType Protocol
        {
            get { return _protocol; }
            set { SetField2(ref _protocol, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public SyslogServer.FormatType Format
        {
            get { return _format; }
            set { SetField2(ref _format, value); }
        }

        [NotifyPropertyChanged(false)]
        public bool IsCentral
        {
            get { return _resource != null && _resource.IsCentral(); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public ConfigMode ConfigMode
        {
            get { return _configMode; }
            set { SetField2(ref _configMode, value); }
        }

        public BindingList<ConfigMode> ConfigModes { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Host
        {
            get { return _host; }
            set { SetField2(ref _host, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // Keeps a clone rather than the caller's object, so later changes to the passed
            // resource do not change IsCentral or the instance Save compares against.
            _resource = (CentralServer.Server)((ICloneable)resource).Clone();
            var configuration = _resource.GetSyslogServer();

            ConfigMode = configuration.Mode;
            Host = configuration.Host;
            Port = configuration.Port;
            Protocol = configuration.Protocol;
            Format = configuration.Format;
            // The list is cleared and refilled while its change notifications are suspended.
            using (ConfigModes.SuspendListChangedEvents(true))
            {
                ConfigModes.Clear();
                // A central server is offered Default and Centralized; any other server also gets
                // Alternative, three choices in all.
                if (_resource.IsCentral())
                {
                    ConfigModes.Add(ConfigMode.Default);
                    ConfigModes.Add(ConfigMode.Centralized);
                }
                else
                {
                    ConfigModes.Add(ConfigMode.Default);
                    ConfigModes.Add(ConfigMode.Centralized);
                    ConfigModes.Add(ConfigMode.Alternative);
                }
            }

            // Runs after the properties are assigned so the loaded values form the baseline for
            // change tracking, not edits.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Writing is skipped when the passed resource is the exact clone this view model
            // holds.
            if (resource == _resource)
            {
                return;
            }

            var server = (CentralServer.Server) resource;
            // A fresh configuration carries all five values, so the server's whole syslog setting
            // is replaced rather than merged.
            var configuration = new SyslogServer
            {
                Mode = ConfigMode,
                Host = Host,
                Port = Port,
                Protocol = Protocol,
                Format = Format
            };

            server.SetSyslogServer(configuration);
        }
    }
}
