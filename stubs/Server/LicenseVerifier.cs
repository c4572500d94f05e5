// Stand-in for the video management server's check of channels against a licence: channels of each model licence
// are taken from the count that licence (or the one it requires) allows.

using System.Collections.Generic;

namespace CentralServer
{
    public class LicenseVerifier
    {
        private readonly Dictionary<ModelLicenses, int> _remaining;

        public LicenseVerifier(IDictionary<ModelLicenses, int> allowed)
        {
            _remaining = new Dictionary<ModelLicenses, int>(allowed ?? new Dictionary<ModelLicenses, int>());
        }

        /// <summary>
        /// Takes <paramref name="count"/> channels of the licence; returns what is left of the licence that covers
        /// them, negative by the number of channels it is short.
        /// </summary>
        public int AddLicense(ModelLicenses license, int count)
        {
            var required = License.GetRequredLicence(license);
            _remaining.TryGetValue(required, out var remaining);
            remaining -= count;
            _remaining[required] = remaining;
            return remaining;
        }
    }
}
