/*
 * Single method to apply pending changes, returning a success flag.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public interface IApplyChanges
    {
        bool ApplyChanges();
    }
}
