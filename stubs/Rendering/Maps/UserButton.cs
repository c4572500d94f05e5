// Stand-in for the map library's user button item (runs an action).
namespace Csc.D2D.Maps
{
    public class UserButton : MapIconItem
    {
        public UserButton()
        {
        }

        public UserButton(UserButton other) : base(other)
        {
        }

        public override object Clone()
        {
            return new UserButton(this);
        }
    }
}
