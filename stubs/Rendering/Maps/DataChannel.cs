// Stand-in for the map library's data channel item.
namespace Csc.D2D.Maps
{
    public class DataChannel : MapIconItem
    {
        public DataChannel()
        {
        }

        public DataChannel(DataChannel other) : base(other)
        {
        }

        public override object Clone()
        {
            return new DataChannel(this);
        }
    }
}
