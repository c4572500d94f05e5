/*
 * Binds the page's editors to the SecurityZoneConfigViewModel reached through the page view
 * model's ParentViewModel. The constructor hooks the binding events. OnViewModelBinding wires the
 * fields, selection buttons, captions and an error manager, and OnViewModelUnbinding clears
 * ControlBindings again.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.SecurityZoneConfig
{
	public partial class SecurityZoneConfigDetailPageView : CscXtraView
	{
		public SecurityZoneConfigDetailPageView()
		{
			InitializeComponent();

			ViewModelType = typeof(GarvanexPageViewModel);
			ViewModelBinding += OnViewModelBinding;
			ViewModelUnbinding += OnViewModelUnbinding;
		}

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			// The page's own ViewModel is a GarvanexPageViewModel and the edited fields live on
			// its parent, so a parent of any other type makes this cast throw.
			SecurityZoneConfigViewModel vm = (SecurityZoneConfigViewModel)((GarvanexPageViewModel)ViewModel).ParentViewModel;

			// Title is two-way and pushes each keystroke to the view model. SystemId below is
			// one-way because its setter is private and only the selection command changes it.
			ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, vm, x => x.Title, updateMode: DataSourceUpdateMode.OnPropertyChanged);

			ControlBindings.BindResourceId(_accessControlId.CscIconTextEditButton.IconTextEdit, vm, x => x.AccessControlConfigId);
			ControlBindings.AddCommandBinding(_accessControlId.CscIconTextEditButton.SimpleButton, vm, x => x.SelectAccessControlConfigIdCommand, BindingOptions.VisibilityPrepare, BindingOptions.Write);

			ControlBindings.AddOneWayBinding(_systemId.CscIconTextEditButton.IconTextEdit, x => x.Text, vm, x => x.SystemId, x => x);
			ControlBindings.AddCommandBinding(_systemId.CscIconTextEditButton.SimpleButton, vm, x => x.SelectSystemIdCommand, BindingOptions.VisibilityPrepare, BindingOptions.Write);

			ControlBindings.BindResourceId(_channelId.CscIconTextEditButton.IconTextEdit, vm, x => x.ChannelId);
			ControlBindings.AddCommandBinding(_channelId.CscIconTextEditButton.SimpleButton, vm, x => x.SelectChannelIdCommand, BindingOptions.VisibilityPrepare, BindingOptions.Write);

			vm.FieldNames[nameof(vm.Title)] = _title.Caption;

			vm.FieldNames[nameof(vm.AccessControlConfigId)] = _accessControlId.Caption;

			vm.FieldNames[nameof(vm.SystemId)] = _systemId.Caption;

			vm.FieldNames[nameof(vm.ChannelId)] = _channelId.Caption;

			// The error manager takes vm as its data source and is registered with ControlBindings
			// alongside the bindings above.
			var provider = new DxPropertyErrorManager(this) { DataSource = vm };

			ControlBindings.Register(provider);
		}

		private void OnViewModelUnbinding(object sender, EventArgs e)
		{
			ControlBindings.Clear();
		}
	}
}
