namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders
{
    /// <summary>
    /// The linked resources page of a folder: the resources linked into the folder, with the
    /// access given there.
    /// </summary>
    public class FolderResourceRelationPageViewModel : ResourceFolderRelationPageViewModel
    {
        public FolderResourceRelationPageViewModel()
            : base(ResourceFolderRelationEditMode.Folder)
        {
        }
    }
}
