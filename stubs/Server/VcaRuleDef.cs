// Stand-in for the video management server's VcaRuleDef data: an analytics rule a channel's camera defines.

using System;

namespace CentralServer
{
    public class VcaRuleDef
    {
        [Flags]
        public enum RuleFlags
        {
            None = 0,
            Disabled = 1 << 0,
            Planned = 1 << 1,
        }

        public string Id { get; set; }

        public string Title { get; set; }

        public RuleFlags Flags { get; set; }
    }
}
