/*
 * Resource view model for failover cluster objects in the configuration database, registering only
 * the Details page that FailoverClusterView provides a view for.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.FailoverCluster
{
    public class FailoverClusterViewModel : ResourceViewModel<CentralServer.FailoverCluster>
    {
        public FailoverClusterViewModel()
            : base(DatabaseType.Configuration)
        {
            this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
