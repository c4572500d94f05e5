using System.Collections;

namespace Csc.Data
{
    /// <summary>
    /// The objects of one type, by id, without their type: what an entity set holds per type.
    /// </summary>
    public interface IReadOnlyEntityMap
    {
        int Count { get; }

        IEnumerable Values { get; }

        bool ContainsKey(int id);

        bool TryGetItem(int id, out object item);
    }
}
