// Stand-in for the video management server's OpcClientActionData data, with the members the console uses.

namespace CentralServer
{
    public class OpcClientActionData
    {
        public enum ActionOperators
        {
            Equal,
        }

        public double DoubleValue { get; set; }

        public int IntValue { get; set; }

        public string StringValue { get; set; }

        public VariableValueTypes ValueType { get; set; }

        public string VariableName { get; set; }
    }
}
