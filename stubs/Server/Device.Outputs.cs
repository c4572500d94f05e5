// Stand-in for the video management server's Device object: the digital outputs of the device, kept as a parameter
// block.

using System.Collections.Generic;

namespace CentralServer
{
    public partial class Device
    {
        public List<DeviceDigitalOutput> GetDigitalOutputs()
        {
            return ParameterHelper.Decode<List<DeviceDigitalOutput>>(this);
        }

        public void SetDigitalOutputs(List<DeviceDigitalOutput> outputs)
        {
            outputs.Encode(this);
        }
    }
}
