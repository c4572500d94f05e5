// Stand-in for a video wall command a server sends to clients.
using System;
using System.Collections.Generic;

namespace Clt.DomainResources
{
    public class VideoWallCommand
    {
        public int VideoWallId { get; set; }
    }
}
