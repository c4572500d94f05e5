/*
 * Holds the editable RiscoLightSys connection settings of an access control configuration and
 * moves them between an AccessControlConfig resource and the UI. ReadConfig fills the properties
 * from the resource's Host and Port and its decoded RiscoLightSys parameters, then resets change
 * tracking. SaveConfig writes the values back and encodes the type-specific parameters into the
 * resource. Validation rules built in the constructor check the host, port and both remote fields,
 * and every property setter goes through SetProperty2 under change tracking.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.RiscoLightSys
{
    using AccessControlConfig = CentralServer.AccessControlConfig;

    /// <summary>
    /// View model for accessControl configuration.
    /// </summary>
    [View(typeof(RiscoLightSysConfigView))]
    public class RiscoLightSysConfigViewModel : ChangeableViewModel, IAccessControlConfigViewModel
    {
        /// <summary>
        /// Backing fields for the properties below, written from the property setters through
        /// SetProperty2.
        /// </summary>
        private int _commandTimeout;
        private string _host;
        private int _port;
        private string _remoteAccessCode;
        private string _remoteId;

        /// <summary>
        /// CommandTimeout gets no rule, so any integer passes; RemoteId and RemoteAccessCode only
        /// need one non-whitespace character, so " " fails and "a" passes.
        /// </summary>
        public RiscoLightSysConfigViewModel()
        {
            // The message formats are passed to string.Format with no arguments.
            AddValidationRule(() => Host, () => this,
                x => ValidationHelpers.IsValidHostName(x.Host),
                x => string.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat));
            AddValidationRule(() => Port, () => this,
                x => ValidationHelpers.IsValidPort(x.Port),
                x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));

            AddValidationRule(() => RemoteId, () => this,
                x => !string.IsNullOrWhiteSpace(x.RemoteId),
                x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));
            AddValidationRule(() => RemoteAccessCode, () => this,
                x => !string.IsNullOrWhiteSpace(x.RemoteAccessCode),
                x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));
        }

        /// <summary>
        /// Identify, if resource is new.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public bool IsNew { get; private set; }

        /// <summary>
        /// the remote ID of RiscoLightSys
        /// </summary>
        [TrackChanges]
        public string RemoteId { get => _remoteId; [UsedImplicitly] set => SetProperty2(ref _remoteId, value, nameof(RemoteId)); }

        /// <summary>
        /// the command timeout in seconds
        /// </summary>
        [TrackChanges]
        public int CommandTimeout { get => _commandTimeout; [UsedImplicitly] set => SetProperty2(ref _commandTimeout, value, nameof(CommandTimeout)); }

        /// <summary>
        /// the IP of RiscoLightSys
        /// </summary>
        [TrackChanges]
        public string Host { get => _host; [UsedImplicitly] set => SetProperty2(ref _host, value, nameof(Host)); }

        /// <summary>
        /// the password to access RiscoLightSys
        /// </summary>
        [TrackChanges]
        public string RemoteAccessCode { get => _remoteAccessCode; [UsedImplicitly] set => SetProperty2(ref _remoteAccessCode, value, nameof(RemoteAccessCode)); }

        /// <summary>
        /// the port of RiscoLightSys
        /// </summary>
        [TrackChanges]
        public int Port { get => _port; [UsedImplicitly] set => SetProperty2(ref _port, value, nameof(Port)); }

        /// <summary>
        /// Values are assigned through the setters, so each raises its change notification; the
        /// recorded changes are discarded by ResetChanges at the end.
        /// </summary>
        public void ReadConfig(AccessControlConfig resource)
        {
            Host = resource.Host;
            Port = resource.Port;

            // The timeout, access code and remote ID are read from the decoded RiscoLightSys
            // parameters rather than from plain resource fields.
            AccessControlRiscoLightSysConfig parameters = resource.DecodeAsAccessControlRiscoLightSysConfig();

            CommandTimeout = parameters.CommandTimeoutInSeconds;
            RemoteAccessCode = parameters.RemoteAccessCode;
            RemoteId = parameters.RemoteId;

            IsNew = resource.IsNew();

            // A new resource gets the default port 1000 in place of the value read above; because
            // this happens before ResetChanges, the default does not count as an edit.
            if (IsNew)
                Port = 1000;

            // ResetChanges must follow every assignment, or loading alone would leave the view
            // model marked as changed; UpdateState then runs on the loaded values.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Sets the type marker, host and port directly on the resource, then decodes the
        /// type-specific parameters, overwrites their three fields and encodes them back.
        /// </summary>
        public void SaveConfig(AccessControlConfig resource)
        {
            resource.AccessControlType = AccessControlTypes.RiscoLightSys;
            resource.Host = Host;
            resource.Port = Port;

            AccessControlRiscoLightSysConfig parameters = resource.DecodeAsAccessControlRiscoLightSysConfig();

            parameters.CommandTimeoutInSeconds = CommandTimeout;
            parameters.RemoteAccessCode = RemoteAccessCode;
            parameters.RemoteId = RemoteId;

            // Encode writes the updated parameters into the resource.
            parameters.Encode(resource);
        }
    }
}
