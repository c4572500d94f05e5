using Csc.Data;
using System.Collections.Generic;

using CentralServer;

using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
  /// <summary>
  /// Defines a mapping of resource IDs to user permissions, to collections of inherited permission relations that have enabled the user permission.
  /// </summary>
  public class InheritedPermissionsMap : Dictionary<int, IDictionary<UserPermissions, IDictionary<int, IDictionary<Relation, ISet<int>>>>>
  {
    /// <summary>
    /// Registers a permission given a permission binding, a relation, and a root resource
    /// </summary>
    /// <param name="permission">The permission to set</param>
    /// <param name="source">The relation that defines the path from the top level of the tree to the item it was set on.</param>
    /// <param name="rootId">The id of the child in the relation that the permission was set on.</param>
    public bool AddPermission(PermissionBinding permission, Relation source, int rootId)
    {
      // Nesting runs resource id, then permission, then parent id, then relation, then root ids;
      // missing levels are created on the way down.
      IDictionary<UserPermissions, IDictionary<int, IDictionary<Relation, ISet<int>>>> permissionMap;
      if (!TryGetValue(permission.ResourceId, out permissionMap))
      {
        permissionMap = new Dictionary<UserPermissions, IDictionary<int, IDictionary<Relation, ISet<int>>>>();
        Add(permission.ResourceId, permissionMap);
      }

      IDictionary<int, IDictionary<Relation, ISet<int>>> byParentId;
      if (!permissionMap.TryGetValue(permission.Permission, out byParentId))
      {
        byParentId = new Dictionary<int, IDictionary<Relation, ISet<int>>>();
        permissionMap.Add(permission.Permission, byParentId);
      }

      IDictionary<Relation, ISet<int>> mapper;
      if (!byParentId.TryGetValue(source.ParentId, out mapper))
      {
        // Relation keys here are matched through RelationComparer.Default, not Relation's own
        // equality, and RemovePermission looks them up in this same dictionary.
        mapper = new Dictionary<Relation, ISet<int>>(RelationComparer.Default);
        byParentId.Add(source.ParentId, mapper);
      }

      ISet<int> inheritedFrom;
      if (!mapper.TryGetValue(source, out inheritedFrom))
      {
        inheritedFrom = new SortedSet<int>();
        mapper.Add(source, inheritedFrom);
      }

      // Returns false when this root id is already recorded for the same resource, permission and
      // relation. The sorted set keeps root ids ascending.
      return inheritedFrom.Add(rootId);
    }

    /// <summary>
    /// Removes a permission binding given the relation and root ID.
    /// </summary>
    /// <remarks>There are clean ups happening for intermediary relation data structures, meaning that the removing the last root ID could actually clean up relations if they no longer 
    /// serve any purpose (ie. do not contain any other root IDs).</remarks>
    public bool RemovePermission(PermissionBinding permission, Relation source, int rootId)
    {
      IDictionary<UserPermissions, IDictionary<int, IDictionary<Relation, ISet<int>>>> permissionMap;

      // A missing level at any depth returns false and leaves the map unchanged.
      if (!TryGetValue(permission.ResourceId, out permissionMap))
      {
        return false;
      }

      IDictionary<int, IDictionary<Relation, ISet<int>>> byParentId;

      if (!permissionMap.TryGetValue(permission.Permission, out byParentId))
      {
        return false;
      }

      IDictionary<Relation, ISet<int>> mapper;
      if (!byParentId.TryGetValue(source.ParentId, out mapper))
      {
        return false;
      }

      ISet<int> inheritedFrom;

      if (!mapper.TryGetValue(source, out inheritedFrom))
      {
        return false;
      }

      var modified = inheritedFrom.Remove(rootId);

      // Housekeeping to clean up empty nodes
      if (modified)
      {
        // The && chain short-circuits, so a level is removed only after the level below it
        // emptied. Example: if the relation still shares its parent id with another relation,
        // clean-up stops after mapper.Remove(source), and the resource entry stays.
        if (inheritedFrom.Count == 0
            && mapper.Remove(source) && mapper.Count == 0
            && byParentId.Remove(source.ParentId) && byParentId.Count == 0
            && permissionMap.Remove(permission.Permission) && permissionMap.Count == 0)
        {
          this.Remove(permission.ResourceId);
        }
      }

      return modified;
    }

    /// <summary>
    /// Gets the relations that the permission is inherited through.
    /// </summary>
    /// <remarks>The return value has the key = parent ID, value = set of relations that inherited the permission.</remarks>
    public IDictionary<int, IDictionary<Relation, ISet<int>>> GetRelations(PermissionBinding permission)
    {
      IDictionary<UserPermissions, IDictionary<int, IDictionary<Relation, ISet<int>>>> permissionMap;
      IDictionary<int, IDictionary<Relation, ISet<int>>> r;
      // Returns null, not an empty dictionary, when the resource or the permission has no entry,
      // so callers must check for null.
      return TryGetValue(permission.ResourceId, out permissionMap) && permissionMap.TryGetValue(permission.Permission, out r) ? r : null;
    }

    public bool ContainsPermission(PermissionBinding permission)
    {
      IDictionary<UserPermissions, IDictionary<int, IDictionary<Relation, ISet<int>>>> permissionMap;
      return TryGetValue(permission.ResourceId, out permissionMap) && permissionMap.ContainsKey(permission.Permission);
    }
  }
}
