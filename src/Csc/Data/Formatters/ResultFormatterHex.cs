using System;
using CentralServer;

namespace Csc.Data.Formatters
{
    /// <summary>
    /// Shows a server result code as the server's text for it followed by the code in hex, e.g. "… (0x80070005)".
    /// </summary>
    public class ResultFormatterHex : ResultFormatter
    {
        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
            {
                return null;
            }

            var code = ToCode(arg);
            return $"{CSException.GetErrorMessage(code)} (0x{unchecked((uint)code):X8})";
        }
    }
}
