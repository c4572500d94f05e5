/*
 * Builds one grid row for either a server group or a server. For a server, its connection and
 * network are flattened into local and internet address fields plus cluster, central and mirror
 * flags. The two nullable warning flags start unset; the view model's duplicate-address scan sets
 * them, and the view reads them to color cells.
 */
using Garvanex.Shell.Helpers;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.Servers
{
	public class ServersTableItem : ResourceTableItem
	{
		public ServersTableItem(ServerGroup serverGroup)
			: base(serverGroup)
		{
		}

		public ServersTableItem(CentralServer.Server server, Connection connection, Network network)
			: base(server)
		{
			// With a network, the internet IP is the network's public IP, the connection supplies
			// the public ports, and the connection's own address and ports fill the local fields.
			// Without a network, the connection's address and ports are shown as the internet
			// address, and every local field stays null.
			if (network != null)
			{
				InternetIp = network.PublicIp;

				if (connection != null)
				{
					InternetVmsPort = connection.VmsPortPublic;
					InternetHttpPort = connection.HttpPortPublic;
					LocalIp = connection.Address;
					LocalVmsPort = connection.VmsPort;
					LocalHttpPort = connection.HttpPort;
				}
			}
			else if (connection != null)
			{
				InternetIp = connection.Address;
				InternetVmsPort = connection.VmsPort;
				InternetHttpPort = connection.HttpPort;
			}

			// A cluster id of 0 becomes null, so the cell is empty rather than showing 0.
			FailoverCluserId = server?.FailoverClusterId != 0 ? server?.FailoverClusterId : null;
			IsCentral = server != null && server.IsCentral();
			IsMirror = server != null && ServerHelpers.HasRole(server, ServerRoles.Mirror);
			NetworkId = connection?.NetworkId;
			VAHistoryDatabaseId = server?.VAHistoryDatabaseId;
		}

		public int? FailoverCluserId { get; }
		public bool IsCentral { get; }
		public bool IsMirror { get; }
		public string LocalIp { get; }
		public int? LocalVmsPort { get; }
		public string InternetIp { get; }
		public int? InternetVmsPort { get; }
		public int? LocalHttpPort { get; }
		public int? InternetHttpPort { get; }
		public int? NetworkId { get; }
		public int? VAHistoryDatabaseId { get; }

		public bool? HasInternetAddressWarning { get; set; }
		public bool? HasLocalAddressWarning { get; set; }
	}
}
