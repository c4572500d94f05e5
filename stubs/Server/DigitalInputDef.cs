// Stand-in for the video management server's DigitalInputDef data, with the members the console uses.

using System.Collections.Generic;

namespace CentralServer
{
    public class DigitalInputDef : TitleIdPair
    {
        public List<DigitalInputMode> Modes { get; set; } = new List<DigitalInputMode>();
    }
}
