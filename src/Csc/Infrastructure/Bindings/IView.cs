namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view: a control that shows the view model it is given.
    /// </summary>
    public interface IView
    {
        object ViewModel { get; set; }
    }
}
