/*
 * Edit state of a definition row: unchanged, new, updated or orphan.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions
{
    public enum ItemStatus
    {
        Unchanged,
        New,
        Updated,
        Orphan,
    }
}
