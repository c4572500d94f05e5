// Stand-in for DevExpress XtraRichEdit.Commands ScrollVerticallyByPhysicalOffsetEnsurePageGenerationCommand: scrolls a rich edit control by a number of pixels.

namespace DevExpress.XtraRichEdit.Commands
{
    public class ScrollVerticallyByPhysicalOffsetEnsurePageGenerationCommand
    {
        private readonly RichEditControl _control;

        public ScrollVerticallyByPhysicalOffsetEnsurePageGenerationCommand(RichEditControl control)
        {
            _control = control;
        }

        public int PhysicalOffset { get; set; }

        public void Execute() => _control.ScrollByPixels(PhysicalOffset);
    }
}
