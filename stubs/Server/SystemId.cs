// Stand-in for the video management server's system ids: its built-in objects (see BuiltInResources) and the
// storage ids that stand for "the default storage" and "no storage".

namespace CentralServer
{
    public static class SystemId
    {
        public const int DefaultStorageId = -1;
        public const int DisabledStorageId = -2;
        public const int BuiltInCentralServerId = BuiltInResources.CenralServerId;
        public const int BuiltInAdministratorsGroup = BuiltInResources.AdminstratorsGroupId;
        public const int BuiltInAnonymousAccount = BuiltInResources.AnonymousUserId;
        public const int EventVideoLost = 1000011;
        public const int EventMotionStarted = 1000012;
        public const int EventRecordingError = 1000013;
        public const int RecordingConfigContinuousRecording = 1000021;
    }
}
