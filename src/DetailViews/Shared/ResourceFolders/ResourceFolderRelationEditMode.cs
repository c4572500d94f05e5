/*
 * Edit mode for resource-folder relations: Undefined (0), Resource or Folder.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders
{
    public enum ResourceFolderRelationEditMode
    {
        Undefined,
        Resource,
        Folder,
    }
}
