/*
 * Page group kinds for detail views; only Default exists.
 */
namespace Garvanex.Shell.Views.DetailViews
{
    public enum PageGroupType
    {
        Default,
    }
}
