using System;
using System.Linq;
using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources
{
    /// <summary>
    /// Gives imported resources titles that no other resource of the same type in the cache holds.
    /// </summary>
    public class ResourceNamingHelper
    {
        private readonly IReadOnlyEntitySet _cache;

        public ResourceNamingHelper(IReadOnlyEntitySet cache)
        {
            _cache = cache ?? throw new ArgumentNullException(nameof(cache));
        }

        /// <summary>
        /// Keeps the title when it is free; else appends " (2)", " (3)"… until it is.
        /// </summary>
        public void UpdateTitle(IResource resource)
        {
            var baseTitle = resource.Title ?? string.Empty;
            var title = baseTitle;
            for (var number = 2; IsTaken(resource, title); number++)
            {
                title = $"{baseTitle} ({number})";
            }

            resource.Title = title;
        }

        private bool IsTaken(IResource resource, string title)
        {
            var map = _cache.GetValueOrDefault(resource.GetType());
            if (map == null)
            {
                return false;
            }

            return map.Values.OfType<IResource>().Any(x => x.Id != resource.Id &&
                                                          string.Equals(x.Title, title, StringComparison.OrdinalIgnoreCase));
        }
    }
}
