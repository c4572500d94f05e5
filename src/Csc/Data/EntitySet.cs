using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// Server objects grouped by their runtime type, each group by id. Every kind of resource (server,
    /// device, channel…) is also in the map of <see cref="CentralServer.Resource"/>, so that all
    /// resources can be looked up together. A set filled from the cache can be changed freely: what it
    /// holds are its own maps.
    /// </summary>
    public class EntitySet : IReadOnlyEntitySet
    {
        private static readonly Dictionary<Type, Func<object, int>[]> ServerLinks = new Dictionary<Type, Func<object, int>[]>();
        private readonly Dictionary<Type, IEntityMap> _maps = new Dictionary<Type, IEntityMap>();

        public EntitySet()
        {
        }

        /// <summary>
        /// A set with an empty map of each of the types, so that they show as present even when empty.
        /// </summary>
        public EntitySet(IEnumerable<Type> types)
        {
            foreach (var type in types)
            {
                GetOrCreateMap(type);
            }
        }

        public IReadOnlyEntityMap<Resource> Resource => GetReadOnlyEntityMap<Resource>();

        public int Count => _maps.Count;

        public IEnumerable<Type> Keys => _maps.Keys;

        /// <summary>
        /// The maps of the set, one per type.
        /// </summary>
        public IEnumerable<IEntityMap> Values => _maps.Values;

        IEnumerable<IReadOnlyEntityMap> IReadOnlyDictionary<Type, IReadOnlyEntityMap>.Values => _maps.Values;

        /// <summary>
        /// The map of the type.
        /// </summary>
        public IEntityMap this[Type type] => _maps[type];

        IReadOnlyEntityMap IReadOnlyDictionary<Type, IReadOnlyEntityMap>.this[Type type] => _maps[type];

        public bool ContainsKey(Type type)
        {
            return _maps.ContainsKey(type);
        }

        public bool TryGetValue(Type type, out IReadOnlyEntityMap map)
        {
            var found = _maps.TryGetValue(type, out var value);
            map = value;
            return found;
        }

        public IReadOnlyEntityMap GetValueOrDefault(Type type)
        {
            return type != null && _maps.TryGetValue(type, out var map) ? map : null;
        }

        /// <summary>
        /// The map of type <typeparamref name="T"/>, created empty when the set has none yet.
        /// </summary>
        public EntityMap<T> GetEntityMap<T>()
        {
            return (EntityMap<T>)GetOrCreateMap(typeof(T));
        }

        public IReadOnlyEntityMap<T> GetReadOnlyEntityMap<T>()
        {
            return _maps.TryGetValue(typeof(T), out var map) ? (IReadOnlyEntityMap<T>)map : new EntityMap<T>();
        }

        public void AddItem(ICSObject item)
        {
            AddOrUpdateItem(item);
        }

        public void AddOrUpdateItem(ICSObject item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }
            AddExact(item);
            if (item is Resource && item.GetType() != typeof(Resource))
            {
                GetOrCreateMap(typeof(Resource)).AddObject(item.Id, item);
            }
        }

        public void AddOrUpdateItems(IEnumerable items)
        {
            foreach (ICSObject item in items)
            {
                AddOrUpdateItem(item);
            }
        }

        public bool RemoveItem(ICSObject item)
        {
            if (item == null || !_maps.TryGetValue(item.GetType(), out var map) || !map.Remove(item.Id))
            {
                return false;
            }

            RemoveFromResources(item.GetType(), item.Id);
            return true;
        }

        public bool RemoveItem<T>(int id)
        {
            if (!_maps.TryGetValue(typeof(T), out var map) || !map.Remove(id))
            {
                return false;
            }

            RemoveFromResources(typeof(T), id);
            return true;
        }

        public bool TryGetItem<T>(int id, out T item)
        {
            if (_maps.TryGetValue(typeof(T), out var map))
            {
                return ((IReadOnlyEntityMap<T>)map).TryGetItem(id, out item);
            }
            item = default(T);
            return false;
        }

        public bool TryGetItem(Type type, int id, out object item)
        {
            if (type != null && _maps.TryGetValue(type, out var map))
            {
                return map.TryGetItem(id, out item);
            }
            item = null;
            return false;
        }

        public T GetItemOrDefault<T>(int id)
        {
            return TryGetItem(id, out T item) ? item : default(T);
        }

        public bool ContainsItem<T>(int id)
        {
            return _maps.TryGetValue(typeof(T), out var map) && map.ContainsKey(id);
        }

        public bool ContainsItem(int id)
        {
            return _maps.Values.Any(x => x.ContainsKey(id));
        }

        public bool TryGetServerId(int id, out int serverId)
        {
            // A chain of parents is followed up to the server; the step limit stops a loop of bad data.
            for (var step = 0; step < 16 && id != 0; step++)
            {
                if (ContainsItem<Server>(id))
                {
                    serverId = id;
                    return true;
                }
                var item = FindItem(id);
                if (item == null)
                {
                    break;
                }
                var links = GetServerLinks(item.GetType());
                var next = 0;
                foreach (var link in links)
                {
                    next = link(item);
                    if (next != 0)
                    {
                        break;
                    }
                }
                if (next == id)
                {
                    break;
                }
                id = next;
            }
            serverId = 0;
            return false;
        }

        /// <summary>
        /// Rebuilds the lookups of all maps after objects were changed in place.
        /// </summary>
        public void Reindex()
        {
            foreach (var map in _maps.Values)
            {
                map.RecreateIndices();
            }
        }

        /// <summary>
        /// A set with maps of its own (holding the same objects) of the given types: objects can be
        /// added and removed without touching this set.
        /// </summary>
        public EntitySet Copy(IEnumerable<Type> types)
        {
            var copy = new EntitySet();
            foreach (var type in types)
            {
                copy._maps[type] = _maps.TryGetValue(type, out var map) ? map.Copy() : copy.GetOrCreateMap(type);
            }

            if (_maps.TryGetValue(typeof(Resource), out var resources))
            {
                foreach (Resource item in resources.Values)
                {
                    if (copy._maps.ContainsKey(item.GetType()))
                    {
                        copy.GetOrCreateMap(typeof(Resource)).AddObject(item.Id, item);
                    }
                }
            }

            return copy;
        }

        /// <summary>
        /// Replaces the content of this set with copies of the maps of the other set.
        /// </summary>
        public void DeepCopyFrom(IReadOnlyEntitySet source)
        {
            var copy = source is EntitySet set ? set.DeepCopy() : CopyOf(source);
            _maps.Clear();
            foreach (var pair in copy._maps)
            {
                _maps[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// A set with copies of the maps of the given types (all types when none are given). A resource
        /// is copied once: its copy is in the map of its type and in the map of all resources.
        /// </summary>
        public EntitySet DeepCopy(IEnumerable<Type> types = null)
        {
            var copy = new EntitySet();
            var wanted = types == null ? null : new HashSet<Type>(types);
            foreach (var pair in _maps)
            {
                if (pair.Key != typeof(Resource) && (wanted == null || wanted.Contains(pair.Key)))
                {
                    copy._maps[pair.Key] = pair.Value.DeepCopy();
                }
            }

            if (_maps.TryGetValue(typeof(Resource), out var resources))
            {
                foreach (Resource item in resources.Values)
                {
                    var type = item.GetType();
                    if (type != typeof(Resource) && copy._maps.TryGetValue(type, out var map) && map.TryGetItem(item.Id, out var copied))
                    {
                        copy.GetOrCreateMap(typeof(Resource)).AddObject(item.Id, copied);
                    }
                    else if (type == typeof(Resource) && (wanted == null || wanted.Contains(type)))
                    {
                        copy.GetOrCreateMap(typeof(Resource)).AddObject(item.Id, EntityMap<Resource>.DeepCopyItem(item));
                    }
                }
            }

            if (wanted != null)
            {
                foreach (var type in wanted)
                {
                    copy.GetOrCreateMap(type);
                }
            }

            return copy;
        }

        private static EntitySet CopyOf(IReadOnlyEntitySet source)
        {
            var set = new EntitySet();
            foreach (var pair in source)
            {
                set._maps[pair.Key] = ((IEntityMap)pair.Value).DeepCopy();
            }

            return set;
        }

        public IEnumerator<KeyValuePair<Type, IReadOnlyEntityMap>> GetEnumerator()
        {
            return _maps.Select(x => new KeyValuePair<Type, IReadOnlyEntityMap>(x.Key, x.Value)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Adds the object to the map of its own type only.
        /// </summary>
        internal void AddExact(ICSObject item)
        {
            GetOrCreateMap(item.GetType()).AddObject(item.Id, item);
        }

        internal IEntityMap GetOrCreateMap(Type type)
        {
            if (!_maps.TryGetValue(type, out var map))
            {
                map = (IEntityMap)Activator.CreateInstance(typeof(EntityMap<>).MakeGenericType(type));
                _maps[type] = map;
            }
            return map;
        }

        internal void SetMap(Type type, IEntityMap map)
        {
            _maps[type] = map;
        }

        internal void RemoveMap(Type type)
        {
            _maps.Remove(type);
        }

        private void RemoveFromResources(Type type, int id)
        {
            if (type != typeof(Resource) && typeof(Resource).IsAssignableFrom(type) && _maps.TryGetValue(typeof(Resource), out var resources))
            {
                resources.Remove(id);
            }
        }

        private object FindItem(int id)
        {
            foreach (var map in _maps.Values)
            {
                if (map.TryGetItem(id, out var item) && item != null)
                {
                    return item;
                }
            }
            return null;
        }

        private static Func<object, int>[] GetServerLinks(Type type)
        {
            lock (ServerLinks)
            {
                if (!ServerLinks.TryGetValue(type, out var links))
                {
                    // Server objects name their server by ServerId, or hang below a parent by ParentId.
                    links = new[] { "ServerId", "ParentId" }
                        .Select(name => type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance))
                        .Where(p => p != null && p.PropertyType == typeof(int) && p.GetIndexParameters().Length == 0)
                        .Select(p => (Func<object, int>)(o => (int)p.GetValue(o)))
                        .ToArray();
                    ServerLinks[type] = links;
                }
                return links;
            }
        }
    }
}
