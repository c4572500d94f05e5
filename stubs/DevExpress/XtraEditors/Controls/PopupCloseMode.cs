// Stand-in for DevExpress XtraEditors.Controls PopupCloseMode: why a popup closed.

namespace DevExpress.XtraEditors.Controls
{
    public enum PopupCloseMode
    {
        Normal,
        Cancel,
        Immediate,
        ButtonClick,
        CloseUpKey
    }
}
