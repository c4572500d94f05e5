using Csc.Views.Grids;

namespace Garvanex.Shell.Views.TableViews.Temp
{
    /// <summary>
    /// The rows of the dependency tree shown before a deletion.
    /// </summary>
    public class DependencyItemsTable : BaseGridViewModel<DependencyTreeGridItem>
    {
    }
}
