namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// When a notifying binding moves a value: on each property change, or never.
    /// </summary>
    public enum ControlUpdateMode
    {
        OnPropertyChanged,
        Never
    }
}
