// Stand-in for DevExpress XtraPrinting ExportOptionsBase: the base of export settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public class ExportOptionsBase
    {
    }
}
