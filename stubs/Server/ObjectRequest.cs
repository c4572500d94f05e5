// Stand-in for the video management server's ObjectRequest: a plain list of object types to read.

using System.Collections.Generic;

namespace CentralServer
{
    public class ObjectRequest
    {
        public List<CSObjectTypes> ObjectTypes { get; set; } = new List<CSObjectTypes>();

        public void Add(CSObjectTypes objectType)
        {
            if (!ObjectTypes.Contains(objectType))
            {
                ObjectTypes.Add(objectType);
            }
        }
    }
}
