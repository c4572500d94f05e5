using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Page of the action that writes a message to the audit log: action type, title and the
    /// message, which can hold fields from the field menu.
    /// </summary>
    public class WriteToAuditLogActionDetailView : Csc.Views.DetailView
    {
        private readonly TableLayoutPanel _table;
        private readonly CscIconEditBox _actionType;
        private readonly CscTextBox _title;
        private readonly CscMemoBox _logMessage;

        public WriteToAuditLogActionDetailView()
        {
            _actionType = new CscIconEditBox { Name = "_actionType", Caption = "Action type", Dock = DockStyle.Fill };
            _title = new CscTextBox { Name = "_title", Caption = "Title", Dock = DockStyle.Fill };
            _logMessage = new CscMemoBox { Name = "_logMessage", Caption = "Message", Dock = DockStyle.Fill };
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            _table.Controls.Add(_actionType, 0, 0);
            _table.Controls.Add(_title, 0, 1);
            _table.Controls.Add(_logMessage, 0, 2);

            SuspendLayout();
            Controls.Add(_table);
            Name = "WriteToAuditLogActionDetailView";
            ResumeLayout(false);

            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.ActionDetailView_BindViewModel_NullValuePrompt;

            // The menu and the popup use the same field map, so they offer the same fields.
            FieldMenu.CreateAndAttach(_logMessage.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.FieldMap));
            FieldPopupManager.Create(this, FieldMenu.GetFieldMap(FieldMenuPopupType.FieldMap)).Register(_logMessage.MemoEdit);

            ViewModelType = typeof(WriteToAuditLogActionDetailViewModel);
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (WriteToAuditLogActionDetailViewModel)ViewModel;

            // The action type belongs to the parent ActionViewModel.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, (ActionViewModel)viewModel.ParentViewModel, x => x.ActionType,
                                       x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);
            ControlBindings.AddBinding(_logMessage.MemoEdit, x => x.Text, viewModel, x => x.LogMessage);

            // Shows the view model's validation errors, such as an empty message, on the editors.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
