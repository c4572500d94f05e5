// Stand-in for the video client library's channel: a channel of a connected domain whose stream a view port shows.
using System;

namespace Clt
{
    public class Channel : IDisposable
    {
        public Channel(Domain domain, int id)
        {
            Domain = domain;
            Id = id;
        }

        public Domain Domain { get; }

        public int Id { get; }

        public SubstreamMode SubstreamMode { get; private set; } = SubstreamMode.Master;

        public bool IsDisposed { get; private set; }

        public void SetSubstreamMode(SubstreamMode substreamMode)
        {
            SubstreamMode = substreamMode;
        }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
