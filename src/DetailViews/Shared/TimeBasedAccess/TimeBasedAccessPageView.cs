/*
 * Binds the schedule field of a page to its view model. The edit box button runs the
 * select-schedule command, the text part shows ScheduleId as a resource, and an error manager uses
 * the view model as its data source. All bindings are cleared on unbinding.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.TimeBasedAccess
{
    using System;
    using System.Windows.Forms;

    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Editors.CustomIconTextEdit;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Garvanex.Shell.Helpers;
    using Garvanex.Shell.Views.Common;

    public partial class TimeBasedAccessPageView : CscXtraView
	{
		public TimeBasedAccessPageView()
		{
			InitializeComponent();

			ViewModelType = typeof(TimeBasedAccessPageViewModel);

			ViewModelBinding += OnViewModelBinding;
			ViewModelUnbinding += OnViewModelUnbinding;
		}

		void OnViewModelBinding(object sender, EventArgs e)
		{
			var viewModel = (TimeBasedAccessPageViewModel)ViewModel;

			ControlBindings.AddCommandBinding(_schedule.CscIconTextEditButton.SimpleButton, viewModel,
				x => x.SelectScheduleCommand, BindingOptions.OneWay, BindingOptions.StartEditOnRedirect);

			ControlBindings.BindResourceId(_schedule.CscIconTextEditButton.IconTextEdit, viewModel,
				x => x.ScheduleId);

			ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this)
			{
				DataSource = ViewModel
			});
		}

		void OnViewModelUnbinding(object sender, EventArgs e)
		{
			ControlBindings.Clear();
		}
    }
}
