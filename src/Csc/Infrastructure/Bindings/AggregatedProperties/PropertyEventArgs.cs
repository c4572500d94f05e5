using System;

namespace Csc.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>
    /// A value is about to be written to Object; a handler may replace Value.
    /// </summary>
    public class PropertyBeforeSaveEventArgs : EventArgs
    {
        public PropertyBeforeSaveEventArgs(object obj, object value)
        {
            Object = obj;
            Value = value;
        }

        public object Object { get; }

        public object Value { get; set; }
    }

    /// <summary>
    /// Lets a handler declare the property changed although its value did not.
    /// </summary>
    public class PropertyGetIsChangedEventArgs : EventArgs
    {
        public PropertyGetIsChangedEventArgs(bool isChanged)
        {
            IsChanged = isChanged;
        }

        public bool IsChanged { get; set; }
    }
}
