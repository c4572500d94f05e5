// Stand-in for the video management server's definition of a variable that a channel's device offers: named by a
// text id and a title, with the type of its value.

namespace CentralServer
{
    public class ChannelVariable : TitleIdPair
    {
        public VariableValueTypes ValueType { get; set; }
    }
}
