using System;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// A formatter whose text comes from a function of (format, value).
    /// </summary>
    public class DelegateFormatter : Formatter
    {
        private readonly Func<string, object, string> _format;

        public DelegateFormatter(Func<string, object, string> format)
        {
            _format = format ?? throw new ArgumentNullException(nameof(format));
        }

        public string Name { get; set; }

        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            return _format(format, arg);
        }

        public override string ToString()
        {
            return Name ?? base.ToString();
        }
    }

    /// <summary>
    /// A formatter over a function of the typed value; other values give their ToString.
    /// </summary>
    public class DelegateFormatter<T> : Formatter
    {
        private readonly Func<T, string> _format;

        public DelegateFormatter(Func<T, string> format)
        {
            _format = format ?? throw new ArgumentNullException(nameof(format));
        }

        public string Name { get; set; }

        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            return arg is T value ? _format(value) : arg?.ToString();
        }
    }
}
