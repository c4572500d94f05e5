// Stand-in for DevExpress XtraPrinting ExportTarget: the file format of an export.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    public enum ExportTarget
    {
        Xls,
        Xlsx,
        Html,
        Mht,
        Pdf,
        Text,
        Rtf,
        Csv,
        Image,
        Docx
    }
}
