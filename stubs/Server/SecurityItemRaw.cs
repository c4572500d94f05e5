// Stand-in for the video management server's SecurityItemRaw data, with the members the console uses.

namespace CentralServer
{
    public class SecurityItemRaw
    {
        public SecurityItemRaw()
        {
        }

        public SecurityItemRaw(ResourceType type)
        {
            Type = type;
        }

        public string SystemId { get; set; }

        public string Title { get; set; }

        public ResourceType Type { get; set; }
    }
}
