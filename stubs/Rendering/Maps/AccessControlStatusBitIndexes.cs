// Stand-in for the client domain resources' bits of an access control item's status (the map items' door and
// access control icons set them).
namespace Clt.DomainResources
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
