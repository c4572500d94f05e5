using CentralServer;
using Csc.Infrastructure.Application;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Tracing;

namespace Garvanex.Shell.Views.DetailViews.FailoverCluster
{
    /// <summary>
    /// Failover cluster resource from the configuration database, with a single details page.
    /// </summary>
    public class FailoverClusterViewModel : ResourceViewModel<CentralServer.FailoverCluster>
    {
        public FailoverClusterViewModel()
            : base(DatabaseType.Configuration)
        {
            this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
