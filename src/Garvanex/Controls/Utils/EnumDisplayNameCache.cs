using System;
using System.Collections.Concurrent;

namespace Garvanex.Controls.Utils
{
    /// <summary>
    /// Display names given to enum values in code (for enums of the server and other libraries
    /// that carry no display attributes); GetEnumDisplayName looks here first.
    /// </summary>
    public static class EnumDisplayNameCache
    {
        private static readonly ConcurrentDictionary<Enum, string> Names = new ConcurrentDictionary<Enum, string>();

        /// <summary>
        /// Gives <paramref name="value"/> the display name <paramref name="displayName"/> unless it
        /// has one already; false when it had.
        /// </summary>
        public static bool TryAdd(Enum value, string displayName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            return Names.TryAdd(value, displayName);
        }

        public static bool TryGet(Enum value, out string displayName)
        {
            displayName = null;
            return value != null && Names.TryGetValue(value, out displayName);
        }
    }
}
