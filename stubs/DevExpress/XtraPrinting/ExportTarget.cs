// Stand-in for DevExpress XtraPrinting ExportTarget: the file format of an export.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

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
