using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Newtonsoft.Json;

namespace Csc.Data
{
    /// <summary>
    /// The objects of type <typeparamref name="T"/> by id. Server objects are keyed by their own id.
    /// </summary>
    public class EntityMap<T> : IEntityMap, IReadOnlyEntityMap<T>
    {
        private readonly Dictionary<int, T> _items = new Dictionary<int, T>();
        private ILookup<string, int> _titleIndex;
        private System.Action _follow;
        private bool _following;

        /// <summary>
        /// The objects, brought up to date first when the map follows a source.
        /// </summary>
        private Dictionary<int, T> Items
        {
            get
            {
                BringUpToDate();
                return _items;
            }
        }

        public int Count => Items.Count;

        public ICollection<T> Values => Items.Values;

        public IEnumerable<int> Keys => Items.Keys;

        IEnumerable<T> IReadOnlyDictionary<int, T>.Values => Items.Values;

        IEnumerable IReadOnlyEntityMap.Values => Items.Values;

        public T this[int id] => Items[id];

        public bool ContainsKey(int id)
        {
            return Items.ContainsKey(id);
        }

        public bool TryGetValue(int id, out T item)
        {
            return Items.TryGetValue(id, out item);
        }

        public bool TryGetItem(int id, out T item)
        {
            return Items.TryGetValue(id, out item);
        }

        bool IReadOnlyEntityMap.TryGetItem(int id, out object item)
        {
            var found = Items.TryGetValue(id, out var value);
            item = value;
            return found;
        }

        public T GetValueOrDefault(int id)
        {
            return Items.TryGetValue(id, out var item) ? item : default(T);
        }

        public void AddOrUpdate(int id, T item)
        {
            _items[id] = item;
            _titleIndex = null;
        }

        public void AddObject(int id, object item)
        {
            AddOrUpdate(id, (T)item);
        }

        /// <summary>
        /// Replaces the map's objects of the kind with those of the result.
        /// </summary>
        public void Update(CSObjectTypes objectType, ObjectResult result)
        {
            foreach (var id in _items.Where(x => x.Value is ICSObject item && item.ObjectType == objectType).Select(x => x.Key).ToList())
            {
                _items.Remove(id);
            }

            foreach (var item in result?.Objects ?? new List<ICSObject>())
            {
                if (item != null && item.ObjectType == objectType && item is T typed)
                {
                    _items[item.Id] = typed;
                }
            }

            _titleIndex = null;
        }

        public bool Remove(int id)
        {
            _titleIndex = null;
            return _items.Remove(id);
        }

        public void Clear()
        {
            _items.Clear();
            _titleIndex = null;
        }

        public void CreateIndices()
        {
            BringUpToDate();
            if (_titleIndex == null)
            {
                RecreateIndices();
            }
        }

        public void RecreateIndices()
        {
            _titleIndex = _items.Where(x => x.Value is IResource).ToLookup(x => ((IResource)x.Value).Title ?? string.Empty, x => x.Key, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The ids of the resources with the title (case ignored).
        /// </summary>
        public IEnumerable<int> GetIdsByTitle(string title)
        {
            CreateIndices();
            return _titleIndex[title ?? string.Empty];
        }

        /// <summary>
        /// A map with copies of the objects, so that changing a copy leaves this map as it is.
        /// </summary>
        public EntityMap<T> DeepCopy()
        {
            var copy = new EntityMap<T>();
            foreach (var pair in Items)
            {
                copy._items[pair.Key] = DeepCopyItem(pair.Value);
            }
            return copy;
        }

        IEntityMap IEntityMap.DeepCopy()
        {
            return DeepCopy();
        }

        public EntityMap<T> Copy()
        {
            var copy = new EntityMap<T>();
            foreach (var pair in Items)
            {
                copy._items[pair.Key] = pair.Value;
            }
            return copy;
        }

        IEntityMap IEntityMap.Copy()
        {
            return Copy();
        }

        public IEnumerator<KeyValuePair<int, T>> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Makes the map bring itself up to date by the action before each read (a map kept from a list whose change
        /// events may be held back).
        /// </summary>
        internal void Follow(System.Action bringUpToDate)
        {
            _follow = bringUpToDate;
        }

        /// <summary>
        /// Runs the follow action of a map that follows a source; reads made meanwhile read the map as it is.
        /// </summary>
        private void BringUpToDate()
        {
            if (_follow == null || _following)
            {
                return;
            }

            _following = true;
            try
            {
                _follow();
            }
            finally
            {
                _following = false;
            }
        }

        internal static T DeepCopyItem(T item)
        {
            if (item == null)
            {
                return item;
            }
            if (item is ICloneable cloneable)
            {
                return (T)cloneable.Clone();
            }
            var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };
            return (T)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(item, settings), item.GetType(), settings);
        }
    }
}
