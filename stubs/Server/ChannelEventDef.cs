// Stand-in for the video management server's ChannelEventDef data: an event (an analytics rule) a channel's device
// defines.

namespace CentralServer
{
    public class ChannelEventDef : VcaRuleDef
    {
    }
}
