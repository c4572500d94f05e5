/*
 * Selects a given object, typed as object to accept any kind.
 */
namespace Garvanex.Shell.Views.DetailViews
{
    public interface ISelector
    {
        void Select(object @object);
    }
}
