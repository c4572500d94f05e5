/*
 * Builds the mail action form as one column of five captioned editors and binds them to a
 * SendMailActionDetailViewModel. The constructor attaches field menus to subject and body and
 * registers both with one field popup manager, so fields can be inserted into either. Binding
 * links the action type through the parent ActionViewModel, and binds title, recipients, subject
 * and body as text. Unbinding clears all of these bindings.
 */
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
    /// Page of the action that sends a mail: action type, title, recipients, subject and body;
    /// subject and body can hold fields from the field menu.
    /// </summary>
    public class SendMailActionDetailView : Csc.Views.DetailView
    {
        private readonly TableLayoutPanel _table;
        private readonly CscIconEditBox _actionType;
        private readonly CscTextBox _title;
        private readonly CscTextBox _to;
        private readonly CscMemoBox _subject;
        private readonly CscMemoBox _body;

        public SendMailActionDetailView()
        {
            _actionType = new CscIconEditBox { Name = "_actionType", Caption = "Action type", Dock = DockStyle.Fill };
            _title = new CscTextBox { Name = "_title", Caption = "Title", Dock = DockStyle.Fill };
            _to = new CscTextBox { Name = "_to", Caption = "To", Dock = DockStyle.Fill };
            _subject = new CscMemoBox { Name = "_subject", Caption = "Subject", Dock = DockStyle.Fill };
            _body = new CscMemoBox { Name = "_body", Caption = "Body", Dock = DockStyle.Fill };
            // Five rows for indexes 0 to 4; a new editor needs a higher RowCount and the next
            // index.
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 5, AutoScroll = true };
            _table.Controls.Add(_actionType, 0, 0);
            _table.Controls.Add(_title, 0, 1);
            _table.Controls.Add(_to, 0, 2);
            _table.Controls.Add(_subject, 0, 3);
            _table.Controls.Add(_body, 0, 4);

            SuspendLayout();
            Controls.Add(_table);
            Name = "SendMailActionDetailView";
            ResumeLayout(false);

            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.ActionDetailView_BindViewModel_NullValuePrompt;

            // Subject and body share the field map, so both offer the same fields.
            FieldMenu.CreateAndAttach(_subject.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.FieldMap));
            FieldMenu.CreateAndAttach(_body.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.FieldMap));
            // One popup manager serves both memos; each Register call adds one memo to it.
            var popupManager = FieldPopupManager.Create(this, FieldMenu.GetFieldMap(FieldMenuPopupType.FieldMap));
            popupManager.Register(_subject.MemoEdit);
            popupManager.Register(_body.MemoEdit);

            ViewModelType = typeof(SendMailActionDetailViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (SendMailActionDetailViewModel)ViewModel;

            // The action type belongs to the parent ActionViewModel.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, (ActionViewModel)viewModel.ParentViewModel, x => x.ActionType,
                                       x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);
            // The recipients are bound as plain text, so the view model receives whatever string
            // the box holds.
            ControlBindings.AddBinding(_to.TextEdit, x => x.Text, viewModel, x => x.To);
            ControlBindings.AddBinding(_subject.MemoEdit, x => x.Text, viewModel, x => x.Subject);
            ControlBindings.AddBinding(_body.MemoEdit, x => x.Text, viewModel, x => x.Body);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes what OnViewModelBinding added, so a later bind starts from an empty set of
            // bindings.
            ControlBindings.Clear();
        }
    }
}
