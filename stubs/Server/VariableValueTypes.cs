// Stand-in for the video management server's VariableValueTypes values, with the members the console uses. A new
// object's parameters keep the default value, which is None (no value type yet); Null is its other name.

namespace CentralServer
{
    public enum VariableValueTypes
    {
        None = 0,
        Null = None,
        Long,
        Text,
        Decimal,
        Unknown,
        Boolean,
        Number,
        Double,
        String,
        Byte,
        Bool,
        Int32,
        Int64,
        Integer,
        TimeOfDay,
        SignalState,
        Binary,
    }
}
