using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
	/// <summary>
	/// Represents a view for user admin permissions page.
	/// </summary>
	public partial class UserAdminPermissionsPageView : CscXtraView
	{
		/// <summary>
		/// Constructs instance of <see cref="UserAdminPermissionsPageView"/>.
		/// </summary>
		public UserAdminPermissionsPageView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Gets <see cref="UserAdminPermissionsPageViewModel"/>.
		/// </summary>
		public UserAdminPermissionsPageViewModel PagePageViewModel
		{
			// Throws InvalidCastException if the assigned view model is of another type.
			get { return (UserAdminPermissionsPageViewModel)ViewModel; }
		}

		/// <summary>
		/// Binds view to the view model.
		/// </summary>
		protected override void BindViewModel()
		{
			_listView.ViewModel = PagePageViewModel.ListViewModel;
			
			_administrationProfile.ViewModel = PagePageViewModel.UserAdminPermissionViewModel;
			// Each bind adds this handler, so UnbindViewModel must remove it or a rebind would
			// attach it twice.
			_header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
		}

		private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
		{
		}

		/// <summary>
		/// Unbinds view from the view model.
		/// </summary>
		protected override void UnbindViewModel()
		{
			// Child views are detached before the bindings are cleared.
			_listView.ViewModel = null;

			_administrationProfile.ViewModel = null;
			_header.SearchControl.SearchTextChanged -= SearchControl_SearchTextChanged;
			ControlBindings.Clear();
		}
	}
}
