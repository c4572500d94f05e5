using System;
using System.Linq;

namespace Garvanex.Controls
{
    public static partial class UiGlobals
    {
        private static readonly char[] IconIdSeparators = { '_', '-', '.', ' ' };

        /// <summary>
        /// The description of the icon <paramref name="id"/>, made from the words of its id
        /// ("door_lock" is named "door lock" and found by "door" and "lock"); null for no id.
        /// </summary>
        public static IconInfo GetIconDescription(string id)
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                return null;
            }
            var words = id.Split(IconIdSeparators, StringSplitOptions.RemoveEmptyEntries);
            return new IconInfo(string.Join(" ", words), words.Distinct(StringComparer.OrdinalIgnoreCase).ToArray());
        }
    }
}
