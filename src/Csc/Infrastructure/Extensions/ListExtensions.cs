using System;
using System.Collections.Generic;

namespace Csc.Infrastructure.Extensions
{
    public static class ListExtensions
    {
        /// <summary>
        /// Puts <paramref name="item"/> in place of the first item that matches, or adds it at the
        /// end when none does.
        /// </summary>
        public static void AddOrReplaceFirst<T>(this List<T> list, Func<T, bool> match, T item)
        {
            var index = list.FindIndex(x => match(x));
            if (index >= 0)
            {
                list[index] = item;
            }
            else
            {
                list.Add(item);
            }
        }

        /// <summary>
        /// Moves the item at <paramref name="oldIndex"/> to <paramref name="newIndex"/> (counted in
        /// the list without it; past the end puts it last).
        /// </summary>
        public static void Move<T>(this IList<T> list, int oldIndex, int newIndex)
        {
            var item = list[oldIndex];
            list.RemoveAt(oldIndex);
            list.Insert(Math.Min(newIndex, list.Count), item);
        }
    }
}
