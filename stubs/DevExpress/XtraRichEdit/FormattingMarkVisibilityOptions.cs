// Stand-in for DevExpress XtraRichEdit FormattingMarkVisibilityOptions: which formatting marks a rich edit control shows; settings only.

namespace DevExpress.XtraRichEdit
{
    public class FormattingMarkVisibilityOptions
    {
        public RichEditFormattingMarkVisibility HiddenText { get; set; }

        public RichEditFormattingMarkVisibility ParagraphMark { get; set; }

        public RichEditFormattingMarkVisibility Separator { get; set; }

        public RichEditFormattingMarkVisibility TabCharacter { get; set; }

        public RichEditFormattingMarkVisibility Space { get; set; }
    }
}
