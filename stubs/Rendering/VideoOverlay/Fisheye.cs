// Stand-in for the Direct2D scene library's overlay circle marking a fisheye lens image (its bounding rectangle).
using System.Windows;

namespace Csc.D2D.VideoOverlay
{
    public class Fisheye : VideoOverlayItem
    {
        public Fisheye()
        {
        }

        public Fisheye(Fisheye other) : base(other)
        {
            Rectangle = other.Rectangle;
        }

        public override VideoOverlayItemType VideoOverlayItemType => VideoOverlayItemType.Image;

        public Rect Rectangle { get; set; }

        public override Point Location
        {
            get => Rectangle.Location;
            set => Rectangle = new Rect(value, Rectangle.Size);
        }

        public override Size Size
        {
            get => Rectangle.Size;
            set => Rectangle = new Rect(Rectangle.Location, value);
        }

        public override object Clone()
        {
            return new Fisheye(this);
        }
    }
}
