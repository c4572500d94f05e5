/*
 * Hosts a severity sub-page and ties it to the matching sub-model of its view model. On binding it
 * hands that sub-model to the child view and registers an error manager over the whole view model.
 * On unbinding it detaches the child and clears every control binding, so anything added to the
 * binding handler needs undoing here.
 */
using System.Diagnostics.CodeAnalysis;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration;

namespace Garvanex.Shell.Views.DetailViews.Server
{
	public partial class AccessControlConfigurationView : CscXtraView
	{
		public AccessControlConfigurationView()
		{
			InitializeComponent();
			ViewModelType = typeof(AccessControlConfigurationViewModel);
			ViewModelBinding += OnViewModelBinding;
			ViewModelUnbinding += OnViewModelUnbinding;
		}
		private void OnViewModelBinding(object sender, System.EventArgs e)
		{
			var viewModel = (AccessControlConfigurationViewModel)ViewModel;

			_severities.ViewModel = viewModel.SeverityPageViewModel;

			ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
		}

		private void OnViewModelUnbinding(object sender, System.EventArgs e)
		{
			_severities.ViewModel = null;
			ControlBindings.Clear();
		}

	}
}
