/*
 * Exposes the ICsObjectEditor that handles object creation and loading.
 */
namespace Garvanex.Shell.Views.DetailViews
{
    public interface ICsObjectEditorProvider
    {
        ICsObjectEditor CsObjectEditor { get; }
    }
}
