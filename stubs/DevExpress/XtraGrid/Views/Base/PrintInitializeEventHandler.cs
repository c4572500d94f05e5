// Stand-in for DevExpress XtraGrid.Views.Base PrintInitializeEventHandler: handler of PrintInitialize.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void PrintInitializeEventHandler(object sender, PrintInitializeEventArgs e);
}
