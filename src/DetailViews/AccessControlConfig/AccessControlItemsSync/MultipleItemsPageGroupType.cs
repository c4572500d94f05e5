/*
 * Page group kinds for bulk item sync; only Default exists.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync
{
    public enum MultipleItemsPageGroupType
    {
        Default,
    }
}
