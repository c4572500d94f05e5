using System;
using System.Globalization;
using CentralServer;
using Csc.Infrastructure.Utililities;

namespace Csc.Data.Formatters
{
    /// <summary>
    /// Shows a server result code (an int, or a <see cref="ServerErrorCode"/>) as the server's text for it.
    /// </summary>
    public class ResultFormatter : Formatter
    {
        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
            {
                return null;
            }

            return CSException.GetErrorMessage(ToCode(arg));
        }

        /// <summary>
        /// The code as the int the server sends.
        /// </summary>
        protected static int ToCode(object arg)
        {
            return arg is Enum ? unchecked((int)Convert.ToUInt32(arg, CultureInfo.InvariantCulture)) : unchecked((int)Convert.ToInt64(arg, CultureInfo.InvariantCulture));
        }
    }
}
