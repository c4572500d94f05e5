namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders
{
    /// <summary>
    /// The linked resources page of a folder (<see cref="FolderResourceRelationPageViewModel"/>);
    /// it shows the links like the folders page of a resource.
    /// </summary>
    public class FolderResourceRelationPageView : ResourceFolderRelationPageView
    {
    }
}
