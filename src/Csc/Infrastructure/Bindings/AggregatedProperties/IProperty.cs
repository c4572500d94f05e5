using System.Collections;
using System.ComponentModel;

namespace Csc.Infrastructure.Bindings.AggregatedProperties
{
    /// <summary>
    /// An edited value: IsChanged when it differs from what was read; IsValue when it holds one
    /// value (false when the objects read had different values).
    /// </summary>
    public interface IProperty : INotifyPropertyChanged
    {
        bool IsChanged { get; }

        bool IsValue { get; }
    }

    /// <summary>
    /// A value edited for several objects at once: Read takes the objects' common value, Save
    /// writes the edited value to one object.
    /// </summary>
    public interface IAggregatedProperty : IProperty
    {
        string DisplayName { get; }

        void Read(IEnumerable items);

        void Save(object item);
    }
}
