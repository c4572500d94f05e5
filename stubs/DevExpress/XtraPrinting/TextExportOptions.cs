// Stand-in for DevExpress XtraPrinting TextExportOptions: separator and encoding of a text export.
using System.Text;

namespace DevExpress.XtraPrinting
{
    public class TextExportOptions : ExportOptionsBase
    {
        public TextExportOptions() : this("\t", Encoding.UTF8)
        {
        }

        public TextExportOptions(string separator, Encoding encoding)
        {
            Separator = separator;
            Encoding = encoding;
        }

        public string Separator { get; set; }

        public Encoding Encoding { get; set; }

        public bool QuoteStringsWithSeparators { get; set; } = true;
    }
}
