// Stand-in for the connection states the cloud connector reports for a registered server.
using System;
using System.Collections.Generic;

namespace CloudConnectorClient
{
    public enum StatusType
    {
        Available, Ok, NoUPnPEnabled, PortsNotAssigned, FailedToMapHttpPort, FailedToMapHttpsPort, FailedToMapVmsPort
    }
}
