// Stand-in for the video management server's queries: entities of a database that pass a filter, and the tagging
// test (a tag is found when its title occurs in the text, ignoring case).

using System;
using System.Linq;

namespace CentralServer
{
    public partial class AdminSession
    {
        public ObjectResult Get(DatabaseType databaseType, ObjectRequestEx request)
        {
            ThrowIfClosed();
            if (request?.Get == null || !Enum.TryParse(request.Get.EntityType, out DatabaseEntityType entityType))
            {
                throw new CSException(ServerErrorCode.InvalidArgument);
            }

            var result = new ObjectResult();
            if (entityType == DatabaseEntityType.Resource)
            {
                result.Objects.AddRange(_server.GetObjects<Resource>().Where(x => request.Get.Filter?.Matches(x) ?? true));
            }

            return result;
        }

        public TaggingTestResult TestTagging(TaggingTestRequest request)
        {
            ThrowIfClosed();
            var query = request?.Query ?? string.Empty;
            var tags = _server.GetObjects<Tag>()
                .Where(x => !string.IsNullOrEmpty(x.Title) && query.IndexOf(x.Title, StringComparison.OrdinalIgnoreCase) >= 0)
                .OrderBy(x => x.Title)
                .Take(request?.MaxResults > 0 ? request.MaxResults : int.MaxValue)
                .ToList();
            return new TaggingTestResult { Resources = tags };
        }
    }
}
