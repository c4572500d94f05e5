// Stand-in for DevExpress XtraEditors TokenEditDropDownShowMode: how a token editor shows its list.

namespace DevExpress.XtraEditors
{
    public enum TokenEditDropDownShowMode
    {
        Default,
        Regular,
        Outlook
    }
}
