using System;
using System.Collections;
using System.Linq;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Shows a list as its items, each through the item formatter, joined by commas; a single
    /// value goes through the item formatter alone.
    /// </summary>
    public class ListFormatter : Formatter
    {
        private readonly ICustomFormatter _itemFormatter;

        public ListFormatter(ICustomFormatter itemFormatter)
        {
            _itemFormatter = itemFormatter;
        }

        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg is IEnumerable items && !(arg is string))
            {
                return string.Join(", ", items.Cast<object>().Select(x => x.FormatWith(_itemFormatter, format)));
            }

            return arg.FormatWith(_itemFormatter, format);
        }
    }
}
