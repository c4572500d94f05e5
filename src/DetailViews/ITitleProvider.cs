/*
 * Exposes a read-only title string for display in a view.
 */
namespace Garvanex.Shell.Views.DetailViews
{
    public interface ITitleProvider
    {
        string Title { get; }
    }
}
