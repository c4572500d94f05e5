/*
 * Loads a resource's permissions from a server response into two permission maps, and saves by
 * comparing them. Load fills OriginalPermissionMap and CurrentPermissionMap with identical
 * bindings, refreshes Resources, then resets changes and state; later edits change only the
 * current map. Save diffs the maps in both directions and adds one Permission object to the
 * request for each recipient and resource pair that gained or lost anything.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
  /// <summary>
  /// Base class for detail page view models which view/edit permissions.
  /// </summary>
  public abstract class PermissionsViewModel : BasePermissionsViewModel, ICSObjectPageViewModel
  {
    /// <summary>
    /// Loads the current user permissions for the specified resource into the view model.
    /// </summary>
    /// <param name="resource">The resource we are viewing.</param>
    /// <param name="response">The response from the server.</param>
    public virtual void Load(ICSObject resource, ObjectResult response)
    {
      // The cast throws unless the object implements IResource.
      Resource = (IResource)resource;

      // Both maps and the selection are cleared before loading, so a null response leaves the view
      // model with no permissions.
      CurrentPermissionMap.Clear();
      OriginalPermissionMap.Clear();
      SelectedResource = null;

      if (response != null)
      {
        foreach (var permission in response.GetCsObjects<Permission>())
        {
          // ReSharper disable once AccessToForEachVariableInClosure
          var permission1 = permission;
          // A Permission can carry several user permissions. Each one becomes its own binding and
          // is added to both maps, so a fresh load shows no differences.
          foreach (var perm in permission.GetUserPermissions().Select(x => new PermissionBinding(permission1.RecipientId, permission1.ResourceId, x)))
          {
            OriginalPermissionMap.AddPermission(perm);
            CurrentPermissionMap.AddPermission(perm);
          }
        }
      }

      Csc.Infrastructure.Bindings.Helpers.Reset(Resources, GetResources());

      ResetChanges();
      UpdateState();
    }

    /// <summary>
    /// Saves the settings in the view by filling the UpdateRequest object with the correct System Resources.
    /// </summary>
    public void Save(ICSObject resource, UpdateRequest request)
    {
      // Keyed by recipient and resource, so grants and revokes for the same pair share one
      // Permission object.
      var addObjects = new Dictionary<PermissionKey, Permission>();

      // Bindings in the current map that are missing from the original map are flagged as added.
      foreach (var key in CurrentPermissionMap)
      {
        foreach (var currentPermission in key.Value)
        {
          if (!OriginalPermissionMap.ContainsPermission(currentPermission))
          {
            var pk = new PermissionKey(currentPermission.RecipientId, currentPermission.ResourceId);
            if (!addObjects.TryGetValue(pk, out Permission permission))
            {
              permission = new Permission { RecipientId = pk.Item1, ResourceId = pk.Item2 };
              addObjects.Add(pk, permission);
            }
            permission.SetAddedFlag(currentPermission.Permission);
          }
        }
      }

      // Bindings in the original map that the current map no longer contains are flagged as
      // removed. For example, original CanView and current ViewAndOpen for one pair give one
      // object with ViewAndOpen added and CanView removed.
      foreach (var key in OriginalPermissionMap)
      {
        foreach (var originalPermission in key.Value)
        {
          if (!CurrentPermissionMap.ContainsPermission(originalPermission))
          {
            var pk = new PermissionKey(originalPermission.RecipientId, originalPermission.ResourceId);
            if (!addObjects.TryGetValue(pk, out Permission permission))
            {
              permission = new Permission { RecipientId = pk.Item1, ResourceId = pk.Item2 };
              addObjects.Add(pk, permission);
            }
            permission.SetRemovedFlag(originalPermission.Permission);
          }
        }
      }

      // When the maps match, nothing is added to the request.
      foreach (var permission in addObjects)
      {
        request.UpdateRequestObjects.Add(permission.Value.ToUpdateRequestObject());
      }
    }

    /// <summary>
    /// Requests the permission objects that Load later reads with GetCsObjects&lt;Permission&gt;.
    /// </summary>
    public override void FillObjectRequest(ObjectRequestEx request)
    {
      request.RequestObjectType(CSObjectTypes.Permissions);
    }
  }
}
