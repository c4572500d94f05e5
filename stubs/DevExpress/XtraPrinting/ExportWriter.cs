// Stand-in helper for DevExpress XtraPrinting exports: writes a table of texts as CSV, text or HTML (other targets are written as tab-separated text).
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Text;

namespace DevExpress.XtraPrinting
{
    public static class ExportWriter
    {
        public static void Write(ExportTarget target, Stream stream, ExportOptionsBase options, IList<string> headers, IList<IList<string>> rows)
        {
            var text = options as TextExportOptions;
            var encoding = text?.Encoding ?? Encoding.UTF8;
            var writer = new StreamWriter(stream, encoding, 4096, true);
            try
            {
                // An Mht target gets the same plain HTML text, not the MIME archive that a real
                // MHT file is.
                if (target == ExportTarget.Html || target == ExportTarget.Mht)
                {
                    writer.WriteLine("<html><body><table border=\"1\">");
                    writer.WriteLine("<tr>" + string.Concat(headers.Select(x => "<th>" + WebUtility.HtmlEncode(x) + "</th>")) + "</tr>");
                    foreach (var row in rows)
                    {
                        writer.WriteLine("<tr>" + string.Concat(row.Select(x => "<td>" + WebUtility.HtmlEncode(x) + "</td>")) + "</tr>");
                    }
                    writer.WriteLine("</table></body></html>");
                    return;
                }
                var separator = text?.Separator ?? (target == ExportTarget.Csv ? "," : "\t");
                var quote = text?.QuoteStringsWithSeparators ?? true;
                writer.WriteLine(string.Join(separator, headers.Select(x => Quote(x, separator, quote))));
                foreach (var row in rows)
                {
                    writer.WriteLine(string.Join(separator, row.Select(x => Quote(x, separator, quote))));
                }
            }
            finally
            {
                writer.Flush();
                writer.Dispose();
            }
        }

        private static string Quote(string value, string separator, bool quote)
        {
            value = value ?? string.Empty;
            if (quote && (value.Contains(separator) || value.Contains("\"") || value.Contains("\n")))
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }
    }
}
