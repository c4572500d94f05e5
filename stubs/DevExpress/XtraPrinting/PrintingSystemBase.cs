// Stand-in for DevExpress XtraPrinting PrintingSystemBase: holds the document of a print link.

namespace DevExpress.XtraPrinting
{
    public class PrintingSystemBase
    {
        public Document Document { get; } = new Document();

        public bool ShowPrintStatusDialog { get; set; }

        public bool ShowMarginsWarning { get; set; }
    }
}
