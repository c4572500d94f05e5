// Stand-in for the video management server's PosConfigRuleFlags values, with the members the console uses.

using System;

namespace CentralServer
{
    [Flags]
    public enum PosConfigRuleFlags
    {
        None = 0,
        UseAsVariable = 1 << 0,
        DateTime13 = 1 << 1,
        DateTime14 = 1 << 2,
        Repeat = 1 << 3,
        CommandEncoding = 1 << 4,
        CommandEnqAck = 1 << 5,
        CommandXOnOff = 1 << 6,
        Device = 1 << 7,
        Regex = 1 << 8,
        RepeatConditional = 1 << 9,
        UnitName = 1 << 10,
        PackageLabel = 1 << 11,
        TransactionBegin = 1 << 12,
        TransactionEnd = 1 << 13,
        HeaderEnd = 1 << 14,
        DetailBegin = 1 << 15,
        DetailEnd = 1 << 16,
        FooterBegin = 1 << 17,
        UserText = 1 << 18,
        Variable = 1 << 19,
        CaseInsensitive = 1 << 20,
        PlainText = 1 << 21,
        DetailVariable = 1 << 22,
    }
}
