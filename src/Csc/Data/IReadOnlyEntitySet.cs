using System;
using System.Collections.Generic;
using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// Server objects grouped by their type, each group by id.
    /// </summary>
    public interface IReadOnlyEntitySet : IReadOnlyDictionary<Type, IReadOnlyEntityMap>
    {
        /// <summary>
        /// The resources of the set.
        /// </summary>
        IReadOnlyEntityMap<Resource> Resource { get; }

        /// <summary>
        /// The map of type <typeparamref name="T"/>; an empty one when the set holds none.
        /// </summary>
        IReadOnlyEntityMap<T> GetReadOnlyEntityMap<T>();

        IReadOnlyEntityMap GetValueOrDefault(Type type);

        bool TryGetItem<T>(int id, out T item);

        bool TryGetItem(Type type, int id, out object item);

        T GetItemOrDefault<T>(int id);

        bool ContainsItem<T>(int id);

        /// <summary>
        /// Whether any map holds an object with the id.
        /// </summary>
        bool ContainsItem(int id);

        /// <summary>
        /// The id of the server the object with the id belongs to: a server is its own, a channel or
        /// any other resource names its server, or its parent does.
        /// </summary>
        bool TryGetServerId(int id, out int serverId);
    }
}
