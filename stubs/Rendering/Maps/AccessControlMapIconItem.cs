// Stand-in for the map library's access control item drawn as an icon.
namespace Csc.D2D.Maps
{
    public class AccessControlMapIconItem : MapIconItem
    {
        public AccessControlMapIconItem()
        {
        }

        public AccessControlMapIconItem(AccessControlMapIconItem other) : base(other)
        {
        }

        public override object Clone()
        {
            return new AccessControlMapIconItem(this);
        }
    }
}
