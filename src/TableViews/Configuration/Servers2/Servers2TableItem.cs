/*
 * Grid row for a server, exposing the typed Server and its failover server id.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.Servers2;

using CentralServer;

public class Servers2TableItem : ResourceTableItem
{
    public Servers2TableItem(Server server) 
        : base(server)
    {
        // An id of 0 becomes null, so the failover column shows no value.
        this.FailoverServerId = server.FailoverServerId == 0 
                                    ? (int?)null
                                    : server.FailoverServerId;
    }

    public int? FailoverServerId { get; }

    public Server Server => (Server)this.Resource;
}
