// Stand-in for DevExpress XtraRichEdit DocumentFormat: the format of a document loaded into a rich edit control.

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat
    {
        Undefined,
        PlainText,
        Rtf,
        Html
    }
}
