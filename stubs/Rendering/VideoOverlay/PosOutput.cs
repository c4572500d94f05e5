// Stand-in for the Direct2D scene library's overlay box where point-of-sale text is shown.
namespace Csc.D2D.VideoOverlay
{
    public class PosOutput : VideoOverlayItem
    {
        public PosOutput()
        {
        }

        public PosOutput(PosOutput other) : base(other)
        {
        }

        public override VideoOverlayItemType VideoOverlayItemType => VideoOverlayItemType.PosOutput;

        public override object Clone()
        {
            return new PosOutput(this);
        }
    }
}
