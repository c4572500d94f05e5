/*
 * Binds the RiscoLightSys configuration editor's five text boxes to a
 * RiscoLightSysConfigViewModel. The constructor declares the view model type and hooks the binding
 * events. Binding wires each edit to its property, records captions and registers an error
 * manager. Unbinding clears the bindings again.
 */
using Garvanex.Shell.Properties;
using System;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using CentralServer;
using View = Csc.Infrastructure.Bindings.ViewAttribute;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.RiscoLightSys
{
    /// <summary>
    /// View of RiscoLightSys access control configuration.
    /// </summary>
    public partial class RiscoLightSysConfigView : CscXtraView
    {
        public RiscoLightSysConfigView()
        {
            InitializeComponent();

            ViewModelType = typeof(RiscoLightSysConfigViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast assumes the attached view model has the type declared in the constructor;
            // any other type throws InvalidCastException.
            var viewModel = (RiscoLightSysConfigViewModel)ViewModel;

            ControlBindings.AddBinding(_host.Edit, x => x.EditValue, viewModel, x => x.Host);
            ControlBindings.AddBinding(_port.Edit, x => x.EditValue, viewModel, x => x.Port);
            ControlBindings.AddBinding(_remoteId.Edit, x => x.EditValue, viewModel, x => x.RemoteId);
            ControlBindings.AddBinding(_remoteAccessCode.Edit, x => x.EditValue, viewModel, x => x.RemoteAccessCode);
            ControlBindings.AddBinding(_commandTimeOut.TextEdit, x => x.EditValue, viewModel, x => x.CommandTimeout);

            // Maps each bound property's name to the caption of its text box, and nameof keeps
            // each key in step if a property is renamed.
            viewModel.FieldNames[nameof(RiscoLightSysConfigViewModel.Host)] = _host.Caption;
            viewModel.FieldNames[nameof(RiscoLightSysConfigViewModel.Port)] = _port.Caption;
            viewModel.FieldNames[nameof(RiscoLightSysConfigViewModel.RemoteAccessCode)] = _remoteAccessCode.Caption;
            viewModel.FieldNames[nameof(RiscoLightSysConfigViewModel.RemoteId)] = _remoteId.Caption;
            viewModel.FieldNames[nameof(RiscoLightSysConfigViewModel.CommandTimeout)] = _commandTimeOut.Caption;

            // The error manager gets the view model as its data source, so errors from the view
            // model's validation rules can be shown against this view.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Empties ControlBindings, so a later ViewModelBinding adds its bindings afresh rather
            // than on top of old ones.
            ControlBindings.Clear();
        }
    }
}
