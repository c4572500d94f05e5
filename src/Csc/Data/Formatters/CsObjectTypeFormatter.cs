using System;
using CentralServer;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;

namespace Csc.Data.Formatters
{
    /// <summary>
    /// Shows an object kind by its name, another enum (a resource type) by its display name.
    /// </summary>
    public class CsObjectTypeFormatter : Formatter
    {
        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg is CSObjectTypes type)
            {
                return ServerDataExtensions.CsObjectInfoMapByCsObjectTypes.TryGetValue(type, out var info) ? info.Name : type.ToString();
            }

            return arg is Enum value ? value.GetEnumDisplayName() : arg?.ToString();
        }
    }
}
