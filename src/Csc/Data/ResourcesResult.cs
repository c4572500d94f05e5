using System.Collections.Generic;
using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// The resources the server sent for a list of ids.
    /// </summary>
    public class ResourcesResult
    {
        public ResourcesResult(List<Resource> results)
        {
            Results = results;
        }

        public List<Resource> Results { get; }
    }
}
