// Stand-in for the video management server's DataSourceTypes values, with the members the console uses.

namespace CentralServer
{
    public enum DataSourceTypes
    {
        DirectAdm1,
        DirectMsgTcp,
        Undefined,
        IeeeC37_118,
        Dnp3,
        NoDataSource,
        TimeSheet,
        Unknown,
        ComPort,
        TCP,
        UDP,
    }
}
