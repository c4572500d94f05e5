// Stand-in for the video management server's ids of its built-in objects. Those in seed.json carry the seed's ids;
// the others are kept out of the range the stand-in gives new objects.

namespace CentralServer
{
    public static class BuiltInResources
    {
        public const int SystemFolderId = 1;
        public const int CenralServerId = 2;
        public const int AdminUserId = 9;
        public const int AdminstratorsGroupId = 10;
        public const int AnonymousUserId = 1000001;
        public const int PopupActionId = 1000002;
        public const int BuiltinVaHistoryDb = 1000003;
    }
}
