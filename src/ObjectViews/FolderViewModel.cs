/*
 * View model for a folder object read from the master database. It registers the Details,
 * FolderResources and FolderLinkedResources pages.
 */
using CentralServer;
using Garvanex.Shell.Views.DetailViews.Folder;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.ObjectViews
{
    public class FolderViewModel : ResourceViewModel<Folder>
    {
        public FolderViewModel() : base(DatabaseType.MasterDb)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.FolderResources));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.FolderLinkedResources));
        }
    }
}
