/*
 * Folder access levels None = 0, View = 1 and Edit = 2, each labelled from Properties.Resources;
 * None's explicit zero makes it the default of an unset field.
 */
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders
{
    public enum FolderAccessMode
    {
        [Display(ResourceType = typeof(Properties.Resources), Name = "FolderAccessMode_None")]
        None=0,
        [Display(ResourceType = typeof(Properties.Resources), Name = "FolderAccessMode_View")]
        View,
        [Display(ResourceType = typeof(Properties.Resources), Name = "FolderAccessMode_Edit")]
        Edit
    }
}
