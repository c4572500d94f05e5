// Stand-in for DevExpress XtraPrinting Document: page-fitting settings of a printed document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public class Document
    {
        public int AutoFitToPagesWidth { get; set; }

        public float ScaleFactor { get; set; } = 1f;

        public string Name { get; set; }
    }
}
