// Stand-in for the map library's indicator item (shows a resource's state).
namespace Csc.D2D.Maps
{
    public class Indicator : MapIconItem
    {
        public Indicator()
        {
        }

        public Indicator(Indicator other) : base(other)
        {
        }

        public override object Clone()
        {
            return new Indicator(this);
        }
    }
}
