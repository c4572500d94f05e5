// Stand-in for the Direct2D scene library's base of video overlay objects: kind, location and size (scene units).
using System.Windows;

namespace Csc.D2D.VideoOverlay
{
    /// <summary>
    /// Copies keep location, size and removability; bounds span both; Move shifts Location.
    /// </summary>
    public abstract class VideoOverlayItem : SceneItem, IEditableItem
    {
        protected VideoOverlayItem()
        {
        }

        protected VideoOverlayItem(VideoOverlayItem other) : base(other)
        {
            Location = other.Location;
            Size = other.Size;
            IsRemovable = other.IsRemovable;
        }

        public abstract VideoOverlayItemType VideoOverlayItemType { get; }

        public bool IsRemovable { get; set; } = true;

        public virtual Point Location { get; set; }

        public virtual Size Size { get; set; }

        public virtual Rect GetBounds()
        {
            return new Rect(Location, Size);
        }

        public virtual void Move(Vector move)
        {
            Location += move;
        }
    }
}
