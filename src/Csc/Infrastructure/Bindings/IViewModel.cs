namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Marks a view model that a view can be created for.
    /// </summary>
    public interface IViewModel
    {
    }
}
