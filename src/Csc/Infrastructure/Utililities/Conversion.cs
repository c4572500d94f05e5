using System;
using System.Globalization;

namespace Csc.Infrastructure.Utililities
{
    public static class Conversion
    {
        /// <summary>
        /// The value's text through the formatter (ToString without one; null stays null).
        /// </summary>
        public static string FormatWith(this object value, ICustomFormatter formatter, string format = null)
        {
            if (formatter != null)
            {
                return formatter.Format(format, value, CultureInfo.CurrentCulture);
            }

            if (value == null)
            {
                return null;
            }

            return value is IFormattable formattable ? formattable.ToString(format, CultureInfo.CurrentCulture) : value.ToString();
        }

        /// <summary>
        /// Whether a prefix step is 1000 (k, M, G…) or 1024 (Ki, Mi, Gi…).
        /// </summary>
        public enum MultiplierType
        {
            Metric,
            Binary
        }

        /// <summary>
        /// The kind of quantity a prefix is given for.
        /// </summary>
        public enum UnitType
        {
            Information
        }

        /// <summary>
        /// The largest prefix step that a value reaches, e.g. mega for 34,594,560: Calculate gives
        /// the value in that step (34.59), GetUnit its prefix (M).
        /// </summary>
        public sealed class Multiplier
        {
            private static readonly string[] MetricPrefixes = { string.Empty, "k", "M", "G", "T", "P", "E" };
            private static readonly string[] BinaryPrefixes = { string.Empty, "Ki", "Mi", "Gi", "Ti", "Pi", "Ei" };

            private readonly MultiplierType _type;
            private readonly int _power;

            private Multiplier(MultiplierType type, int power)
            {
                _type = type;
                _power = power;
            }

            private double Factor => Math.Pow(_type == MultiplierType.Binary ? 1024 : 1000, _power);

            public static Multiplier GetMultiplier(double value, MultiplierType type)
            {
                var step = type == MultiplierType.Binary ? 1024.0 : 1000.0;
                var magnitude = Math.Abs(value);
                var power = 0;
                while (power < MetricPrefixes.Length - 1 && magnitude >= step)
                {
                    magnitude /= step;
                    power++;
                }

                return new Multiplier(type, power);
            }

            public double Calculate(double value)
            {
                return value / Factor;
            }

            public string GetUnit(UnitType unitType)
            {
                return (_type == MultiplierType.Binary ? BinaryPrefixes : MetricPrefixes)[_power];
            }
        }
    }
}
