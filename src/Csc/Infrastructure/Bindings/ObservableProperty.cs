namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// One value that announces its changes, for views that bind a value no control holds (e.g.
    /// a font chosen in a dialog) like a control property.
    /// </summary>
    public class ObservableProperty<T> : PropertyChangedNotifier
    {
        private T _value;

        public T Value
        {
            get { return _value; }
            set { SetProperty(ref _value, value); }
        }
    }
}
