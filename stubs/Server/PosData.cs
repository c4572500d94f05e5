// Stand-in for the video management server's PosData data, with the members the console uses.

using System.Collections.Generic;

namespace CentralServer
{
    public class PosData
    {
        public string DataId { get; set; }

        public int Flags { get; set; }

        public string Text { get; set; }

        public List<Variable> Variables { get; set; } = new List<Variable>();
    }
}
