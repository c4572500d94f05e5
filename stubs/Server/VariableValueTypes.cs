// Stand-in for the video management server's VariableValueTypes values, with the members the console uses.

namespace CentralServer
{
    public enum VariableValueTypes
    {
        Long,
        Text,
        Decimal,
        Unknown,
        Boolean,
        Number,
        None,
        Double,
        String,
        Byte,
        Bool,
        Int,
        Float,
        Null,
        Int32,
        Int64,
        Integer,
        TimeOfDay,
        SignalState,
        Binary,
    }
}
