/*
 * Supplies three shared string orders: culture-aware and case-insensitive, a natural order that
 * compares runs of digits by numeric value, and a resolution order by width times height. Each
 * comparer is created once and reused. The two private comparers keep their compiled regexes in
 * static fields and fall back to culture-aware, case-insensitive comparison for text runs and
 * ties.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Garvanex.Controls
{
    public static partial class UiGlobals
    {
        /// <summary>
        /// The orders the console sorts texts in.
        /// </summary>
        public static class Comparers
        {
            /// <summary>Current culture, ignoring case.</summary>
            public static IComparer<string> DefaultStringComparer { get; } = StringComparer.CurrentCultureIgnoreCase;

            /// <summary>Like <see cref="DefaultStringComparer"/>, but numbers within texts by value ("Camera 2" before "Camera 10").</summary>
            public static IComparer<string> NaturalStringComparer { get; } = new NaturalComparer();

            /// <summary>Resolutions ("1920x1080") by pixel count, then as text.</summary>
            public static IComparer<string> ResolutionComparer { get; } = new ResolutionOrder();

            /// <summary>
            /// Splits each text into alternating runs of digits and non-digits and compares them
            /// pair by pair; the first unequal pair decides.
            /// </summary>
            private sealed class NaturalComparer : IComparer<string>
            {
                private static readonly Regex Parts = new Regex(@"\d+|\D+", RegexOptions.Compiled);

                public int Compare(string x, string y)
                {
                    // The same reference, including both null, is equal; otherwise null sorts
                    // first.
                    if (ReferenceEquals(x, y))
                        return 0;
                    if (x == null)
                        return -1;
                    if (y == null)
                        return 1;
                    var a = Parts.Matches(x);
                    var b = Parts.Matches(y);
                    // Example: "Camera 2" and "Camera 10" split into ["Camera ", "2"] and ["Camera
                    // ", "10"]. The first pair ties, then the numeric pair decides.
                    for (int i = 0; i < a.Count && i < b.Count; i++)
                    {
                        string pa = a[i].Value, pb = b[i].Value;
                        int result;
                        // Every match is non-empty, so the first character is always there.
                        // Numbers are compared without leading zeros, first by digit count and
                        // then ordinally, so any length works without parsing: "10" beats "9" by
                        // length, and "007" equals "7".
                        if (char.IsDigit(pa[0]) && char.IsDigit(pb[0]))
                        {
                            string ta = pa.TrimStart('0'), tb = pb.TrimStart('0');
                            result = ta.Length != tb.Length ? ta.Length.CompareTo(tb.Length) : string.CompareOrdinal(ta, tb);
                        }
                        else
                        {
                            // A digit run against a text run, or two text runs, is compared as
                            // text.
                            result = StringComparer.CurrentCultureIgnoreCase.Compare(pa, pb);
                        }
                        if (result != 0)
                            return result;
                    }
                    // When all shared pairs tie, the text with fewer runs comes first: "Cam1"
                    // precedes "Cam1a". An empty text has no runs and sorts before any other
                    // non-null text.
                    return a.Count.CompareTo(b.Count);
                }
            }

            private sealed class ResolutionOrder : IComparer<string>
            {
                /// <summary>
                /// Reads a leading width and height separated by x, X or *, with optional spaces.
                /// Anything after the height is ignored, so "1920x1080 (Full)" still matches.
                /// </summary>
                private static readonly Regex Pattern = new Regex(@"^\s*(\d+)\s*[xX*]\s*(\d+)", RegexOptions.Compiled);

                public int Compare(string x, string y)
                {
                    // Example: "1280x720" gives 921600 and "1920x1080" gives 2073600, so the
                    // smaller area sorts first. Equal areas such as "1920x1080" and "1080x1920"
                    // fall back to text order.
                    long px = Pixels(x), py = Pixels(y);
                    if (px != py)
                        return px.CompareTo(py);
                    return StringComparer.CurrentCultureIgnoreCase.Compare(x, y);
                }

                private static long Pixels(string text)
                {
                    var match = text == null ? null : Pattern.Match(text);
                    // Null or unmatched texts count as -1, so they sort before every parsed
                    // resolution, even 0x0.
                    return match != null && match.Success ? long.Parse(match.Groups[1].Value) * long.Parse(match.Groups[2].Value) : -1;
                }
            }
        }
    }
}
