// Stand-in for DevExpress XtraEditors PopupFilterMode: how a drop-down list filters on typed text.

namespace DevExpress.XtraEditors
{
    public enum PopupFilterMode
    {
        Default,
        StartsWith,
        Contains
    }
}
