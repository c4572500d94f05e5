// Stand-in for DevExpress XtraPrinting PrintableComponentLinkBase: page settings of a print or export (orientation, paper, margins).
using System.ComponentModel;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
    public class PrintableComponentLinkBase
    {
        public bool Landscape { get; set; }

        public PaperKind PaperKind { get; set; } = PaperKind.A4;

        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);

        public PrintingSystemBase PrintingSystemBase { get; } = new PrintingSystemBase();

        public object Component { get; set; }
    }
}
