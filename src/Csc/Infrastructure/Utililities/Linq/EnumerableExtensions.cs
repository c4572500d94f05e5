using System;
using System.Collections.Generic;
using System.Linq;

namespace Csc.Infrastructure.Utililities.Linq
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The items that match <paramref name="predicate"/> when <paramref name="condition"/>
        /// holds (asked when the sequence is read), else all items.
        /// </summary>
        public static IEnumerable<T> WhereIf<T>(this IEnumerable<T> source, Func<T, bool> predicate, Func<bool> condition)
        {
            return source.Where(x => !condition() || predicate(x));
        }
    }
}
