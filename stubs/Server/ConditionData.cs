// Stand-in for the video management server's ConditionData data, with the members the console uses.

namespace CentralServer
{
    public class ConditionData
    {
        public enum ConditionOperators
        {
            IsNull,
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

        public string DoubleValue2 { get; set; }

        public int IntValue { get; set; }

        public string IntValue2 { get; set; }

        public string Operator { get; set; }

        public string StringValue { get; set; }

        public string ValueType { get; set; }

        public string VariableName { get; set; }
    }
}
