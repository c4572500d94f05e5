// Stand-in for the video management server's IResource: a configuration object that is a named resource (server,
// device, channel, user, event, action…), kept in a folder.

namespace CentralServer
{
    public interface IResource : ICSObject
    {
        string Title { get; set; }

        ResourceType Type { get; }

        int FolderId { get; set; }
    }
}
