/*
 * Lays out and binds the editor for a Modbus client action. The constructor prepares the
 * data-model and size lookups. The real binding waits until the base view raises ViewModelBinding.
 * The action-type field and its button bind to the parent ActionViewModel, and every other field
 * binds to ModbusClientActionDetailViewModel. The data-model list cleanup and the error manager
 * are both registered with ControlBindings, alongside the bindings themselves.
 */
#region

using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Helpers;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Event;
using Csc.Views;
using DevExpress.XtraEditors.Repository;
using Action = CentralServer.Action;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class ModbusClientActionDetailView : DetailView
    {
        public ModbusClientActionDetailView()
        {
            InitializeComponent();

            ((RepositoryItemTextEdit) _actionType.CscIconTextEditButton.IconTextEdit.Properties).NullValuePrompt = Resources.ActionDetailView_BindViewModel_NullValuePrompt;
            // Both lookups get the shared look and lookup-entry format from LookupHelpers before
            // their data sources are set.
            LookupHelpers.DefaultUi(_dataModel.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_dataModel.LookUpEdit.Properties);
            _dataModel.LookUpEdit.HandleNotInList = true;
            _dataModel.LookUpEdit.HandleEmptyText = true;

            LookupHelpers.DefaultUi(_size.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_size.LookUpEdit.Properties);
            // The size choices are fixed at 1 and 2, each shown through RegisterSizeFormatter. The
            // view model reads a stored size of 0 as 1, so an unset size still lands on an entry.
            _size.LookUpEdit.Properties.DataSource = new[] { 1, 2 }.ToLookupEntryList(x => x, x => x.FormatWith(RegisterSizeFormatter.Default));
            _size.LookUpEdit.HandleNotInList = true;
            _size.LookUpEdit.HandleEmptyText = true;

            // Bindings need the attached view model, so they are deferred to this event instead of
            // being made here.
            ViewModelBinding += OnViewModelBinding;
        }


        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if any other view model type is attached to this view.
            var viewModel = (ModbusClientActionDetailViewModel) ViewModel;
            
            // The action type belongs to the parent ActionViewModel rather than this view model.
            // The same parent supplies the command that lets the user pick a different type.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, (ActionViewModel)viewModel.ParentViewModel, x => x.ActionType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel) viewModel.ParentViewModel).SelectActionTypeCommand, BindingOptions.DisableOnInvalidValue);
            ControlBindings.AddBinding(_title.Edit, x => x.Text, viewModel, x => x.Title);
            ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand, BindingOptions.DisableOnInvalidValue);

            ControlBindings.AddBinding(_address.Edit, x => x.EditValue, viewModel, x => x.Address);
            // The data-model list comes from the view model. The DisposeAction on the next line
            // clears it again when the registered bindings are released.
            _dataModel.LookUpEdit.Properties.DataSource = viewModel.DataModels.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            ControlBindings.Register(new DisposeAction(() => _dataModel.LookUpEdit.Properties.DataSource = null));
            ControlBindings.AddBinding(_dataModel.Edit, x => x.EditValue, viewModel, x => x.DataModel);
            ControlBindings.AddBinding(_size.Edit, x => x.EditValue, viewModel, x => x.Size);
            // The size editor is visible only while IsSizeApplicable is true, which happens for
            // holding and input registers.
            ControlBindings.AddBinding(_size, x => x.Visible, viewModel, x => x.IsSizeApplicable);
            ControlBindings.AddBinding(_value.TextEdit, x => x.EditValue, viewModel, x => x.Value);

            // Each property name is mapped to the caption of its editor in FieldNames.
            viewModel.FieldNames[nameof(ModbusClientActionDetailViewModel.Title)] = _title.Caption;
            viewModel.FieldNames[nameof(ModbusClientActionDetailViewModel.Address)] = _address.Caption;
            viewModel.FieldNames[nameof(ModbusClientActionDetailViewModel.DataModel)] = _dataModel.Caption;
            viewModel.FieldNames[nameof(ModbusClientActionDetailViewModel.Size)] = _size.Caption;
            viewModel.FieldNames[nameof(ModbusClientActionDetailViewModel.Value)] = _value.Caption;


            // The error manager is registered after all bindings and reads property errors from
            // the view model.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
        }
    }
}
