// Stand-in for the video management server's SnmpTrapData (the parameters of an SNMP trap action), with the members
// the console uses.

namespace CentralServer
{
    public class SnmpTrapData
    {
        public string Host { get; set; }

        public int Port { get; set; }
    }
}
