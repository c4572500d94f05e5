// Stand-in for a message a server asks clients to show.
using System;
using System.Collections.Generic;

namespace Clt.DomainResources
{
    public class ShowMessageCommand
    {
        public string Text { get; set; }
    }
}
