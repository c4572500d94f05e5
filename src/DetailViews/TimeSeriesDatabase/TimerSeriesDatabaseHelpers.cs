/*
 * Supplies one shared formatter that turns a table identifier string into a display label.
 * "Record" becomes "Main table" and "RecordDetail" becomes "Detail table", both compared
 * case-insensitively. Any other string becomes "Table", and null or non-string arguments give
 * null. The formatter is created on the first read of TableUidFormatter and reused after that.
 */
using System;
using Csc.Infrastructure.Utililities;
using Csc.Resources;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    internal static class TimerSeriesDatabaseHelpers
    {
        /// <summary>
        /// Lazy's default thread-safe mode ensures that only one instance is created, even if
        /// several threads read the property for the first time at once.
        /// </summary>
        private static readonly Lazy<IFormatter> LazyTableUidFormatter = new Lazy<IFormatter>(
            valueFactory: () => new Formatters.TableUidFormatter());

        public static IFormatter TableUidFormatter => LazyTableUidFormatter.Value;

        private static class Formatters
        {
            internal class TableUidFormatter : IFormatter
            {
                public string Format(string format, object arg, IFormatProvider formatProvider)
                {
                    if (arg is null)
                    {
                        return null;
                    }

                    if (arg is string stringArg)
                    {
                        if (string.Equals(stringArg, "Record", StringComparison.OrdinalIgnoreCase))
                        {
                            return "Main table";
                        }

                        if (string.Equals(stringArg, "RecordDetail", StringComparison.OrdinalIgnoreCase))
                        {
                            return "Detail table";
                        }

                        // Any other string falls through to here, so "record" maps to "Main table"
                        // but "Records" maps to "Table".
                        return "Table";
                    }

                    return null;
                }

                /// <summary>
                /// Returning itself only for ICustomFormatter lets String.Format route its
                /// arguments through Format when this object is passed as the provider.
                /// </summary>
                public object GetFormat(Type formatType) =>
                    formatType == typeof(ICustomFormatter) ? this : null;
            }
        }
    }
}
