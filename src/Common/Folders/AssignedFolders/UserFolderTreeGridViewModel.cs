/*
 * Grid view model for the assigned-folder rows; it passes null to its base and adds nothing.
 */
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Common.Folders.AssignedFolders
{
    public class UserFolderTreeGridViewModel : BaseGridViewModel<UserFolderTreeGridItem>
    {
        public UserFolderTreeGridViewModel()
            : base(null)
        {
        }

    }
}
