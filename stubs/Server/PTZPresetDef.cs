// Stand-in for the video management server's PTZPresetDef data: a preset position a PTZ camera offers.

namespace CentralServer
{
    public class PTZPresetDef
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
