using System.Windows.Forms;

namespace Garvanex.Shell.Views.Wizards.InitialSetup
{
    /// <summary>
    /// The view model of a ListView: the rows it shows.
    /// </summary>
    public interface IListViewModel
    {
        BindingSource ItemsSource { get; }
    }
}
