using System;
using System.Globalization;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Shows a Modbus register size, a count of 16-bit registers, with the bit width it covers:
    /// 1 reads "1 register (16 bit)", 2 reads "2 registers (32 bit)".
    /// </summary>
    public class RegisterSizeFormatter : Formatter
    {
        public static readonly RegisterSizeFormatter Default = new RegisterSizeFormatter();

        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
            {
                return null;
            }

            if (arg is IConvertible convertible && arg.GetType().IsPrimitive)
            {
                var count = convertible.ToInt64(CultureInfo.InvariantCulture);
                return string.Format(CultureInfo.CurrentCulture, count == 1 ? "{0} register ({1} bit)" : "{0} registers ({1} bit)", count, count * 16);
            }

            return arg.ToString();
        }
    }
}
