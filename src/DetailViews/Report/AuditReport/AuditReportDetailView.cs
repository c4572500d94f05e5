/*
 * Connects the audit report form, whose editors the designer partial lays out, to an
 * AuditReportDetailViewModel when ViewModelBinding is raised. The constructor builds the controls
 * and subscribes, and the handler adds two-way bindings, one one-way binding, the mail server
 * selection, an error manager and caption names for the fields.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Report.AuditReport
{
    public partial class AuditReportDetailView : DetailView
    {
        public AuditReportDetailView()
        {
            InitializeComponent();
            // The bindings are built in the handler rather than here because they need the
            // ViewModel instance.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // This is a hard cast, so any other view model type throws InvalidCastException.
            var viewModel = (AuditReportDetailViewModel)(object)ViewModel;

            // OnPropertyChanged writes each change to the view model as it happens, not only when
            // the editor is validated.
            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, viewModel, x => x.Title,
                null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_minimumReportInterval, x => x.EditValue, viewModel, x => x.MinimumReportInterval,
                null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_enableEmptyReport.Edit, x => x.EditValue, viewModel, x => x.IsEmptyReportEnabled,
                null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_emptyReportInterval, x => x.EditValue, viewModel, x => x.EmptyReportInterval,
                null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            // The interval editor is enabled only while IsEmptyReportEnabled is true, and being
            // one-way, its Enabled state never writes back.
            ControlBindings.AddOneWayBinding(_emptyReportInterval, x => x.Enabled, viewModel, x => x.IsEmptyReportEnabled, null);
            ControlBindings.AddBinding(_automatic.Edit, x => x.EditValue, viewModel, x => x.IsAutomatic,
                null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.BindResourceId(_mailServerId.CscIconTextEditButton.IconTextEdit, viewModel, x => x.MailServerId);
            ControlBindings.AddCommandBinding(_mailServerId.CscIconTextEditButton.SimpleButton, viewModel, x => x.SelectMailServerIdCommand,
                BindingOptions.Enabled, BindingOptions.Visible);
            ControlBindings.AddBinding(_sendTo.Edit, x => x.EditValue, viewModel, x => x.SendTo,
                null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // Each key is a property name, and the two intervals take their captions from their
            // wrappers. The check boxes get no entry.
            viewModel.FieldNames["Title"] = _title.Caption;
            viewModel.FieldNames["MinimumReportInterval"] = _minimumReportIntervalWrapper.Caption;
            viewModel.FieldNames["EmptyReportInterval"] = _emptyReportIntervalWrapper.Caption;
            viewModel.FieldNames["MailServerId"] = _mailServerId.Caption;
            viewModel.FieldNames["SendTo"] = _sendTo.Caption;
        }
    }
}
