using System;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Extensions
{
    public static class LookupEntryExtensions
    {
        /// <summary>
        /// Lookup entries of the items, the text of each given by the formatter (or ToString).
        /// </summary>
        public static List<LookupEntry<T>> ToLookupEntryList<T>(this IEnumerable<T> items, ICustomFormatter entryDisplayFormatter = null)
        {
            return items.Select(x => new LookupEntry<T>(x, x.FormatWith(entryDisplayFormatter))).ToList();
        }

        /// <summary>
        /// The same, the formatter given the value <paramref name="displayValue"/> picks from each
        /// item (the item itself when null) and the format string.
        /// </summary>
        public static List<LookupEntry<T>> ToLookupEntryList<T>(this IEnumerable<T> items, ICustomFormatter entryDisplayFormatter,
            Func<T, object> displayValue, string format)
        {
            return items.Select(x => new LookupEntry<T>(x, (displayValue != null ? displayValue(x) : x).FormatWith(entryDisplayFormatter, format))).ToList();
        }

        /// <summary>
        /// Lookup entries with the key and the text chosen from each item.
        /// </summary>
        public static List<LookupEntry<TKey>> ToLookupEntryList<T, TKey>(this IEnumerable<T> items, Func<T, TKey> key, Func<T, string> text,
            ICustomFormatter entryDisplayFormatter = null)
        {
            return Follow(items, () => items.Select(x => new LookupEntry<TKey>(key(x), text != null ? text(x) : key(x).FormatWith(entryDisplayFormatter))));
        }

        /// <summary>
        /// Lookup entries with the key chosen from each item and the text the formatter gives for
        /// the item (with the format string).
        /// </summary>
        public static List<LookupEntry<TKey>> ToLookupEntryList<T, TKey>(this IEnumerable<T> items, Func<T, TKey> key, ICustomFormatter entryDisplayFormatter,
            string format = null)
        {
            return Follow(items, () => items.Select(x => new LookupEntry<TKey>(key(x), x.FormatWith(entryDisplayFormatter, format))));
        }

        /// <summary>
        /// The entries as a list; over a binding list (a view model's inputs, modes, profiles…) the list is refilled
        /// in place when the items change, so an editor given it as its data source offers the items read later.
        /// </summary>
        private static List<LookupEntry<TKey>> Follow<TKey>(object items, Func<IEnumerable<LookupEntry<TKey>>> entries)
        {
            var list = entries().ToList();
            if (items is System.ComponentModel.IBindingList source)
            {
                source.ListChanged += (sender, e) =>
                {
                    list.Clear();
                    list.AddRange(entries());
                };
            }

            return list;
        }
    }
}
