// Stand-in for the video management server's ChannelConfigurationDefinitions data, with the members the console uses.

using System.Collections.Generic;

namespace CentralServer
{
    public class ChannelConfigurationDefinitions
    {
        public string AudioInputs { get; set; }

        public string DigitalInputs { get; set; }

        public string DigitalOutputs { get; set; }

        public List<Variable> Variables { get; set; } = new List<Variable>();

        public List<VcaCounter> VcaCounters { get; set; } = new List<VcaCounter>();
    }
}
