using System;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure.Bindings;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// The search of the console's lists: the search text is split into words, and an entry is
    /// visible when each word occurs (ignoring case) in one of its texts.
    /// </summary>
    public static class SearchHelpers
    {
        private static readonly char[] Separators = { ' ', '\t', '\r', '\n' };

        /// <summary>
        /// The words of the search text.
        /// </summary>
        public static string[] ParseSearchText(this string text)
        {
            return (text ?? string.Empty).Split(Separators, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// True when every search word occurs in one of the texts; with no words, always true.
        /// </summary>
        public static bool GetIsVisibleAll(this IEnumerable<string> texts, string[] searchStrings)
        {
            if (searchStrings == null || searchStrings.Length == 0)
            {
                return true;
            }

            var list = (texts ?? Enumerable.Empty<string>()).Where(x => !string.IsNullOrEmpty(x)).ToList();
            return searchStrings.All(word => list.Any(text => text.IndexOf(word, StringComparison.CurrentCultureIgnoreCase) >= 0));
        }

        /// <summary>
        /// Whether the row matches the search words in the texts of its searchable columns; a row
        /// with no reader or no searchable column stays visible.
        /// </summary>
        public static bool CalculateVisibility(IRowReader rowReader, int rowIndex, string[] searchStrings)
        {
            var columns = rowReader?.SearchableColumnsInfo;
            if (columns == null || columns.Length == 0)
            {
                return true;
            }

            return columns.Select(x => rowReader.GetDisplayText(rowIndex, x)).GetIsVisibleAll(searchStrings);
        }
    }
}
