// Stand-in for a request to read, protect or unprotect archive intervals of a track on a server.
using System;
using System.Collections.Generic;

namespace Clt
{
    public class ManageArchiveRequest
    {
        public enum Type
        {
            Get,
            Protect,
            Unprotect
        }

        public int ServerId { get; set; }
        public string TrackId { get; set; }
        public Type RequestType { get; set; }
        public DateTime TimeFrom { get; set; }
        public DateTime TimeTo { get; set; }
    }
}
