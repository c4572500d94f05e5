using System;
using System.Collections.Generic;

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
    }
}
