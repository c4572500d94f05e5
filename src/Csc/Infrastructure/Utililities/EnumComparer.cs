using System;
using System.Collections.Generic;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Orders enum values of any types: by type name, then by numeric value.
    /// </summary>
    public sealed class EnumComparer : IComparer<Enum>
    {
        public static EnumComparer Default { get; } = new EnumComparer();

        public int Compare(Enum x, Enum y)
        {
            if (ReferenceEquals(x, y))
            {
                return 0;
            }

            if (x == null)
            {
                return -1;
            }

            if (y == null)
            {
                return 1;
            }

            var byType = string.CompareOrdinal(x.GetType().FullName, y.GetType().FullName);
            return byType != 0 ? byType : x.CompareTo(y);
        }
    }
}
