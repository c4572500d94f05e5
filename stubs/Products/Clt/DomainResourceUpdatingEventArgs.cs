// Stand-in for the video client library's notice that a domain's resources changed.
using System;
using System.Collections.Generic;

namespace Clt
{
    public class DomainResourceUpdatingEventArgs
    {
    }
}
