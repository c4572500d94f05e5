// Stand-in for the video management server's Variable configuration object, with the members the console uses.

namespace CentralServer
{
    public class Variable : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Variable;

        protected override ResourceType DefaultType => ResourceType.Variable;

        public string VariableName { get; set; }

        public VariableValueTypes ValueType { get; set; }

        public string VariableDataId { get; set; }

        public string VariableToken { get; set; }

        public VariableTypes VariableType { get; set; }

        public string Key { get; set; }

        public int Value { get; set; }
    }
}
