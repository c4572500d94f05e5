using System.Collections.Generic;
using System.Linq;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Compares an original list with an edited one, to find what a save has to send: items are
    /// matched by a key comparer, and matched items are compared by an update comparer.
    /// </summary>
    public static class CollectionHelpers
    {
        /// <summary>
        /// Splits the items into added (only in newItems), deleted (only in oldItems), updated
        /// (matched but different) and unchanged ones (the new versions); true when nothing was
        /// added, deleted or updated.
        /// </summary>
        public static bool Compare<T>(this IEnumerable<T> oldItems, IEnumerable<T> newItems,
            IEqualityComparer<T> keyEqualityComparer, IEqualityComparer<T> updateEqualityComparer,
            out IList<T> added, out IList<T> deleted, out IList<T> updated, out IList<T> unchanged)
        {
            keyEqualityComparer = keyEqualityComparer ?? EqualityComparer<T>.Default;
            updateEqualityComparer = updateEqualityComparer ?? EqualityComparer<T>.Default;
            var oldList = (oldItems ?? Enumerable.Empty<T>()).ToList();
            var newList = (newItems ?? Enumerable.Empty<T>()).ToList();

            added = new List<T>();
            deleted = new List<T>();
            updated = new List<T>();
            unchanged = new List<T>();

            var matched = new HashSet<int>();
            foreach (var item in newList)
            {
                var index = Enumerable.Range(0, oldList.Count)
                    .Where(i => !matched.Contains(i) && keyEqualityComparer.Equals(oldList[i], item))
                    .DefaultIfEmpty(-1)
                    .First();
                if (index < 0)
                {
                    added.Add(item);
                    continue;
                }

                matched.Add(index);
                if (updateEqualityComparer.Equals(oldList[index], item))
                {
                    unchanged.Add(item);
                }
                else
                {
                    updated.Add(item);
                }
            }

            for (var index = 0; index < oldList.Count; index++)
            {
                if (!matched.Contains(index))
                {
                    deleted.Add(oldList[index]);
                }
            }

            return added.Count == 0 && deleted.Count == 0 && updated.Count == 0;
        }

        /// <summary>
        /// The same with the items' own equality: added and deleted items only.
        /// </summary>
        public static bool Compare<T>(this IEnumerable<T> oldItems, IEnumerable<T> newItems, out IList<T> added, out IList<T> deleted)
        {
            return Compare(oldItems, newItems, null, null, out added, out deleted, out _, out _);
        }

        /// <summary>
        /// True when both lists hold the same items (by the items' own equality).
        /// </summary>
        public static bool Compare<T>(this IEnumerable<T> oldItems, IEnumerable<T> newItems)
        {
            return Compare(oldItems, newItems, out _, out _);
        }

        /// <summary>
        /// True when both hold the same items as often, in any order.
        /// </summary>
        public static bool ContainSameElements<T>(IEnumerable<T> first, IEnumerable<T> second)
        {
            return Compare(first, second);
        }

        /// <summary>
        /// Applies the local edits (current against original) to freshly loaded items: locally
        /// deleted items are left out, locally updated ones replace the loaded ones, locally added
        /// ones are appended. The loaded items become the new originals.
        /// </summary>
        public static void Merge<T>(IEnumerable<T> current, IEnumerable<T> original, IEnumerable<T> loaded,
            IEqualityComparer<T> keyEqualityComparer, IEqualityComparer<T> updateEqualityComparer,
            out IList<T> merged, out IList<T> newOriginal)
        {
            keyEqualityComparer = keyEqualityComparer ?? EqualityComparer<T>.Default;
            var loadedList = (loaded ?? Enumerable.Empty<T>()).ToList();
            Compare(original, current, keyEqualityComparer, updateEqualityComparer,
                out var added, out var deleted, out var updated, out _);

            merged = new List<T>();
            foreach (var item in loadedList)
            {
                if (deleted.Any(x => keyEqualityComparer.Equals(x, item)))
                {
                    continue;
                }

                var edited = updated.Where(x => keyEqualityComparer.Equals(x, item)).ToList();
                merged.Add(edited.Count > 0 ? edited[0] : item);
            }

            foreach (var item in added)
            {
                if (!merged.Any(x => keyEqualityComparer.Equals(x, item)))
                {
                    merged.Add(item);
                }
            }

            newOriginal = loadedList;
        }
    }
}
