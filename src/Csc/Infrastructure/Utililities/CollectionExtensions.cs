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
    }
}

