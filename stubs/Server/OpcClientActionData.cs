// Stand-in for the video management server's OpcClientActionData data, with the members the console uses.

namespace CentralServer
{
    public class OpcClientActionData
    {
        public double DoubleValue { get; set; }

        public int IntValue { get; set; }

        public string StringValue { get; set; }

        public string ValueType { get; set; }

        public string VariableName { get; set; }
    }
}
