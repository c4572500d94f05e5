// Stand-in for the video management server's PosConfigRuleFlags values, with the members the console uses.
// A member whose name is not plain words describes itself ([Description]), as the console's formatter reads.

using System;
using System.ComponentModel;

namespace CentralServer
{
    [Flags]
    public enum PosConfigRuleFlags
    {
        None = 0,
        [Description("Use as variable")]
        UseAsVariable = 1 << 0,
        [Description("Date time 13")]
        DateTime13 = 1 << 1,
        [Description("Date time 14")]
        DateTime14 = 1 << 2,
        Repeat = 1 << 3,
        [Description("Command encoding")]
        CommandEncoding = 1 << 4,
        [Description("Command ENQ/ACK")]
        CommandEnqAck = 1 << 5,
        [Description("Command XON/XOFF")]
        CommandXOnOff = 1 << 6,
        Device = 1 << 7,
        Regex = 1 << 8,
        [Description("Repeat conditional")]
        RepeatConditional = 1 << 9,
        [Description("Unit name")]
        UnitName = 1 << 10,
        [Description("Package label")]
        PackageLabel = 1 << 11,
        [Description("Transaction begin")]
        TransactionBegin = 1 << 12,
        [Description("Transaction end")]
        TransactionEnd = 1 << 13,
        [Description("Header end")]
        HeaderEnd = 1 << 14,
        [Description("Detail begin")]
        DetailBegin = 1 << 15,
        [Description("Detail end")]
        DetailEnd = 1 << 16,
        [Description("Footer begin")]
        FooterBegin = 1 << 17,
        [Description("User text")]
        UserText = 1 << 18,
        Variable = 1 << 19,
        [Description("Case insensitive")]
        CaseInsensitive = 1 << 20,
        [Description("Plain text")]
        PlainText = 1 << 21,
        [Description("Detail variable")]
        DetailVariable = 1 << 22,
    }
}
