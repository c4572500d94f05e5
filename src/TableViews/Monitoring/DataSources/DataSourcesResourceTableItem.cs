/*
 * Builds one monitoring-grid row for a data source. The row starts as Critical, becomes Disabled
 * if the source is switched off, and is then overridden by any non-null status, which also fills
 * the time and error fields. Last, it builds a display type string and, for the two direct types,
 * takes the address and port from the network config.
 */
using System;
using CentralServer;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring.DataSources
{
    public class DataSourcesResourceTableItem : MonitoringResourceTableItem
    {
        public DataSourcesResourceTableItem(DataSource dataSource, int serverId, DataSourceStatus status) : base(dataSource)
        {
            ServerId = serverId;

            // Critical is the fallback when no status arrives. A reported status replaces this
            // value even for a disabled source, because it is applied after the enabled check.
            Status = TableItemStatus.Critical;
            if (!dataSource.IsEnabled)
            {
                Status = TableItemStatus.Disabled;
            }

            if (status != null)
            {
                GenericStatus = status;
                StatusTime = status.Time.ConvertToNullIfInvalidOrZero().FromServerToUiTime();
                LastDataReceiveTime = status.LastDataReceivingTime.ConvertToNullIfInvalidOrZero().FromServerToUiTime();

                // The base class splits the status into a row state and an optional error. With no
                // error, both ErrorText and Error stay null.
                var (status1, error) = ReadGenericStatus(status);
                Status = status1;
                ErrorText = error?.ErrorText;
                // The null-conditional keeps Error null when there is no error, rather than
                // casting a missing code.
                Error = (int?) error?.Error;
            }


            // The enum display name becomes the base text, and the switch below may add a TCP mode
            // suffix to it.
            string dataSourceType = dataSource.DataSourceType.FormatWith(Globals.Formatters.EnumDisplayNameFormatter);

            switch (dataSource.DataSourceType)
            {
                case DataSourceTypes.DirectAdm1:
                    var admNetcfg = dataSource.GetConfigAsNetwork();
                    if (admNetcfg != null)
                    {
                        // In listen (server) mode only the port is kept. Only client mode records
                        // the address to connect to. Example: client config gives "<type> <client
                        // text>" with both Address and Port set.
                        if (admNetcfg.ListenMode)
                        {
                            dataSourceType += " " + Resources.TcpMode_Server;
                        }
                        else
                        {
                            dataSourceType += " " + Resources.TcpMode_Client;
                            Address = admNetcfg.Address;
                        }

                        Port = admNetcfg.Port;
                    }
                    break;
                // DirectMsgTcp gets its port but no mode suffix or address. Every other type
                // leaves Address and Port null.
                case DataSourceTypes.DirectMsgTcp:
                    var msgNetcfg = dataSource.GetConfigAsNetwork();
                    if (msgNetcfg != null)
                    {
                        Port = msgNetcfg.Port;
                    }
                    break;
            }

            DataSourceType = dataSourceType;
        }

        public string ErrorText { get; }

        public int? ServerId { get; }

        public int? Error { get; }

        public DateTime? StatusTime { get; }
        public DateTime? LastDataReceiveTime { get; }
        public GenericStatus GenericStatus { get; }

        public string DataSourceType { get; }
        public string Address { get; }
        public int? Port { get; }
    }
}
