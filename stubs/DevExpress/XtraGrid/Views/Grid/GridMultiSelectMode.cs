// Stand-in for DevExpress XtraGrid.Views.Grid GridMultiSelectMode: whether rows or cells are multi-selected.

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect,
        CheckBoxRowSelect
    }
}
