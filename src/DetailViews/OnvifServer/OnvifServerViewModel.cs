/*
 * Resource view model for OnvifServer objects in the local database, which registers a Details
 * page and an OnvifChannels page.
 */
using Csc.Data;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.DetailViews.OnvifServer
{
    public class OnvifServerViewModel : ResourceViewModel<CentralServer.OnvifServer>
    {
        public OnvifServerViewModel() :
            base( CentralServer.DatabaseType.Local )
        {
            this.PageViewModelInfos.Register( new PageViewModelInfo( PageViewType.Details ) );
            this.PageViewModelInfos.Register( new PageViewModelInfo( PageViewType.OnvifChannels ) );
        }
    }
}
