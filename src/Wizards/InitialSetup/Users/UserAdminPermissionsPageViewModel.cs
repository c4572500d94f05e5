using Csc.Infrastructure.Bindings;
using Csc.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
	/// <summary>
	/// View model for <see cref="UserAdminPermissionsPageView"/>.
	/// </summary>
	[View(typeof(UserAdminPermissionsPageView))]
	public class UserAdminPermissionsPageViewModel: PageViewModel
	{
		/// <summary>
		/// Constructs an instance of <see cref="UserAdminPermissionsPageViewModel"/>.
		/// </summary>
		public UserAdminPermissionsPageViewModel(UserWizardViewModel parent)
		{
			// The list shows the wizard's Users, and the permission editor works on the same
			// wizard's DataSet.
			ListViewModel = new ListViewModel<UserTableItem>(parent.Users);	
			UserAdminPermissionViewModel = new UserAdminPermissionViewModel(parent.DataSet);
			// Keeps the permission editor following the user selected in the list.
			ListViewModel.CurrentChanged += ListViewModel_CurrentChanged;
		}

		/// <summary>
		/// Gets view model for <see cref="ListViewModel"/>.
		/// </summary>
		public ListViewModel<UserTableItem> ListViewModel
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets view model for <see cref="UserAdminPermissionViewModel"/>.
		/// </summary>
		public UserAdminPermissionViewModel UserAdminPermissionViewModel
		{
			get;
			private set;
		}

		private void ListViewModel_CurrentChanged(object sender, System.EventArgs e)
		{
			// With no user selected, the permission editor gets null instead of keeping the
			// previous user.
			UserAdminPermissionViewModel.Current = (ListViewModel.Current != null) ? ListViewModel.Current.User : null;
		}
	}
}
