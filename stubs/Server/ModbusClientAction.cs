// Stand-in for the video management server's ModbusClientAction data, with the members the console uses.

namespace CentralServer
{
    public class ModbusClientAction
    {
        public string Address { get; set; }

        public string DataModel { get; set; }

        public int Size { get; set; }

        public int Value { get; set; }
    }
}
