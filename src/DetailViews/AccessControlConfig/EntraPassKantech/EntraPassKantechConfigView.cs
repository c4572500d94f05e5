/*
 * Binds the EntraPass configuration editor's controls to its view model. The constructor names the
 * view model type and hooks the binding and unbinding events. When a view model is bound, each
 * editor is bound to one view model property, and edits are pushed into the view model as they
 * change. The editors' captions are then stored in the view model's FieldNames, and an error
 * manager watching the view model is registered alongside the bindings. Unbinding clears what the
 * binding handler registered.
 */
using System;
using System.Windows.Forms;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.EntraPassKantech
{
    public partial class EntraPassKantechConfigView : Garvanex.Controls.Controls.CscXtraView
    {
        public EntraPassKantechConfigView()
        {
            InitializeComponent();

            ViewModelType = typeof(EntraPassKantechConfigViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast assumes the bound view model is the type set as ViewModelType in the
            // constructor.
            var vm = (EntraPassKantechConfigViewModel) ViewModel;
            
            ControlBindings.AddBinding(_host.Edit, c => c.EditValue, vm, vmp => vmp.Host, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_port.Edit, c => c.EditValue, vm, vmp => vmp.Port, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_username.Edit, c => c.EditValue, vm, vmp => vmp.Username, DataSourceUpdateMode.OnPropertyChanged);
            // The password editor binds to the PasswordBlock sub-model rather than to the view
            // model: the check box drives IsPasswordSet and the text edit drives Password1. The
            // second text edit is left unbound because the re-enter box is disabled in the
            // designer.
            ControlBindings.AddBinding(_password.CheckEdit, c => c.EditValue, vm.PasswordBlock, pb => pb.IsPasswordSet.Value, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_password.TextEdit, c => c.EditValue, vm.PasswordBlock, pb => pb.Password1.Value, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_apiKey.Edit, c => c.EditValue, vm, vmp => vmp.ConnectedProgramKey, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_tempUnlockTime.Edit, c => c.EditValue, vm, vmp => vmp.TempUnlockTime, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_https.Edit, c => c.EditValue, vm, vmp => vmp.Secure, DataSourceUpdateMode.OnPropertyChanged);

            // The keys are the view model's property names. The values are the captions the
            // designer loaded from resources.
            vm.FieldNames["Host"] = _host.Caption;
            vm.FieldNames["Port"] = _port.Caption;
            vm.FieldNames["Username"] = _username.Caption;
            vm.FieldNames["TempUnlockTime"] = _tempUnlockTime.Caption;
            vm.FieldNames["ConnectedProgramKey"] = _apiKey.Caption;

            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = vm });
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Runs on unbinding, so a later rebind starts from an empty set instead of adding
            // duplicate bindings.
            ControlBindings.Clear();
        }
    }
}
