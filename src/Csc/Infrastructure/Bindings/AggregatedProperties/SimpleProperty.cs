/*
 * Holds an edited copy of one property value next to the value last read or saved. Read loads both
 * from an item through the wrapper, edits go through Value, and Save writes the copy back and
 * makes it the new original. IsChanged compares the two with the type's default equality.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Csc.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>
    /// One property of one object edited apart: Read takes the object's value, Save writes the
    /// edited value back; IsChanged while they differ.
    /// </summary>
    public class SimpleProperty<T> : IProperty
    {
        private readonly IPropertyWrapper<T> _wrapper;
        private T _value;
        private T _original;

        public SimpleProperty(IPropertyWrapper<T> wrapper, T defaultValue = default(T))
        {
            _wrapper = wrapper ?? throw new ArgumentNullException(nameof(wrapper));
            // Both start at the default value, so a new property counts as unchanged.
            _value = defaultValue;
            _original = defaultValue;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public T Value
        {
            get => _value;
            set
            {
                // Setting an equal value raises nothing, so listeners see only real edits.
                if (EqualityComparer<T>.Default.Equals(_value, value))
                {
                    return;
                }

                _value = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsChanged)));
            }
        }

        public bool IsChanged => !EqualityComparer<T>.Default.Equals(_value, _original);

        public bool IsValue => true;

        public void Read(object item)
        {
            _original = _wrapper.Get(item);
            Value = _original;
            // The setter stays silent when the read value equals the current one, yet replacing
            // the original may still flip IsChanged, so it is announced here.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsChanged)));
        }

        public void Save(object item)
        {
            _wrapper.Set(item, _value);
            _original = _value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsChanged)));
        }
    }
}
