/*
 * Applies table settings under a given id and name.
 */
namespace Garvanex.Shell.Views.TableViews
{
    public interface ITableView
    {
        void InitializeSettings(string id, string name, TableSettings settings);
    }
}
