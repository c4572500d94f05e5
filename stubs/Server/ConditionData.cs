// Stand-in for the video management server's ConditionData data, with the members the console uses: a condition on a
// variable's value (its type, the operator, and the one or two values it compares with).

namespace CentralServer
{
    public class ConditionData
    {
        public enum ConditionOperators
        {
            IsNull,
            Equals,
            IsNotEqual,
            IsGreaterOrEqual,
            IsGreaterThan,
            IsLessOrEqual,
            IsLessThan,
            IsInBitmask,
            IsMatchedByRegex,
            IsWithin,
            IsOutsideOf,
            HasOnBitmask,
            HasOffBitmask,
        }

        public double DoubleValue { get; set; }

        public double DoubleValue2 { get; set; }

        public int IntValue { get; set; }

        public int IntValue2 { get; set; }

        public ConditionOperators Operator { get; set; }

        public string StringValue { get; set; }

        public VariableValueTypes ValueType { get; set; }

        public string VariableName { get; set; }
    }
}
