using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A small base for items shown in grids and lists: raises PropertyChanged for the properties
    /// it sets. The static SetField only compares and assigns, for setters that announce the change
    /// themselves (with Update).
    /// </summary>
    public class PropertyChangedNotifier : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Assigns the value when it differs; true when it did.
        /// </summary>
        public static bool SetField<T>(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            return true;
        }

        /// <summary>
        /// Announces the property (by default the calling one).
        /// </summary>
        protected void Update([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Assigns the value and announces the property when it differs; true when it did.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!SetField(ref field, value))
            {
                return false;
            }

            OnPropertyChanged(propertyName);
            return true;
        }

        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
