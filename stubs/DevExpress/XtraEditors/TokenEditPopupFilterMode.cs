// Stand-in for DevExpress XtraEditors TokenEditPopupFilterMode: how a token editor's list filters on typed text.

namespace DevExpress.XtraEditors
{
    public enum TokenEditPopupFilterMode
    {
        Default,
        StartWith,
        StartsWith,
        Contains
    }
}
