namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view model that filters its items by a search text.
    /// </summary>
    public interface ISearching
    {
        void Search(string criteria);
    }
}
