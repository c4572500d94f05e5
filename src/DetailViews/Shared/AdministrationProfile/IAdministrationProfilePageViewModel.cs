/*
 * Admin profile page contract: a bindable permission list and whether permissions can be
 * inherited.
 */
using System.ComponentModel;

namespace Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile
{
    public interface IAdministrationProfilePageViewModel
    {
        BindingList<AdministrationPermissionViewModel> Permissions { get; }
        bool SupportsPermissionInheritance { get; }
    }
}
