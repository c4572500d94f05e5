using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// The root of the view models: raises PropertyChanged for the properties it sets through
    /// <see cref="SetProperty{T}"/> (CommandViewModel and the view models built on it add commands,
    /// validation and change tracking).
    /// </summary>
    public class ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sets <paramref name="field"/> and raises PropertyChanged when the value differs; true
        /// when it did.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// The same, the property named by an expression (() => Name).
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, System.Linq.Expressions.Expression<System.Func<T>> property)
        {
            return SetProperty(ref field, value, Csc.Infrastructure.Utililities.ReflectionHelpers.GetPropertyName(property));
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
