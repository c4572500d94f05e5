/*
 * Edit form for a control panel's title, enabled flag and server. When a view model is attached,
 * it binds the controls both ways to a ControlPanelDetailViewModel, connects the server picker
 * button to that view model's command, and registers an error manager for validation display.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Properties;
using Garvanex.Shell.Helpers;
using Csc.Views;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.ControlPanel
{
	public partial class ControlPanelDetailView : DetailView
	{
		public ControlPanelDetailView()
		{
			InitializeComponent();
			ViewModelBinding += OnViewModelBinding;
			// The server editor starts hidden, but its bindings below are still set up.
			_server.Visible = false;
		}

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			var vm = (ControlPanelDetailViewModel)ViewModel;

			// OnPropertyChanged pushes every edit into Title right away, so validation follows the
			// user's typing instead of waiting for focus to leave the field.
			ControlBindings.AddBinding(
				control: _title.TextEdit,
				controlProperty: x => x.EditValue,
				viewModel: vm,
				viewModelProperty: x => x.Title,
				formatter: null,
				parser: null,
				updateMode: DataSourceUpdateMode.OnPropertyChanged,
				ignoreMode: false);

			ControlBindings.AddBinding(
				control: _enabled.Edit,
				controlProperty: x => x.EditValue,
				viewModel: vm,
				viewModelProperty: x => x.IsEnabled,
				formatter: null,
				parser: null,
				updateMode: DataSourceUpdateMode.OnPropertyChanged,
				ignoreMode: false);

			ControlBindings.BindResourceId(
				textEdit: _server.CscIconTextEditButton.IconTextEdit,
				vm: vm,
				viewModelPropertySelector: x => x.ServerId);

			ControlBindings.AddCommandBinding(_server.CscIconTextEditButton.SimpleButton, vm, x => x.SelectServerCommand, Csc.Infrastructure.Bindings.Commands.BindingOptions.BindId, Csc.Infrastructure.Bindings.Commands.BindingOptions.BindCommandEnabledState);

			// Maps property names to the captions shown beside each editor.
			vm.FieldNames[nameof(ControlPanelDetailViewModel.Title)] = _title.Caption;
			vm.FieldNames[nameof(ControlPanelDetailViewModel.ServerId)] = _server.Caption;

			ControlBindings.Register(
				new DxPropertyErrorManager(this)
				{
					DataSource = ViewModel
				});
		}
	}
}
