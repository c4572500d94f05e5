/*
 * Ties a GlobalEvent resource to one page, registering only the Details page entry.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.GlobalEvent
{
    public class GlobalEventViewModel : ResourceViewModel<CentralServer.GlobalEvent>
    {
        public GlobalEventViewModel()
            : base()
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
