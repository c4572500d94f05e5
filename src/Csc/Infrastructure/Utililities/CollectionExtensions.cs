using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Resources;

namespace Csc.Infrastructure.Utililities
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// The value of the key, or defaultValue when the dictionary (or the key) is missing.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default(TValue))
        {
            return dictionary != null && key != null && dictionary.TryGetValue(key, out var value) ? value : defaultValue;
        }

        /// <summary>
        /// The index of the first item from <paramref name="startIndex"/> on that matches, -1 when
        /// none does.
        /// </summary>
        public static int IndexOfFirst<T>(this IList<T> items, int startIndex, Func<T, bool> predicate)
        {
            for (var index = Math.Max(0, startIndex); index < items.Count; index++)
            {
                if (predicate(items[index]))
                {
                    return index;
                }
            }

            return -1;
        }

        /// <summary>
        /// Whether the value equals one of <paramref name="values"/>.
        /// </summary>
        public static bool IsAnyOf<T>(this T value, params T[] values)
        {
            return values.Contains(value);
        }

        /// <summary>
        /// The index of the first item that matches, -1 when none does.
        /// </summary>
        public static int IndexOfFirst<T>(this IEnumerable<T> items, Func<T, bool> predicate)
        {
            var index = 0;
            foreach (var item in items)
            {
                if (predicate(item))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }

        /// <summary>
        /// The result of the function on the object (for use after ?.).
        /// </summary>
        public static TResult Get<T, TResult>(this T obj, Func<T, TResult> function)
        {
            return function(obj);
        }

        /// <summary>
        /// Runs <paramref name="action"/> on the object and gives the object back (to set a few
        /// properties within an expression).
        /// </summary>
        public static T With<T>(this T obj, Action<T> action)
        {
            action(obj);
            return obj;
        }

        /// <summary>
        /// The same as <see cref="With{T}"/>.
        /// </summary>
        public static T Action<T>(this T obj, System.Action<T> action)
        {
            action(obj);
            return obj;
        }

        /// <summary>
        /// Adds the key with the value unless the dictionary has the key already; true when added.
        /// </summary>
        public static bool TryAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary.ContainsKey(key))
            {
                return false;
            }

            dictionary.Add(key, value);
            return true;
        }

        /// <summary>
        /// The value of the key; when there is none, the one <paramref name="create"/> makes, which
        /// is added under the key.
        /// </summary>
        public static TValue GetOrCreate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> create)
        {
            if (!dictionary.TryGetValue(key, out var value))
            {
                value = create();
                dictionary.Add(key, value);
            }

            return value;
        }

        /// <summary>
        /// Sets each pair of <paramref name="source"/> in <paramref name="target"/>, adding new keys
        /// and overwriting the values of keys it has.
        /// </summary>
        public static void AddFrom<TKey, TValue>(this IDictionary<TKey, TValue> target, IEnumerable<KeyValuePair<TKey, TValue>> source)
        {
            foreach (var pair in source)
            {
                target[pair.Key] = pair.Value;
            }
        }

        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> pairs)
        {
            return pairs.ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// The resources of the set by name.
        /// </summary>
        public static Dictionary<string, object> ToDictionary(this ResourceSet resourceSet)
        {
            return resourceSet.Cast<DictionaryEntry>().ToDictionary(x => (string)x.Key, x => x.Value);
        }

        /// <summary>
        /// The sequence, or an empty one for null.
        /// </summary>
        public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> items)
        {
            return items ?? Enumerable.Empty<T>();
        }


        /// <summary>
        /// Whether both dictionaries have the same keys with equal values (by
        /// <paramref name="valueComparer"/>, or the default one).
        /// </summary>
        public static bool DictionaryEqual<TKey, TValue>(this IDictionary<TKey, TValue> first, IDictionary<TKey, TValue> second,
            IEqualityComparer<TValue> valueComparer = null)
        {
            if (ReferenceEquals(first, second))
            {
                return true;
            }

            if (first == null || second == null || first.Count != second.Count)
            {
                return false;
            }

            valueComparer = valueComparer ?? EqualityComparer<TValue>.Default;
            foreach (var pair in first)
            {
                if (!second.TryGetValue(pair.Key, out var other) || !valueComparer.Equals(pair.Value, other))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A sequence of the one item (for concatenating an item before a list).
        /// </summary>
        public static IEnumerable<T> AsEnumerable<T>(this T item)
        {
            yield return item;
        }

        /// <summary>
        /// The value of the key; when there is none, the one <paramref name="create"/> makes from
        /// the key, which is added under it.
        /// </summary>
        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TKey, TValue> create)
        {
            if (!dictionary.TryGetValue(key, out var value))
            {
                value = create(key);
                dictionary.Add(key, value);
            }

            return value;
        }

        /// <summary>
        /// The index of the last item at or before <paramref name="startIndex"/> that matches,
        /// -1 when none does.
        /// </summary>
        public static int IndexOfLast<T>(this IList<T> list, int startIndex, Func<T, bool> predicate)
        {
            for (int i = Math.Min(startIndex, list.Count - 1); i >= 0; i--)
            {
                if (predicate(list[i]))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Sorts the list by the order numbers <paramref name="order"/> gives the items' keys
        /// (items whose key it lacks go last); items of the same order keep their places.
        /// </summary>
        public static void SortByDictionary<T, TKey>(this List<T> list, Func<T, TKey> key, IReadOnlyDictionary<TKey, int> order)
        {
            var sorted = list.Select((item, index) => new { item, index })
                .OrderBy(x => order.TryGetValue(key(x.item), out var position) ? position : int.MaxValue)
                .ThenBy(x => x.index)
                .Select(x => x.item)
                .ToList();
            list.Clear();
            list.AddRange(sorted);
        }
    }
}
