using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// Same GetHasChanges(string) signature as on ICscObjectViewModel, so a type implementing both
    /// needs only one method.
    /// </summary>
    public interface IViewModelCategorySource : IChangeable, ICommandViewModel
    {
        bool GetHasChanges(string category);
    }
}
