/*
 * Wraps a cloud connector ServerData record as a grid row, exposing its fields and a status text
 * computed once in the constructor.
 */
using System;
using Csc.Infrastructure.Utililities;
using Csc.Resources;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common.Login
{
    internal class RegisteredServer
    {
        private readonly CloudConnectorClient.ServerData _serverData;
        private const int MaxLastSeenMinutes = 60;

        public RegisteredServer(CloudConnectorClient.ServerData serverData)
        {
            _serverData = serverData;
            // An Available server is shown as available only if its TimeStamp is under 60 minutes
            // old, measured from DateTime.UtcNow. For example, 59.9 minutes gives Text_Available
            // and 60 gives Text_Unavailable. Any other status shows its enum display name.
            StatusMessage = _serverData.Status == CloudConnectorClient.StatusType.Available
                ? ((DateTime.UtcNow - _serverData.TimeStamp).TotalMinutes < MaxLastSeenMinutes
                    ? Garvanex.Shell.Properties.Resources.Text_Available
                    : Garvanex.Shell.Properties.Resources.Text_Unavailable)
                : _serverData.Status.FormatWith(Globals.Formatters.EnumDisplayNameFormatter);
        }

        public string ServerName => _serverData.ServerName;

        public CloudConnectorClient.StatusType Status => _serverData.Status;

        public DateTime? LastSeen => _serverData.TimeStamp.ToLocalTime();

        public object ServerId => _serverData.ServerId;

        public string StatusMessage { get; }

        public CloudConnectorClient.ServerData ServerData => _serverData;
    }
}
