namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A value with a check mark, for lists the user picks some entries of. Changing IsSelected is
    /// announced, so a binding list holding it reports the item as changed.
    /// </summary>
    public class Selectable<T> : PropertyChangedNotifier
    {
        private bool _isSelected;

        public Selectable(T value)
        {
            Value = value;
        }

        public T Value { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
