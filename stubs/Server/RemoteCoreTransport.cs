// Stand-in for the video management server's access to the services a server hosts beside its configuration: the
// video sharing service and the control panels, one administration object each per server.

using System.Runtime.CompilerServices;
using ControlPanels.Managed;
using VideoSharing;

namespace CentralServer
{
    public static class RemoteCoreTransport
    {
        private static readonly ConditionalWeakTable<LocalServer, SharedClipsAdmin> SharedClips = new ConditionalWeakTable<LocalServer, SharedClipsAdmin>();
        private static readonly ConditionalWeakTable<LocalServer, ControlPanelAdmin> ControlPanels = new ConditionalWeakTable<LocalServer, ControlPanelAdmin>();

        public static SharedClipsAdmin GetVideoSharingAdmin(AdminSession session)
        {
            return SharedClips.GetValue(session.Host, x => new SharedClipsAdmin());
        }

        public static ControlPanelAdmin GetControlPanelAdmin(AdminSession session)
        {
            return ControlPanels.GetValue(session.Host, x => new ControlPanelAdmin());
        }
    }
}
