using System.Collections.Generic;

namespace Csc.Data
{
    /// <summary>
    /// The objects of type <typeparamref name="T"/> by id.
    /// </summary>
    public interface IReadOnlyEntityMap<T> : IReadOnlyEntityMap, IReadOnlyDictionary<int, T>
    {
        new int Count { get; }

        new ICollection<T> Values { get; }

        new bool ContainsKey(int id);

        /// <summary>
        /// The object with the id, or the default when the map has none.
        /// </summary>
        T GetValueOrDefault(int id);

        bool TryGetItem(int id, out T item);
    }
}
