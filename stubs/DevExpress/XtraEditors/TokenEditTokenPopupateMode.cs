// Stand-in for DevExpress XtraEditors TokenEditTokenPopupateMode: when typed text becomes tokens.

namespace DevExpress.XtraEditors
{
    public enum TokenEditTokenPopupateMode
    {
        Default,
        Auto,
        AsYouType,
        Manual
    }
}
