using System;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Turns a value into the text shown for it (ICustomFormatter.Format(format, value, provider));
    /// as a format provider it gives itself.
    /// </summary>
    public interface IFormatter : ICustomFormatter, IFormatProvider
    {
    }
}
