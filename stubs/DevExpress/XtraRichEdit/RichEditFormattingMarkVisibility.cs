// Stand-in for DevExpress XtraRichEdit RichEditFormattingMarkVisibility: whether a kind of formatting mark is shown.

namespace DevExpress.XtraRichEdit
{
    public enum RichEditFormattingMarkVisibility
    {
        Auto,
        Visible,
        Hidden
    }
}
