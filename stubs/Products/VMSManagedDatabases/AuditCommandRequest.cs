// Stand-in for a command the database service runs on the audit database.
using System;
using System.Collections.Generic;

namespace VMSManagedDatabases.Serialization
{
    public class AuditCommandRequest
    {
        public Guid RequestGuid { get; set; }
        public DatabaseCommandRequestType RequestType { get; set; }
        public AuditConfiguration Configuration { get; set; }
    }
}
