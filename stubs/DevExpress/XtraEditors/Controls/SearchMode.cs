// Stand-in for DevExpress XtraEditors.Controls SearchMode: how a lookup editor finds rows as the user types.

namespace DevExpress.XtraEditors.Controls
{
    public enum SearchMode
    {
        OnlyInPopup,
        AutoComplete,
        AutoFilter,
        AutoSearch
    }
}
