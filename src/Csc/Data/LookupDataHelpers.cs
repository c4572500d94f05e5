using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// Walks over the parent/child relations of the cached resources.
    /// </summary>
    public static class LookupDataHelpers
    {
        /// <summary>
        /// The resources below the roots, found by following the relations down through resources of
        /// the given types only (a child of another type is neither returned nor walked through). Each
        /// resource is returned once; the roots themselves are not.
        /// </summary>
        public static IEnumerable<IResource> GetAllChildren(IEnumerable<IResource> roots, IReadOnlyEntityMap<Resource> resources,
            ILookup<int, Relation> relationsByParentId, HashSet<ResourceType> types)
        {
            var rootList = roots.Where(x => x != null).ToList();
            var visited = new HashSet<int>(rootList.Select(x => x.Id));
            var pending = new Queue<IResource>(rootList);
            while (pending.Count > 0)
            {
                var parent = pending.Dequeue();
                foreach (var relation in relationsByParentId[parent.Id])
                {
                    if (!resources.TryGetValue(relation.ChildId, out var child) || child == null)
                    {
                        continue;
                    }

                    if ((types != null && !types.Contains(child.Type)) || !visited.Add(child.Id))
                    {
                        continue;
                    }

                    pending.Enqueue(child);
                    yield return child;
                }
            }
        }
    }
}
