/*
 * Creates a new object or loads an existing one into an editor.
 */
namespace Garvanex.Shell.Views.DetailViews
{
    public interface ICsObjectEditor : IResourceContextProvider
    {
        void CreateObject();
        void LoadObject(object @object);
    }
}
