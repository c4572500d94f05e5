using System;
using CentralServer;
using Csc.Infrastructure.Utililities;

namespace Csc.Data.Formatters
{
    /// <summary>
    /// Shows an object kind by its name.
    /// </summary>
    public class CsObjectTypeFormatter : Formatter
    {
        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg is CSObjectTypes type)
            {
                return ServerDataExtensions.CsObjectInfoMapByCsObjectTypes.TryGetValue(type, out var info) ? info.Name : type.ToString();
            }

            return arg?.ToString();
        }
    }
}
