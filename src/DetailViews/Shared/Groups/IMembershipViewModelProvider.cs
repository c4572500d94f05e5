/*
 * Exposes the MembershipViewModel behind a group membership page.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.Groups
{
    public interface IMembershipViewModelProvider
    {
        MembershipViewModel MembershipViewModel { get; }
    }
}
