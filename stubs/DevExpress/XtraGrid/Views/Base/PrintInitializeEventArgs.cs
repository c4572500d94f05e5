// Stand-in for DevExpress XtraGrid.Views.Base PrintInitializeEventArgs: the print link of an export, whose page settings a handler may change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Base
{
    public class PrintInitializeEventArgs : EventArgs
    {
        public PrintInitializeEventArgs(PrintableComponentLinkBase link)
        {
            Link = link;
        }

        public PrintableComponentLinkBase Link { get; }
    }
}
