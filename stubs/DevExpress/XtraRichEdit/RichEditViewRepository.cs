// Stand-in for DevExpress XtraRichEdit RichEditViewRepository: the views of a rich edit control.

namespace DevExpress.XtraRichEdit
{
    public class RichEditViewRepository
    {
        public RichEditViewRepository(RichEditControl control)
        {
            SimpleView = new SimpleView(control);
            DraftView = new RichEditView(control);
            PrintLayoutView = new RichEditView(control);
        }

        public SimpleView SimpleView { get; }

        public RichEditView DraftView { get; }

        public RichEditView PrintLayoutView { get; }
    }
}
