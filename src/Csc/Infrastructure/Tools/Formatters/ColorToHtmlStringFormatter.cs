using System;
using System.Drawing;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Shows a color as its HTML text (#RRGGBB or its name); other values give their text.
    /// </summary>
    public class ColorToHtmlStringFormatter : Formatter
    {
        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            return arg is Color color ? ColorTranslator.ToHtml(color) : arg?.ToString();
        }
    }
}
