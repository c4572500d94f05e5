// Stand-in for the video management server's ChannelConfigurationDefinitions data, with the members the console uses.

namespace CentralServer
{
    public class ChannelConfigurationDefinitions
    {
        public string AudioInputs { get; set; }
    }
}
