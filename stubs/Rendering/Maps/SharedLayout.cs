// Stand-in for the map library's shared layout item (opens a layout of channels).
namespace Csc.D2D.Maps
{
    public class SharedLayout : MapIconItem
    {
        public SharedLayout()
        {
        }

        public SharedLayout(SharedLayout other) : base(other)
        {
        }

        public override object Clone()
        {
            return new SharedLayout(this);
        }
    }
}
