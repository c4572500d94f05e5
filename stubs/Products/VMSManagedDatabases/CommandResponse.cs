// Stand-in for the database service's reply to a command: result code (0 is success), message, log and data.
using System;
using System.Collections.Generic;

namespace VMSManagedDatabases.Serialization
{
    public class CommandResponse
    {
        public CommandResult Result { get; set; }
        public string Message { get; set; }
        public string Log { get; set; }
        public Dictionary<string, object> Data { get; set; }
    }
}
