// Stand-in for DevExpress XtraEditors.Controls TextEditStyles: whether an editor's text can be typed, only shown, or hidden.

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }
}
