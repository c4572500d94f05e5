// Stand-in for DevExpress XtraPrinting CsvExportOptions: separator and encoding of a CSV export.
using System.Text;

namespace DevExpress.XtraPrinting
{
    public class CsvExportOptions : TextExportOptions
    {
        public CsvExportOptions() : base(",", Encoding.UTF8)
        {
        }

        public CsvExportOptions(string separator, Encoding encoding) : base(separator, encoding)
        {
        }

        public bool SkipEmptyRows { get; set; }

        public bool SkipEmptyColumns { get; set; }
    }
}
