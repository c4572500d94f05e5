/*
 * Edit state of a control panel item: unchanged, new, updated or orphan.
 */
namespace Garvanex.Shell.Views.DetailViews.ControlPanel.Items
{
    public enum ItemStatus
    {
        Unchanged,
        New,
        Updated,
        Orphan,
    }
}
