// Stand-in for DevExpress Utils FormatInfo: formats a value for display with a format string or a custom IFormatProvider.
using System;
using System.Linq;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; } = string.Empty;

        public IFormatProvider Format { get; set; }

        public bool IsEmpty => FormatType == FormatType.None && string.IsNullOrEmpty(FormatString) && Format == null;

        public void Assign(FormatInfo info)
        {
            FormatType = info.FormatType;
            FormatString = info.FormatString;
            Format = info.Format;
        }

        /// <summary>
        /// FormatType is never read here, so FormatString is applied to any IFormattable value,
        /// whereas DevExpress applies FormatString according to FormatType.
        /// </summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            if (Format is ICustomFormatter formatter)
            {
                return formatter.Format(FormatString, value, Format);
            }
            if (!string.IsNullOrEmpty(FormatString) && value is IFormattable formattable)
            {
                var format = FormatString;
                if (format.Contains("{0"))
                {
                    return string.Format(Format, format, value);
                }
                return formattable.ToString(format, Format);
            }
            return Convert.ToString(value, Format ?? System.Globalization.CultureInfo.CurrentCulture);
        }
    }
}
