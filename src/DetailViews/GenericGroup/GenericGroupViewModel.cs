/*
 * View model for a group resource of type T that adds pages on top of those registered by
 * ResourceViewModel<T>. The base constructor runs first, so its membership, member and folder
 * pages come before these. A details page is added for every T. The administration profile,
 * time-based access and accessible folders pages are added only when T is UserGroup. For user
 * groups it also refreshes role data before loading, and it exposes the membership page's view
 * model through IMembershipViewModelProvider.
 */
namespace Garvanex.Shell.Views.DetailViews.GenericGroup
{
	using CentralServer;
	using Csc.Data;
	using Garvanex.Shell.Data;
	using Garvanex.Shell.Views.DetailViews.Shared.Groups;

	public class GenericGroupViewModel<T> : ResourceViewModel<T>, IMembershipViewModelProvider where T : class, IResource, new()
	{
		public GenericGroupViewModel()
		{
			var csObjectInfo = ServerModelHelpers.GetCsObjectInfo(typeof(T));

			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));

			if (typeof(T) == typeof(UserGroup))
			{
				PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AdministrationProfile));
				PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.TimeBasedAccess));
				
				// The folders page stays saveable for a new object even when folders are not
				// allowed for the session.
				PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AccessibleFolders)
				{
					IsVisibleDelegate = () => Globals.CurrentSession.IsFoldersAllowed,

					IsSaveableDelegate = () => CsObject.IsNew() || (Globals.CurrentSession.IsFoldersAllowed)
				});
			}
		}

		protected override void BeforeLoad()
		{
			// Let's make sure user-related data, like roles etc, is refreshed
			if (typeof(T) == typeof(UserGroup))
			{
				Globals.CurrentSession.DataReader.Refresh(new[]
				{
					CSObjectTypes.Role
				});
			}
		}

		MembershipViewModel IMembershipViewModelProvider.MembershipViewModel
		{
			get
			{
				// Returns null when no membership page was registered, for example when the base
				// found no membership function or a restriction skipped the page.
				return PageViewModelInfos.ContainsKey(PageViewType.Membership)
					? (MembershipViewModel)PageViewModelInfos[PageViewType.Membership].ViewModel
					: null;
			}
		}
	}
}
