using System.Collections.Generic;
using System.Text;

namespace Csc.Infrastructure.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// How often <paramref name="value"/> occurs in the text, counting occurrences that do not
        /// overlap (ordinal comparison); 0 for an empty value.
        /// </summary>
        public static int Count(this string text, string value)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(value))
            {
                return 0;
            }

            var count = 0;
            for (var index = text.IndexOf(value, System.StringComparison.Ordinal); index >= 0;
                 index = text.IndexOf(value, index + value.Length, System.StringComparison.Ordinal))
            {
                count++;
            }

            return count;
        }

        /// <summary>
        /// The text with each tab replaced by the spaces up to the next stop (every
        /// <paramref name="tabSize"/> columns, counted from each line start).
        /// </summary>
        public static string ExpandTabs(this string text, int tabSize)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('\t') < 0 || tabSize <= 0)
            {
                return text;
            }

            var result = new StringBuilder(text.Length);
            var column = 0;
            foreach (var c in text)
            {
                switch (c)
                {
                    case '\t':
                        var spaces = tabSize - column % tabSize;
                        result.Append(' ', spaces);
                        column += spaces;
                        break;
                    case '\r':
                    case '\n':
                        result.Append(c);
                        column = 0;
                        break;
                    default:
                        result.Append(c);
                        column++;
                        break;
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// The text in pieces of <paramref name="chunkLength"/> characters (the last may be
        /// shorter); none for an empty text.
        /// </summary>
        public static IEnumerable<string> Split(this string text, int chunkLength)
        {
            if (chunkLength <= 0)
            {
                throw new System.ArgumentOutOfRangeException(nameof(chunkLength));
            }

            if (string.IsNullOrEmpty(text))
            {
                yield break;
            }

            for (int start = 0; start < text.Length; start += chunkLength)
            {
                yield return text.Substring(start, System.Math.Min(chunkLength, text.Length - start));
            }
        }
    }
}
