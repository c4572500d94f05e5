// Stand-in for the video management server's DigitalOutputDef data: a digital output as an action can name it, with
// the states it can be switched to.

using System.Collections.Generic;

namespace CentralServer
{
    public class DigitalOutputDef : TitleIdPair
    {
        public List<DigitalOutputMode> Modes { get; set; } = new List<DigitalOutputMode>();
    }
}
