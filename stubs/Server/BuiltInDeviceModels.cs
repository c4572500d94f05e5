// Stand-in for the video management server's ids of its built-in device models: the models of replicated channels.

namespace CentralServer
{
    public static class BuiltInDeviceModels
    {
        public const int Replication = 1000101;
        public const int FileBasedReplication = 1000102;
    }
}
