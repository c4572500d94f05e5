using System;
using CentralServer;
using Csc.Infrastructure.Utililities;

namespace Csc.Data.Formatters
{
    /// <summary>
    /// Shows an item named by an id and a title (a device's inputs, outputs and their modes…) by its title.
    /// </summary>
    public class IdTitlePairFormatter : Formatter
    {
        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            switch (arg)
            {
                case TitleIdPair pair:
                    return pair.Title;
                case IdTitlePair pair:
                    return pair.Title;
                default:
                    return arg?.ToString();
            }
        }
    }
}
