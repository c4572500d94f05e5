// Stand-in for the map library's web page item.
namespace Csc.D2D.Maps
{
    public class Webpage : MapIconItem
    {
        public Webpage()
        {
        }

        public Webpage(Webpage other) : base(other)
        {
        }

        public override object Clone()
        {
            return new Webpage(this);
        }
    }
}
