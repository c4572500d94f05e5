// Stand-in for the map library's door item: an icon whose bitmap follows the door's access control status.
namespace Csc.D2D.Maps
{
    public class Door : MapIconItem
    {
        /// <summary>
        /// The bitmaps of the door's states (index 0 unused, 1 to 6 the states).
        /// </summary>
        public static readonly BitmapInfo[] DefaultBitmapInfos =
        {
            null,
            new BitmapInfo("door_locked", null),
            new BitmapInfo("door_unlocked", null),
            new BitmapInfo("door_open", null),
            new BitmapInfo("door_forced", null),
            new BitmapInfo("door_held_open", null),
            new BitmapInfo("door_offline", null),
        };

        public Door()
        {
        }

        public Door(Door other) : base(other)
        {
            AccessControlItemStatusValue.Value = other.AccessControlItemStatusValue.Value;
            BitmapInfo1 = other.BitmapInfo1;
            BitmapInfo2 = other.BitmapInfo2;
            BitmapInfo3 = other.BitmapInfo3;
            BitmapInfo4 = other.BitmapInfo4;
            BitmapInfo5 = other.BitmapInfo5;
            BitmapInfo6 = other.BitmapInfo6;
        }

        public AccessControlStatus AccessControlItemStatusValue { get; } = new AccessControlStatus();

        public BitmapInfo BitmapInfo1 { get; set; }
        public BitmapInfo BitmapInfo2 { get; set; }
        public BitmapInfo BitmapInfo3 { get; set; }
        public BitmapInfo BitmapInfo4 { get; set; }
        public BitmapInfo BitmapInfo5 { get; set; }
        public BitmapInfo BitmapInfo6 { get; set; }

        public override object Clone()
        {
            return new Door(this);
        }
    }
}
