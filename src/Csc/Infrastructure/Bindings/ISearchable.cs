namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view or view model whose rows can be filtered by a search text.
    /// </summary>
    public interface ISearchable
    {
        void Search(string criteria);
    }
}
