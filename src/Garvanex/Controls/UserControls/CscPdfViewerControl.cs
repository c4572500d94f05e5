/*
 * Hosts one PdfViewer, made in the constructor and docked to fill, so it always covers the whole
 * panel. The getter-only property returns that same viewer.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraPdfViewer;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A panel showing a PDF document.
    /// </summary>
    public class CscPdfViewerControl : UserControl
    {
        public CscPdfViewerControl()
        {
            PdfViewer = new PdfViewer { Dock = DockStyle.Fill, Name = "PdfViewer" };
            Controls.Add(PdfViewer);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PdfViewer PdfViewer { get; }
    }
}
