// Stand-in for the audit database a record query reads.
using System;
using System.Collections.Generic;

namespace AuditData
{
    public enum SourceDatabase
    {
        Central, CentralServer, LocalServer, SelectedServer, AllServers, Temporary
    }
}
