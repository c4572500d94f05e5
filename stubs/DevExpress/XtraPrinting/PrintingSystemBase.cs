// Stand-in for DevExpress XtraPrinting PrintingSystemBase: holds the document of a print link.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystemBase
    {
        public Document Document { get; } = new Document();

        public bool ShowPrintStatusDialog { get; set; }

        public bool ShowMarginsWarning { get; set; }
    }
}
