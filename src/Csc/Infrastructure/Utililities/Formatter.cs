using System;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Base of formatters; also a format provider that gives itself, so it can be set where an
    /// IFormatProvider is expected.
    /// </summary>
    public abstract class Formatter : IFormatter, IFormatProvider
    {
        public abstract string Format(string format, object arg, IFormatProvider formatProvider);

        public object GetFormat(Type formatType)
        {
            return formatType == typeof(ICustomFormatter) ? this : null;
        }
    }
}
