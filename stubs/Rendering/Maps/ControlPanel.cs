// Stand-in for the map library's control panel item.
namespace Csc.D2D.Maps
{
    public class ControlPanel : MapIconItem
    {
        public ControlPanel()
        {
        }

        public ControlPanel(ControlPanel other) : base(other)
        {
        }

        public override object Clone()
        {
            return new ControlPanel(this);
        }
    }
}
