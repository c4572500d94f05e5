// Stand-in for a tag an external service puts on its records (title and color).
using System;
using System.Collections.Generic;

namespace Clt.Serialization.ExternalServices
{
    public class Tag
    {
        public string Title { get; set; }
        public string Color { get; set; }
    }
}
