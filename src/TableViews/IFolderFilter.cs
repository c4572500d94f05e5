/*
 * Sets the folder ids to filter by, with a flag controlling refresh.
 */
namespace Garvanex.Shell.Views.TableViews
{
    public interface IFolderFilter
    {
        void SetFolders(int[] folderIds, bool shouldRefresh);
    }
}
