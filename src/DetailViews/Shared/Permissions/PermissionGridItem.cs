/*
 * Represents one permission row for a resource in the verbs grid. Selection, inheritance state and
 * inheritance sources are not stored here; they are read from and written to the
 * IPermissionSelector model, keyed by the item's PermissionBinding. The constructor puts CanView
 * and ViewAndOpen in group 1 and every other permission in group 0. The static Comparer orders
 * items by group and then by permission value.
 */
using System.Collections.Generic;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Resources;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
  public class PermissionGridItem : ViewModel
  {
    public static readonly IComparer<PermissionGridItem> Comparer = new PermissionGridItemComparer();
    private readonly IPermissionSelector _model;
    private PermissionGridItem _parent;

    public PermissionGridItem(IPermissionSelector model, PermissionBinding permissionBinding, int id, PermissionGridItem parent = null)
    {
      _model = model;
      PermissionBinding = permissionBinding;
      Id = id;
      _parent = parent;
      // An item without a parent gets ParentId 0.
      ParentId = parent?.Id ?? 0;
      // Inside group 1, only CanView gets Autoselect. For example, a ViewAndOpen item gets GroupId
      // 1 and Autoselect false, while any permission outside group 1 keeps GroupId 0 and gets
      // Autoselect true.
      if (PermissionBinding.Permission == UserPermissions.CanView || PermissionBinding.Permission == UserPermissions.ViewAndOpen)
      {
        GroupId = 1;
        Autoselect = PermissionBinding.Permission == UserPermissions.CanView;
      }
      else
      {
        Autoselect = true;
      }
    }

    public int GroupId { get; set; }
    public bool Autoselect { get; set; }
    public int Id { get; }
    public IEnumerable<int> InheritedFrom => _model.GetInheritedFrom(PermissionBinding);
    public bool IsInherited => _model.GetIsInherited(PermissionBinding);

    public bool IsSelected
    {
      get => _model.GetIsSelected(PermissionBinding);
      set => _model.SetIsSelected(PermissionBinding, value);
    }

    public int ParentId { get; private set; }
    public PermissionBinding PermissionBinding { get; }

    [UsedImplicitly]
    public UserPermissions Permission => PermissionBinding.Permission;
    private class PermissionGridItemComparer : IComparer<PermissionGridItem>
    {
      public int Compare(PermissionGridItem x, PermissionGridItem y)
      {
        var r = x.GroupId.CompareTo(y.GroupId);
        return r == 0 ? x.Permission.CompareTo(y.Permission) : r;
      }
    }
  }
}
