/*
 * Binds the calendar title box to the detail view model when that model is attached, and shows the
 * model's validation errors on this view.
 */
using System;
using Csc.Infrastructure.Bindings;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
	public partial class UserCalendarDetailView : DetailView
	{
		public UserCalendarDetailView()
		{
			InitializeComponent();

			ViewModelBinding += OnViewModelBinding;
		}

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			var viewModel = (UserCalendarDetailViewModel)ViewModel;
			ControlBindings.AddBinding(_title.TextEdit, c => c.EditValue, viewModel, vm => vm.Title);

			// Registers the box caption under the Title key.
			viewModel.FieldNames["Title"] = _title.Caption;

			ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
		}
	}
}
