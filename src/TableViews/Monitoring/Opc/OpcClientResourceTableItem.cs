/*
 * Builds one grid row for an OPC client from its configuration plus an optional server status and
 * client status, deriving the row's status, connection flag, error codes, status time and owning
 * server id.
 */
namespace Garvanex.Shell.Views.TableViews.Monitoring.Opc
{
    using System;

    using CentralServer;

    using Garvanex.Shell.Helpers;

    public class OpcClientResourceTableItem : MonitoringResourceTableItem
    {
        public OpcClientResourceTableItem(OpcClientConfig opcClientConfig, ServerStatus serverStatus, OpcClientStatus opcClientStatus)
            : base(opcClientConfig)
        {
            // Status starts as Unknown, so a row with no client status keeps it unless the client
            // is disabled.
            this.Status = TableItemStatus.Unknown;

            // The configured server id wins; the status's resource id is used only when the
            // configured id is 0, and if neither is set ServerId stays null.
            if (opcClientConfig.ServerId != 0)
            {
                this.ServerId = opcClientConfig.ServerId;
            }
            else if (serverStatus != null && serverStatus.ResourceId != 0)
            {
                this.ServerId = serverStatus.ResourceId;
            }

            // Without a client status, IsConnected, StatusTime, LastError and LastEventError all
            // stay null.
            if (opcClientStatus != null)
            {
                this.IsConnected = opcClientStatus.Connected;
                this.Status = opcClientStatus.Connected ? TableItemStatus.Success : TableItemStatus.Critical;
                this.StatusTime = ConversionHelpers.FromServerToUiTime(opcClientStatus.UpdateTime.ConvertToNullIfInvalidOrZero());
                this.LastError = opcClientStatus.LastError.ConvertToNullableResult();
                this.LastEventError = opcClientStatus.LastEventError.ConvertToNullableResult();
            }

            // This check runs last so it overrides any Success or Critical set above; a disabled
            // client that reports Connected still shows Disabled.
            if (!opcClientConfig.IsEnabled)
            {
                this.Status = TableItemStatus.Disabled;
            }
        }

        public bool? IsConnected { get; private set; }

        public int? LastError { get; private set; }

        public int? LastEventError { get; private set; }

        public int? ServerId { get; private set; }

        public DateTime? StatusTime { get; private set; }
    }
}
