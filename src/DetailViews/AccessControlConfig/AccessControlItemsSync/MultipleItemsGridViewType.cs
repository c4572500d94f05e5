/*
 * Grid kinds for bulk access-control item sync; None is 0.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync
{
    public enum MultipleItemsGridViewType
    {
        None,
        AccessControlItem,
    }
}
