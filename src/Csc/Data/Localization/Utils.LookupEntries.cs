using System;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure.Utililities;

namespace Csc.Data.Localization
{
    public static partial class Utils
    {
        /// <summary>
        /// One lookup entry per value, in the same order, shown by the value's display name.
        /// </summary>
        public static IEnumerable<LookupEntry<T>> ToLookupEntries<T>(this IEnumerable<T> values)
        {
            return values.Select(x => new LookupEntry<T>(x, x is Enum value ? GetDisplayName(value) : Convert.ToString(x)));
        }
    }
}
