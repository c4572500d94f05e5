// Stand-in for the video management server's UpdateRequest: objects to create, change or delete, applied together
// (all or nothing).

using System.Collections.Generic;

namespace CentralServer
{
    public class UpdateRequest
    {
        public List<UpdateRequestObject> UpdateRequestObjects { get; set; } = new List<UpdateRequestObject>();
    }
}
