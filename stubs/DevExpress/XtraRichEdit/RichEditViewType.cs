// Stand-in for DevExpress XtraRichEdit RichEditViewType: the layout view of a rich edit control.

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType
    {
        Simple,
        Draft,
        PrintLayout
    }
}
