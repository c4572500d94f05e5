/*
 * Binds the device form's controls to a DeviceDetailViewModel when ViewModelBinding fires. Title
 * and hardware id edit two ways, while the model, server and external-code boxes show view-model
 * values and run its commands from their buttons. Row visibility follows the enabled features and
 * the chosen device model, and an error manager plus field captions tie validation to the
 * controls.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    public partial class DeviceDetailView : Csc.Views.DetailView
	{
        public DeviceDetailView()
        {
            InitializeComponent();

            // All binding waits for this event, since the handler reads ViewModel.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // A view model of any other type makes this cast throw.
            DeviceDetailViewModel vm = (DeviceDetailViewModel)ViewModel;

            ControlBindings.AddBinding(_titleDetailedTextbox, x => x.Enabled, vm, x => x.IsTitleEditable, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, vm, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddOneWayBinding(_modelEdit.CscIconTextEditButton.IconTextEdit, x => x.Text, vm, x => x.DeviceModelName);
            ControlBindings.AddOneWayBinding<Controls.Controls.CscIconTextEdit, object, DeviceDetailViewModel, System.Drawing.Image>(_modelEdit.CscIconTextEditButton.IconTextEdit, x => x.Image, vm, x => x.DeviceModelImage);
            
            ControlBindings.AddCommandBinding(_modelEdit.CscIconTextEditButton.SimpleButton, vm.SelectDeviceModelCommand);

            // A ParentId of 0 shows Properties.Resources.None, and any other id is shown through
            // the resource display-name formatter.
            ControlBindings.AddOneWayBinding<Controls.Controls.CscIconTextEdit, object, DeviceDetailViewModel, int>(_server.CscIconTextEditButton.IconTextEdit, x => x.EditValue, vm, x => x.ParentId, x => x == 0 ? Properties.Resources.None : x.FormatWith(Shell.Globals.Formatters.ResourceDisplayNameFormatter));
            // A nonzero ParentId gets a 16-pixel icon from the session cache's resource type, and
            // 0 clears the icon.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding<Controls.Controls.CscIconTextEdit, object, DeviceDetailViewModel, int>(_server.CscIconTextEditButton.IconTextEdit, x => x.Image, vm, x => x.ParentId, x => x != 0 ? ImageHelper.GetImage16(x.GetResourceImageType(Shell.Globals.CurrentSession.DataReader.Cache)) : null);
            // Exposes the server command's state as a Value property, which drives _server.Enabled
            // below.
            var parentBinding = new CommandToPropertyWrapper(vm.SelectServerCommand, ControlBindings.Owner);
            ControlBindings.Register(parentBinding);

            ControlBindings.AddNotifyPropertyChangedBinding(_server, x => x.Enabled, parentBinding, x => x.Value, x => x, x => x, ControlUpdateMode.OnPropertyChanged, ControlUpdateMode.OnPropertyChanged);
            ControlBindings.AddCommandBinding(_server.CscIconTextEditButton.SimpleButton, vm.SelectServerCommand);

            ControlBindings.AddBinding(_hardwareId.TextEdit, x => x.Text, vm, x => x.HardwareId, DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddOneWayBinding(_externalSourceCode.CscIconTextEditButton.IconTextEdit, x => x.Text, vm, x => x.ExternalSourceCode);
            ControlBindings.AddCommandBinding(_externalSourceCode.CscIconTextEditButton.SimpleButton, vm.GenerateExternalSourceCodeCommand);

            

            // The external-code row shows only for a non-null DeviceModel whose IsExternalSource
            // is true, and this is rechecked each time DeviceModel changes.
            ControlBindings.AddActionBinding(this, vm, x => x.DeviceModel, (view, model) => _externalSourceCode.Visible = vm.DeviceModel?.IsExternalSource() == true);
            // Checked once here, so a feature change does not update it later.
            _server.Visible = Shell.Globals.Features.Contains(Feature.Tree);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });

            // Maps property names to on-screen captions so the view model can name fields by their
            // labels.
            vm.FieldNames[nameof(vm.Title)] = _titleDetailedTextbox.Caption;
            vm.FieldNames[nameof(vm.DeviceModelName)] = _modelEdit.Caption;
        }
	}
}
