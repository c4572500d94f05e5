/*
 * Edits where an SNMP trap action sends its trap: a host and a port, both change-tracked and
 * validated. Load decodes SnmpTrapData into them, puts 162 in place of a stored port of 0, and
 * then resets the tracked changes. Save runs the base Save and then encodes the current host and
 * port back into the action's parameters.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Detail page of the action that sends an SNMP trap message: the host and port of the trap
    /// receiver, stored as SnmpTrapData in the action's parameters.
    /// </summary>
    public class SnmpTrapActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// This is the port a new editor starts with, and it also replaces a stored port of 0 when
        /// loading.
        /// </summary>
        private const int DefaultPort = 162;

        private string _host;
        private int _port = DefaultPort;

        public SnmpTrapActionDetailViewModel()
            : base(ActionTypes.SnmpTrap, UseOption.Optional)
        {
            // Whitespace alone counts as an empty host.
            AddValidationRule(() => Host, () => this, x => !string.IsNullOrWhiteSpace(x.Host),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);

            // Empty hosts pass this rule, so a blank host reports only the empty-field error above
            // and not the invalid-host error as well.
            AddValidationRule(() => Host, () => this, x => string.IsNullOrWhiteSpace(x.Host) || x.Host.IsValidHostName(),
                x => Resources.GenericValidation_Field_NotValidHostOrIpAddress_ErrorFormat, ValidationSeverity.Error);

            AddValidationRule(() => Port, () => this, x => x.Port.IsValidPort(),
                x => Resources.GenericValidation_Field_NotValidPort_ErrorFormat, ValidationSeverity.Error);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Host
        {
            get { return _host; }
            set { SetField2(ref _host, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Port
        {
            get { return _port; }
            set { SetField2(ref _port, value); }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;

            // For an existing action of another type the method returns before base.Load, so the
            // host and port keep their earlier values.
            if (!resource.IsNew() && action.ActionType != MyActionType)
                return;

            base.Load(resource, response);
            // A new action of another type starts from empty data instead of decoding.
            var data = action.ActionType == MyActionType ? action.DecodeAsSnmpTrapData() : new SnmpTrapData();

            Host = data.Host;
            // A trap without a port goes to the SNMP trap port.
            Port = data.Port == 0 ? DefaultPort : data.Port;

            // This runs after the assignments, so a port of 0 turned into 162 counts as loaded
            // rather than as a user change.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;
            ParameterHelper.Encode(new SnmpTrapData
            {
                Host = Host,
                Port = Port
            }, action);
        }

        protected override string GenerateTitle()
        {
            // For example, Host "trapsink" and Port 162 fill the format's first and second
            // placeholders in that order.
            return string.Format(Resources.SnmpTrapActionDetailViewModel_GenerateTitle_Format, Host, Port);
        }
    }
}
