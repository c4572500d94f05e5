using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.TableViews.Temp
{
    /// <summary>
    /// Arranges the dependency rows as a tree (by their parent ids) and spreads the blockers: an
    /// object that has to be deleted together with one that cannot be deleted cannot be deleted
    /// either.
    /// </summary>
    public class DependencyTreeHelper
    {
        private ILookup<int?, DependencyTreeGridItem> _childrenByParentId;

        /// <summary>
        /// Returns the roots: the rows whose parent is not among the rows.
        /// </summary>
        public List<DependencyTreeGridItem> Build(List<DependencyTreeGridItem> items)
        {
            var ids = new HashSet<int>(items.Select(x => x.Id));
            _childrenByParentId = items.Where(x => x.ParentId != null && ids.Contains(x.ParentId.Value)).ToLookup(x => x.ParentId);
            return items.Where(x => x.ParentId == null || !ids.Contains(x.ParentId.Value)).ToList();
        }

        /// <summary>
        /// Marks as blocked every deletable row on the way from a blocker up to its root.
        /// </summary>
        public void UpdateStatus(List<DependencyTreeGridItem> roots)
        {
            var visited = new HashSet<DependencyTreeGridItem>();
            foreach (var root in roots)
            {
                UpdateStatus(root, visited);
            }
        }

        /// <summary>
        /// Returns true when the row or a row deleted with it blocks the deletion.
        /// </summary>
        private bool UpdateStatus(DependencyTreeGridItem item, HashSet<DependencyTreeGridItem> visited)
        {
            if (!visited.Add(item))
            {
                return false;
            }

            var isBlocking = item.Status == DependencyItemStatus.Blocker;
            if (_childrenByParentId != null)
            {
                foreach (var child in _childrenByParentId[item.Id])
                {
                    // An affected object stays, so what hangs under it does not block its parent.
                    if (UpdateStatus(child, visited) && child.Status != DependencyItemStatus.Affected)
                    {
                        isBlocking = true;
                    }
                }
            }

            if (isBlocking && item.Status == DependencyItemStatus.Deletable)
            {
                item.Status = DependencyItemStatus.Blocked;
            }

            return isBlocking;
        }
    }
}
