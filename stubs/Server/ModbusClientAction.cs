// Stand-in for the video management server's Modbus client action parameters: which register or coil of a Modbus device is written, and the value.

namespace CentralServer
{
    public class ModbusClientAction
    {
        public uint Address { get; set; }

        public ModbusDataModel DataModel { get; set; }

        public uint Size { get; set; }

        public uint Value { get; set; }
    }
}
