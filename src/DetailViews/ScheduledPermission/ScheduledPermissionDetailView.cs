/*
 * Builds the edit form for a scheduled permission and wires it to a
 * ScheduledPermissionDetailViewModel. The constructor only lays out the controls and defers all
 * binding to the ViewModelBinding event. That handler binds the recipient and resource boxes with
 * their select buttons, the date and time parts of both pickers, and the auto-delete box. It then
 * maps field names to control captions and registers an error manager over the view model.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using System;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
    public partial class ScheduledPermissionDetailView : DetailView
    {
        public ScheduledPermissionDetailView() : base()
        {
            InitializeComponent();

            // The handler reads ViewModel, so binding waits for this event instead of running in
            // the constructor.
            ViewModelBinding += ScheduledPermissionDetailView_ViewModelBinding;
        }

        private void ScheduledPermissionDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the view is given any other view model type.
            var viewModel = (ScheduledPermissionDetailViewModel)ViewModel;

            // Each box pairs a read-only text edit bound to the id with a button bound to a select
            // command, whose Enabled and Visible state follow that command.
            ControlBindings.BindResourceId(_recipientId.CscIconTextEditButton.IconTextEdit, viewModel, x => x.RecipientId);
            ControlBindings.AddCommandBinding(_recipientId.CscIconTextEditButton.SimpleButton, viewModel, x => x.SelectRecipientCommand, BindingOptions.Enabled, BindingOptions.Visible);
            ControlBindings.BindResourceId(_resourceId.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ResourceId);
            ControlBindings.AddCommandBinding(_resourceId.CscIconTextEditButton.SimpleButton, viewModel, x => x.SelectResourceCommand, BindingOptions.Enabled, BindingOptions.Visible);

            // The date and time halves bind separately to Date and Time of one shared object and
            // push each edit at once, not on validation.
            ControlBindings.AddBinding(_dateTimeFrom.DateTimeEdit.DateEdit, x => x.EditValue, viewModel.StartDateTime, x => x.Date, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_dateTimeFrom.DateTimeEdit.TimeEdit, x => x.EditValue, viewModel.StartDateTime, x => x.Time, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_dateTimeTo.DateTimeEdit.DateEdit, x => x.EditValue, viewModel.EndDateTime, x => x.Date, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_dateTimeTo.DateTimeEdit.TimeEdit, x => x.EditValue, viewModel.EndDateTime, x => x.Time, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_autoDelete.Edit, x => x.EditValue, viewModel, x => x.AutoDelete, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            // Captions become field names keyed by property name; the date objects get only a
            // "Time" entry.
            viewModel.FieldNames[nameof(viewModel.RecipientId)] = _recipientId.Caption;
            viewModel.FieldNames[nameof(viewModel.ResourceId)] = _resourceId.Caption;
            viewModel.StartDateTime.FieldNames["Time"] = _dateTimeFrom.Caption;
            viewModel.EndDateTime.FieldNames["Time"] = _dateTimeTo.Caption;

            // This is registered last, once every binding and field name exists.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
