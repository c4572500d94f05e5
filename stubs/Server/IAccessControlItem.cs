// Stand-in for the video management server's interface of the configured access control items (doors, partitions,
// zones, outputs): the access control system they belong to, their id in that system and the channel shown with
// them.

namespace CentralServer
{
    public interface IAccessControlItem
    {
        int AccessControlId { get; set; }

        int ChannelId { get; set; }

        string SystemId { get; set; }
    }
}
