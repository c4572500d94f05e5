// Stand-in for DevExpress XtraPdfViewer PdfZoomMode: how a PDF viewer fits pages.

namespace DevExpress.XtraPdfViewer
{
    public enum PdfZoomMode
    {
        Custom,
        ActualSize,
        PageLevel,
        FitToWidth,
        FitToVisible
    }
}
