// Stand-in for the video management server's ObjectResult: the objects a read returned, and for a dependency
// request the objects that a deletion reaches.

using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    public class ObjectResult
    {
        public enum DependencyType
        {
            /// <summary>The object itself, as requested.</summary>
            Requested,

            /// <summary>Deleted together with its parent.</summary>
            Cascade,

            /// <summary>Refers to the parent and is changed by the deletion.</summary>
            Affected,
        }

        public class Dependency
        {
            public CsId ObjectId { get; set; }

            /// <summary>
            /// The object the dependency hangs under; default for a requested object.
            /// </summary>
            public CsId ParentObjectId { get; set; }

            public ICSObject Object { get; set; }

            public DependencyType Type { get; set; }
        }

        public List<ICSObject> Objects { get; set; } = new List<ICSObject>();

        public List<Dependency> Dependencies { get; set; } = new List<Dependency>();

        public IEnumerable<T> GetCsObjects<T>()
        {
            return Objects.OfType<T>();
        }

        /// <summary>
        /// The returned resources of the given resource type.
        /// </summary>
        public IEnumerable<ICSObject> GetCsObjects(ResourceType resourceType)
        {
            return Objects.Where(x => x is IResource resource && resource.Type == resourceType);
        }
    }
}
