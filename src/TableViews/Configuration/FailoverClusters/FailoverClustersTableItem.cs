/*
 * Table row wrapping a failover cluster resource, adding nothing to the base row.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.FailoverClusters;

using CentralServer;

public class FailoverClustersTableItem : ResourceTableItem
{
    public FailoverClustersTableItem(FailoverCluster cluster) 
        : base(cluster)
    {
    }
}
