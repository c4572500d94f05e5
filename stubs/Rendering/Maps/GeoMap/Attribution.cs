// Stand-in for the map library's attribution of a geographic map's tiles: a clickable text item with a link.
namespace Csc.D2D.Maps.GeoMap
{
    public class Attribution : MapItem
    {
        public Attribution()
        {
        }

        public Attribution(Attribution other) : base(other)
        {
            Link = other.Link;
            RealSize = other.RealSize;
        }

        public string Link { get; set; }

        public SharpDX.Size2F RealSize { get; set; }

        public override object Clone()
        {
            return new Attribution(this);
        }
    }
}
