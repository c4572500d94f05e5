// Stand-in for DevExpress XtraEditors.Controls ButtonPredefines: the predefined glyph of an editor button.

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph = -1,
        Ellipsis = 0,
        Down,
        Up,
        Left,
        Right,
        Combo,
        SpinUp,
        SpinDown,
        SpinLeft,
        SpinRight,
        Close,
        OK,
        Plus,
        Minus,
        Redo,
        Undo,
        Delete,
        Search,
        Clear,
        Separator,
        DropDown
    }
}
