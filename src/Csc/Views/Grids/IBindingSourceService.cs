namespace Csc.Views.Grids
{
    /// <summary>
    /// A view model that gives the list its grid or tree shows.
    /// </summary>
    public interface IBindingSourceService
    {
        object ItemsSource { get; }
    }
}
