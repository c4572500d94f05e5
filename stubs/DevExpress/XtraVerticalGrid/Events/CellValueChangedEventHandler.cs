// Stand-in for DevExpress XtraVerticalGrid.Events CellValueChangedEventHandler: handler of CellValueChanged.

namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
