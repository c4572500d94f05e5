// Stand-in for DevExpress XtraEditors TokenEditAutoHeightMode: how a token editor grows with its tokens.

namespace DevExpress.XtraEditors
{
    public enum TokenEditAutoHeightMode
    {
        Default,
        Expand,
        RestrictedExpand
    }
}
