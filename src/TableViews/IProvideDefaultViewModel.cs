/*
 * Creates a default view model, returned untyped as object.
 */
namespace Garvanex.Shell.Views.TableViews
{
    public interface IProvideDefaultViewModel
    {
        object CreateViewModel();
    }
}
