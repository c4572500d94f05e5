// Stand-in for DevExpress XtraEditors TokenEditMode: whether a token editor accepts typed tokens or only listed ones.

namespace DevExpress.XtraEditors
{
    public enum TokenEditMode
    {
        Default,
        TokenList,
        Manual
    }
}
