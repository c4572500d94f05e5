using System;
using System.Collections.Generic;
using System.Linq;

namespace Csc.Infrastructure.Extensions
{
    public static class EnumHelpers
    {
        /// <summary>
        /// All values of the enum, in declaration order.
        /// </summary>
        public static IEnumerable<T> GetEnumValues<T>() where T : struct, Enum
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }

        /// <summary>
        /// Sets or clears the flag in flags; true when that changed flags.
        /// </summary>
        public static bool SetFlag<T>(ref T flags, T flag, bool value) where T : struct, IConvertible
        {
            var updated = flags.SetFlag(flag, value);
            if (EqualityComparer<T>.Default.Equals(updated, flags))
            {
                return false;
            }

            flags = updated;
            return true;
        }
    }
}
