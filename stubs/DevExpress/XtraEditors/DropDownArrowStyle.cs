// Stand-in for DevExpress XtraEditors DropDownArrowStyle: whether a drop-down button shows its arrow.

namespace DevExpress.XtraEditors
{
    public enum DropDownArrowStyle
    {
        Default,
        Show,
        Hide,
        SplitButton
    }
}
