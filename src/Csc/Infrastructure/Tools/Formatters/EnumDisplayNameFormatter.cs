using System;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Shows an enum value by its display name; other values give their text.
    /// </summary>
    public class EnumDisplayNameFormatter : Formatter
    {
        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            return arg is Enum value ? value.GetEnumDisplayName() : arg?.ToString();
        }
    }
}
