/*
 * Tree counterpart of the table view: its constructor only records the view model type, and
 * CreateViewModel builds and configures one through Activator when called.
 */
using DevExpress.XtraTreeList.Nodes;

namespace Garvanex.Shell.Views.TableViews
{
    public class TreeView<T, TViewModel> : BaseTreeView<T>, IProvideDefaultViewModel
        where T : class, ITableItem
        where TViewModel : ITableViewModel
    {
        public TreeView()
        {
            ViewModelType = typeof(TViewModel);
        }

        public object CreateViewModel()
        {
            var result = (TableViewModel<T>)System.Activator.CreateInstance(typeof(TViewModel));
            result.ConfigureServices();
            return result;
        }
    }
}
