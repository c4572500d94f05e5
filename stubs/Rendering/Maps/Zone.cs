// Stand-in for the map library's zone item: a shape filled with its own or a linked indicator's color.
namespace Csc.D2D.Maps
{
    public class Zone : MapShapeItem
    {
        public Zone()
        {
        }

        public Zone(Zone other) : base(other)
        {
            UseIndicatorColor = other.UseIndicatorColor;
        }

        public bool UseIndicatorColor { get; set; }

        public override object Clone()
        {
            return new Zone(this);
        }
    }
}
