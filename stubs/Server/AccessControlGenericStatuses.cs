// Stand-in for the video management server's generic states of access control items, as the internal ids of their
// state descriptions.

namespace CentralServer.AccessControls
{
    public static class AccessControlGenericStatuses
    {
        public const string UnknownState = "UnknownState";
        public const string Disconnected = "Disconnected";
        public const string NotAvailable = "NotAvailable";
    }
}
