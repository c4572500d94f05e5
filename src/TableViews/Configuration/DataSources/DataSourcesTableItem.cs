/*
 * Turns a data source into a grid row. It copies the server and profile ids and builds a display
 * type string, adding the TCP mode for IEEE C37.118 sources and showing the host and port for
 * network-based types. The other two constructors build rows for data source profiles and
 * time-series databases, and they leave all five properties unset.
 */
using System.Web.UI;
using CentralServer;
using Csc.Infrastructure.Extensions;
using static Csc.Infrastructure.Utililities.Conversion;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources
{
    public class DataSourcesTableItem : ResourceTableItem
    {
        public DataSourcesTableItem(DataSource dataSource) : base(dataSource)
        {
            ServerId = dataSource.ServerId;
            DataSourceProfileId = dataSource.ProfileId;

            // Undefined is turned into null before formatting, so that case is formatted as a
            // missing value rather than as the enum member.
            var type = dataSource.DataSourceType == DataSourceTypes.Undefined ? (DataSourceTypes?)null : dataSource.DataSourceType;
            var dataSourceType = type.FormatWith(Globals.Formatters.EnumDisplayNameFormatter);

            switch (dataSource.DataSourceType)
            {
                case DataSourceTypes.IeeeC37_118:
                    var iee37Config = dataSource.GetConfigAsNetwork();
                    // If there is no network config, the row keeps only the bare type name, with
                    // no mode suffix, no address and no port.
                    if (iee37Config != null)
                    {
                        // In listen mode only the server suffix is added and Address stays null.
                        // In client mode the remote address is shown as well. Port is filled in
                        // both modes.
                        if (iee37Config.ListenMode)
                        {
                            dataSourceType += " " + Resources.TcpMode_Server;
                        }
                        else
                        {
                            dataSourceType += " " + Resources.TcpMode_Client;
                            Address = iee37Config.Address;
                        }

                        Port = iee37Config.Port;
                    }
                    break;
                // DNP3 rows show only the port. The type text gets no suffix, and a null config
                // leaves Port null.
                case DataSourceTypes.Dnp3:
                    var dnp3Config = dataSource.GetConfigAsNetwork();
                    Port = dnp3Config?.Port;
                    break;
            }

            
            // Any other type keeps just the formatted name, or the formatter's output for null
            // when the type is Undefined.
            DataSourceType = dataSourceType;
        }

        public DataSourcesTableItem(DataSourceProfile dataSourceProfile) : base(dataSourceProfile) { }

        public DataSourcesTableItem(TimeSeriesDatabase database) : base(database) { }

        public int? ServerId { get; }

        public int? DataSourceProfileId { get; }

        public string Address { get; }

        public int? Port { get; }

        public string DataSourceType { get; }
    }
}
