using System;
using System.Globalization;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Shows an integer in hexadecimal with a 0x prefix (negative values as their two's
    /// complement); other values give their text.
    /// </summary>
    public class HexFormatter : Formatter
    {
        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            switch (arg)
            {
                case null:
                    return null;
                case Enum value:
                    return Format(format, Convert.ChangeType(value, value.GetTypeCode(), CultureInfo.InvariantCulture), formatProvider);
                case sbyte _:
                case byte _:
                case short _:
                case ushort _:
                case int _:
                case uint _:
                case long _:
                case ulong _:
                    return "0x" + ((IFormattable)arg).ToString("X", CultureInfo.InvariantCulture);
                default:
                    return arg.ToString();
            }
        }
    }
}
