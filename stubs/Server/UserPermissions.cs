// Stand-in for the video management server's UserPermissions values, with the members the console uses.

namespace CentralServer
{
    public enum UserPermissions
    {
        CanView,
        ViewAndOpen,
        All,
    }
}
