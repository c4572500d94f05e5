// Stand-in for the map library's bits of an access control item's status.
namespace Csc.D2D.Maps
{
    public enum AccessControlStatusBitIndexes
    {
        DoorLocked = 0,
        DoorClosed = 1,
        DoorForced = 2,
        DoorHeldOpen = 3,
        Alarm = 4,
        Offline = 5
    }
}
