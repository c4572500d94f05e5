// Stand-in for the video management server's ModbusClientEvent data, with the members the console uses.

namespace CentralServer
{
    public class ModbusClientEvent
    {
        public string Address { get; set; }

        public string DataModel { get; set; }

        public string Operator { get; set; }

        public int Size { get; set; }

        public int Value { get; set; }

        public string Value2 { get; set; }
    }
}
