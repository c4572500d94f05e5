// Stand-in for the video client library's set of domains a client works with.
using System;
using System.Collections.Generic;

namespace Clt
{
    public class Domains : IDisposable
    {
        private readonly List<Domain> _domains = new List<Domain>();

        public IReadOnlyList<Domain> Items => _domains;

        public Domain AddDomainEx(Guid id)
        {
            var domain = new Domain(id);
            _domains.Add(domain);
            return domain;
        }

        public void Dispose()
        {
            foreach (var domain in _domains)
                domain.Dispose();
            _domains.Clear();
        }
    }
}
