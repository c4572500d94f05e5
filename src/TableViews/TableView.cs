/*
 * Table view whose constructor builds its view model via Activator; TViewModel needs a
 * parameterless constructor and must be a TableViewModel<T>, or the cast throws.
 */
namespace Garvanex.Shell.Views.TableViews
{
    public class TableView<T, TViewModel> : BaseTableView<T>
        where T : class, ITableItem
        where TViewModel : ITableViewModel
    {
        public TableView()
        {
            ViewModelType = typeof(TViewModel);
            ViewModel = CreateViewModel();
        }

        public object CreateViewModel()
        {
            var result = (TableViewModel<T>)System.Activator.CreateInstance(typeof(TViewModel));
            result.ConfigureServices();
            return result;
        }
    }
}
