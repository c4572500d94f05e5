namespace Garvanex.Shell.Views.DetailViews.DataChannel
{
    /// <summary>
    /// Resource view model for a data channel that exposes only the Details page.
    /// </summary>
    public class DataChannelViewModel : ResourceViewModel<CentralServer.DataChannel>
    {
        public DataChannelViewModel() : base()
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
