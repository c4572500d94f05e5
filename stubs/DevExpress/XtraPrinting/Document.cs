// Stand-in for DevExpress XtraPrinting Document: page-fitting settings of a printed document.

namespace DevExpress.XtraPrinting
{
    public class Document
    {
        public int AutoFitToPagesWidth { get; set; }

        public float ScaleFactor { get; set; } = 1f;

        public string Name { get; set; }
    }
}
