/*
 * Indexes objects on three levels: each value maps to relation parent ids, each parent id maps to
 * relations compared with RelationComparer.Default, and each relation maps to a set of root ids.
 * AddObject creates missing levels on the way down. RemoveObject removes levels that become empty
 * on the way back up, so no empty set or dictionary is left behind.
 */
using System.Collections.Generic;
using Csc.Data;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews
{
	public class RelatedObjects<T> : Dictionary<T, IDictionary<int, IDictionary<Relation, ISet<int>>>>
	{
		public bool AddObject(T value, Relation relation, int rootId)
		{
			if (!TryGetValue(value, out var sourceParentsToRelations))
			{
				sourceParentsToRelations = new Dictionary<int, IDictionary<Relation, ISet<int>>>();
				Add(value, sourceParentsToRelations);
			}

			if (!sourceParentsToRelations.TryGetValue(relation.ParentId, out var relationsToRootIds))
			{
				relationsToRootIds =
					new Dictionary<Relation, ISet<int>>(RelationComparer.Default);
				sourceParentsToRelations.Add(relation.ParentId, relationsToRootIds);
			}

			if (!relationsToRootIds.TryGetValue(relation, out var rootIds))
			{
				rootIds = new HashSet<int>();
				relationsToRootIds.Add(relation, rootIds);
			}

			// Returns false when this root id is already recorded for the same value and relation.
			return rootIds.Add(rootId);
		}

		public bool RemoveObject(T value, Relation relation, int rootId)
		{
			if (!TryGetValue(value, out var sourceParentsToRelations))
				return false;

			if (!sourceParentsToRelations.TryGetValue(relation.ParentId, out var relationsToRootIds))
				return false;

			if (!relationsToRootIds.TryGetValue(relation, out var rootIds))
				return false;

			var removed = rootIds.Remove(rootId);
			// The order of these checks matters: each level is removed only if the level below it
			// has just become empty. For example, removing the last root id of the only relation
			// under the only parent removes the value entirely.
			if (removed
			    && rootIds.Count == 0
			    && relationsToRootIds.Remove(relation)
			    && relationsToRootIds.Count == 0
			    && sourceParentsToRelations.Remove(relation.ParentId)
			    && sourceParentsToRelations.Count == 0)
			{
				Remove(value);
			}

			return removed;
		}

		public IDictionary<int, IDictionary<Relation, ISet<int>>> GetRelations(T value)
		{
			// Returns null, not an empty dictionary, for an unknown value.
			return TryGetValue(value, out var r) ? r : null;
		}
	}
}
