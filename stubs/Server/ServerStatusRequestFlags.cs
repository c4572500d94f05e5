// Stand-in for the video management server's ServerStatusRequestFlags values, with the members the console uses.

using System;

namespace CentralServer
{
    [Flags]
    public enum ServerStatusRequestFlags
    {
        None = 0,
        MailSenders = 1 << 0,
        ExternalService = 1 << 1,
        GsmModems = 1 << 2,
        OpcClientStatus = 1 << 3,
        IgnoreInvalidLicense = 1 << 4,
        Reports = 1 << 5,
        IncludeDataSourceStatus = 1 << 6,
        ReferenceObjects = 1 << 7,
        ModbusClientsStatus = 1 << 8,
        IncludeIndicatorInformation = 1 << 9,
        ExternalUserGroupStatus = 1 << 10,
        MqttClients = 1 << 11,
    }
}
