/*
 * Builds a one-column page of three editors in code and binds it to a DefaultActionDetailViewModel
 * when the base view raises ViewModelBinding. The action type is read from and changed on the
 * parent ActionViewModel, while the title and the target belong to this view model. An error
 * manager registered with the bindings shows the view model's property errors.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Page of an action that has no editor of its own: its type, title and target.
    /// </summary>
    public class DefaultActionDetailView : CscXtraView
    {
        private readonly TableLayoutPanel _table;
        private readonly CscIconEditBox _actionType;
        private readonly CscTextBox _title;
        private readonly CscIconEditBox _target;

        public DefaultActionDetailView()
        {
            _actionType = new CscIconEditBox { Name = "_actionType", Caption = "Action type", Dock = DockStyle.Fill };
            _title = new CscTextBox { Name = "_title", Caption = "Title", Dock = DockStyle.Fill };
            _target = new CscIconEditBox { Name = "_target", Caption = "Target", Dock = DockStyle.Fill, IsButtonVisible = true };
            // The target text is read-only; it changes only through the button, which runs
            // ChangeTargetCommand.
            _target.IconTextEditProperties.ReadOnly = true;
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            _table.Controls.Add(_actionType, 0, 0);
            _table.Controls.Add(_title, 0, 1);
            _table.Controls.Add(_target, 0, 2);

            SuspendLayout();
            Controls.Add(_table);
            Name = "DefaultActionDetailView";
            ResumeLayout(false);

            // Shows a prompt in the action type box while it holds no value.
            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Garvanex.Shell.Properties.Resources.ActionDetailView_BindViewModel_NullValuePrompt;

            ViewModelType = typeof(DefaultActionDetailViewModel);
            ViewModelBinding += DefaultActionDetailView_ViewModelBinding;
            ViewModelUnbinding += DefaultActionDetailView_ViewModelUnbinding;
        }

        private void DefaultActionDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = (DefaultActionDetailViewModel)ViewModel;

            // The action type lives on the parent view model, which must be an ActionViewModel for
            // the casts to succeed, and it is shown through the enum display name formatter.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                (ActionViewModel)vm.ParentViewModel, x => x.ActionType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton,
                ((ActionViewModel)vm.ParentViewModel).SelectActionTypeCommand, BindingOptions.UseAlways);
            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, vm, x => x.Title);
            // System actions get a read-only title, because IsSystem drives the editor's ReadOnly.
            ControlBindings.AddBinding(_title.Edit, x => x.ReadOnly, vm, x => x.IsSystem);
            ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, vm, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton, vm.ChangeTargetCommand,
                BindingOptions.UseAlways);
            // The error manager takes the view model as its data source and is registered with
            // ControlBindings like the other bindings.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
        }

        private void DefaultActionDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }
    }
}
