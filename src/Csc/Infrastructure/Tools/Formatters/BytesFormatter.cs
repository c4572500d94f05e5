/*
 * Turns a number into a scaled value with a prefix and a fixed unit, for display through the
 * Formatter base class. The private constructor fixes the multiplier type and the unit. The three
 * factory methods choose binary steps for byte counts and metric steps for rates.
 */
using System;
using System.Globalization;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Shows an amount of data (or a rate) with the largest prefix it reaches, e.g. 1.5 MiB or
    /// 12.3 Mbit/s.
    /// </summary>
    public class BytesFormatter : Formatter
    {
        private readonly Conversion.MultiplierType _multiplierType;
        private readonly string _unit;

        private BytesFormatter(Conversion.MultiplierType multiplierType, string unit)
        {
            _multiplierType = multiplierType;
            _unit = unit;
        }

        public static BytesFormatter CreateBinaryByteFormatter()
        {
            return new BytesFormatter(Conversion.MultiplierType.Binary, "B");
        }

        public static BytesFormatter CreateDecimalBytePerSecondFormatter()
        {
            return new BytesFormatter(Conversion.MultiplierType.Metric, "B/s");
        }

        public static BytesFormatter CreateDecimalBitPerSecondFormatter()
        {
            return new BytesFormatter(Conversion.MultiplierType.Metric, "bit/s");
        }

        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
            {
                return null;
            }

            double value;
            try
            {
                // Strings are parsed with the invariant culture, so "1536.5" always reads with a
                // dot as the separator; a value that cannot become a double falls back to its own
                // text.
                value = Convert.ToDouble(arg, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return arg.ToString();
            }

            var multiplier = Conversion.Multiplier.GetMultiplier(value, _multiplierType);
            // The scaled value keeps at most two decimals, so 1.456 prints as 1.46 and 2.0 as 2; a
            // null provider means the current culture.
            return string.Format(formatProvider ?? CultureInfo.CurrentCulture, "{0:0.##} {1}{2}",
                multiplier.Calculate(value), multiplier.GetUnit(Conversion.UnitType.Information), _unit);
        }
    }
}
