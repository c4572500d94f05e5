// Stand-in for the Direct2D scene library's video wall screen: cells of the wall, used or not, with its number,
// title and a caller's tag.
using SharpDX;

namespace Csc.D2D.VideoWall
{
    public class Screen : GridCellItem
    {
        public Screen(Rectangle cell, VideoWallData data) : base(cell, data)
        {
        }

        public Screen(Screen other) : base(other)
        {
            IsUsed = other.IsUsed;
            Index = other.Index;
            Tag = other.Tag;
        }

        public bool IsUsed { get; set; }

        public int Index { get; set; }

        public object Tag { get; set; }

        public override object Clone()
        {
            return new Screen(this);
        }
    }
}
