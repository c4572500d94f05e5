namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A notifier with the view-model helpers (SetField, SetProperty, NotifyProperties, commands),
    /// for objects that are not view models of a view.
    /// </summary>
    public class PropertyChangedNotifierEx : CommandViewModel
    {
    }
}
