// Stand-in for DevExpress XtraRichEdit RichEditControlOptions: the options of a rich edit control.

namespace DevExpress.XtraRichEdit
{
    public class RichEditControlOptions
    {
        public FormattingMarkVisibilityOptions FormattingMarkVisibility { get; } = new FormattingMarkVisibilityOptions();
    }
}
