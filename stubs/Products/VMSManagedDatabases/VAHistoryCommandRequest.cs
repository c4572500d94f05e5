// Stand-in for a command the database service runs on the video analytics history database.
using System;
using System.Collections.Generic;

namespace VMSManagedDatabases.Serialization
{
    public class VAHistoryCommandRequest
    {
        public Guid RequestGuid { get; set; }
        public DatabaseCommandRequestType RequestType { get; set; }
        public VAHistoryConfiguration Configuration { get; set; }
        public string SystemId { get; set; }
    }
}
