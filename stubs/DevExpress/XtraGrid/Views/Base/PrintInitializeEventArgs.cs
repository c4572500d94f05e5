// Stand-in for DevExpress XtraGrid.Views.Base PrintInitializeEventArgs: the print link of an export, whose page settings a handler may change.
using System;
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
