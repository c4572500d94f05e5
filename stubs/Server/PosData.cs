// Stand-in for the video management server's PosData data, with the members the console uses: one line of
// point-of-sale data as the rules read it.

using System.Collections.Generic;

namespace CentralServer
{
    public class PosData
    {
        /// <summary>
        /// The database field of the rule that matched the line; null when none did.
        /// </summary>
        public string DataId { get; set; }

        /// <summary>
        /// The flags of the rule that matched the line; None when none did.
        /// </summary>
        public PosConfigRuleFlags Flags { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Variable name -> value taken from the line.
        /// </summary>
        public Dictionary<string, string> Variables { get; set; } = new Dictionary<string, string>();
    }
}
