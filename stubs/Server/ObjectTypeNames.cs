// Stand-in for the video management server's names of the access control object kinds, as object type codes.

namespace CentralServer
{
    public static class ObjectTypeNames
    {
        public const CSObjectTypes ACCESS_CONTROL = CSObjectTypes.AccessControlConfig;
        public const CSObjectTypes BOLID_ORION = CSObjectTypes.BolidOrionConfig;
        public const CSObjectTypes DOOR = CSObjectTypes.DoorConfig;
        public const CSObjectTypes SECURITY_OUTPUT = CSObjectTypes.SecurityOutputConfig;
        public const CSObjectTypes SECURITY_OUTPUT_EVENTS = CSObjectTypes.SecurityOutput;
        public const CSObjectTypes SECURITY_PARTITION = CSObjectTypes.SecurityPartitionConfig;
        public const CSObjectTypes SECURITY_ZONE = CSObjectTypes.SecurityZoneConfig;
    }
}
