// Stand-in for the video management server's Modbus data models: the four kinds of data a Modbus device holds.

namespace CentralServer
{
    public enum ModbusDataModel
    {
        Coil,
        DiscreteInput,
        InputRegister,
        HoldingRegister,
    }
}
