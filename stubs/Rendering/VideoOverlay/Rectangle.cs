// Stand-in for the Direct2D scene library's overlay rectangle; every change of its location or size passes
// OnRectangleUpdate, which may adjust it.
using System.Windows;

namespace Csc.D2D.VideoOverlay
{
    public class Rectangle : VideoOverlayItem
    {
        private Rect _rect;

        public Rectangle()
        {
        }

        public Rectangle(Rectangle other) : base(other)
        {
            _rect = other._rect;
        }

        public override VideoOverlayItemType VideoOverlayItemType => VideoOverlayItemType.MaxObjectRectangle;

        public override Point Location
        {
            get => _rect.Location;
            set => Update(new Rect(value, _rect.Size));
        }

        public override Size Size
        {
            get => _rect.Size;
            set => Update(new Rect(_rect.Location, value));
        }

        public override object Clone()
        {
            return new Rectangle(this);
        }

        protected virtual void OnRectangleUpdate(ref Rect rect)
        {
        }

        private void Update(Rect rect)
        {
            _rect = rect;
            OnRectangleUpdate(ref rect);
            _rect = rect;
        }
    }
}
