/*
 * Permission editing contracts: IPermissionSelector answers per-permission selection and
 * inheritance, and IPermissionsViewModel adds a resource list with a current selection and
 * per-resource checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CentralServer;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    public interface IPermissionSelector
    {
        bool GetIsSelected(PermissionBinding userPermission);
        void SetIsSelected(PermissionBinding userPermission, bool value);

        bool GetIsInherited(PermissionBinding userPermission);
        IEnumerable<int> GetInheritedFrom(PermissionBinding userPermission);

        BindingList<PermissionGridItem> PermissionGridItems { get; }
    }

    /// <summary>
    /// GetIsSelected and GetIsInherited are overloaded here for IResource alongside the
    /// PermissionBinding versions inherited from IPermissionSelector.
    /// </summary>
    public interface IPermissionsViewModel : ICommandViewModel, IPermissionSelector
    {
        BindingList<IResource> Resources { get; }
        IResource SelectedResource { get; set; }
        bool SupportsPermissionInheritance { get; }
        bool GetIsSelected(IResource resource);
        bool GetIsInherited(IResource resource);

        event EventHandler ResourcesUpdated;
    }
}
