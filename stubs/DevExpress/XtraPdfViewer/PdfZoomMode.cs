// Stand-in for DevExpress XtraPdfViewer PdfZoomMode: how a PDF viewer fits pages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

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
