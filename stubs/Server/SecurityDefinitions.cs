// Stand-in for the video management server's SecurityDefinitions data, with the members the console uses.

using System.Collections.Generic;

namespace CentralServer
{
    public class SecurityDefinitions
    {
        public List<SecurityAction> Actions { get; set; } = new List<SecurityAction>();

        public List<SecurityActionParameter> Parameters { get; set; } = new List<SecurityActionParameter>();

        public List<SecurityActionParameterValue> ParameterValues { get; set; } = new List<SecurityActionParameterValue>();

        public List<SecurityStatus> Statuses { get; set; } = new List<SecurityStatus>();
    }
}
