/*
 * Base for table view models that registers the clear-selection command as an action.
 */
namespace Garvanex.Shell.Views.TableViews
{
    public abstract class TableViewModel<T> : BaseTableViewModel<T> where T : class, ITableItem
    {
        protected TableViewModel()
        {
            Actions.Add(ClearSelectionCommand);
        }
    }
}
