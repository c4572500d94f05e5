// Stand-in for the video management server's object kinds that belong to no resource: requested beside the
// resources that use them, never shown.

namespace CentralServer
{
    public static class CSObjectTypesGlobal
    {
        public const CSObjectTypes CitectConfigurationEntity = CSObjectTypes.CitectConfigurationEntity;
    }
}
