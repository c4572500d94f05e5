/*
 * Builds the SNMP trap action form as one column of five captioned editors and binds them to a
 * SnmpTrapActionDetailViewModel. The constructor only creates and places controls.
 * OnViewModelBinding binds the action type through the parent ActionViewModel, the title, the
 * target with its button and visibility, host and port. It then records the host and port captions
 * in FieldNames and registers the error manager. OnViewModelUnbinding clears the bindings, so each
 * bind pairs with one clear.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Page of the action that sends an SNMP trap message: action type, title, target and the
    /// host and port of the trap receiver.
    /// </summary>
    public class SnmpTrapActionDetailView : Csc.Views.DetailView
    {
        private readonly TableLayoutPanel _table;
        private readonly CscIconEditBox _actionType;
        private readonly CscTextBox _title;
        private readonly CscIconEditBox _target;
        private readonly CscTextBox _host;
        private readonly CscTextBox _port;

        public SnmpTrapActionDetailView()
        {
            _actionType = new CscIconEditBox { Name = "_actionType", Caption = "Action type", IsButtonVisible = true, Dock = DockStyle.Fill };
            _actionType.IconTextEditProperties.ReadOnly = true;
            _title = new CscTextBox { Name = "_title", Caption = "Title", Dock = DockStyle.Fill };
            _target = new CscIconEditBox { Name = "_target", Caption = "Target", IsButtonVisible = true, Dock = DockStyle.Fill };
            _target.IconTextEditProperties.ReadOnly = true;
            _host = new CscTextBox { Name = "_host", Caption = "Host", Dock = DockStyle.Fill };
            _port = new CscTextBox { Name = "_port", Caption = "Port", Dock = DockStyle.Fill };
            // Five rows for indexes 0 to 4; a new editor needs a higher RowCount and the next
            // index.
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 5, AutoScroll = true };
            _table.Controls.Add(_actionType, 0, 0);
            _table.Controls.Add(_title, 0, 1);
            _table.Controls.Add(_target, 0, 2);
            _table.Controls.Add(_host, 0, 3);
            _table.Controls.Add(_port, 0, 4);

            SuspendLayout();
            Controls.Add(_table);
            Name = "SnmpTrapActionDetailView";
            ResumeLayout(false);

            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.ActionDetailView_BindViewModel_NullValuePrompt;

            ViewModelType = typeof(SnmpTrapActionDetailViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (SnmpTrapActionDetailViewModel)ViewModel;

            // The action type belongs to the parent ActionViewModel.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, (ActionViewModel)viewModel.ParentViewModel, x => x.ActionType,
                                       x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);

            // The target box is read-only: the target changes only through its button.
            ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);
            // One-way: the target box is shown only while IsTargetAssignable is true, and hiding
            // it writes nothing back.
            ControlBindings.AddOneWayBinding(_target, x => x.Visible, viewModel, x => x.IsTargetAssignable);

            ControlBindings.AddBinding(_host.TextEdit, x => x.Text, viewModel, x => x.Host);
            // Port binds EditValue rather than Text, so the view model gets the editor's value
            // instead of its display string.
            ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, viewModel, x => x.Port);

            // nameof keys follow property renames; each maps a property name to the caption its
            // editor shows.
            viewModel.FieldNames[nameof(viewModel.Host)] = _host.Caption;
            viewModel.FieldNames[nameof(viewModel.Port)] = _port.Caption;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes what OnViewModelBinding added, so a later bind starts from an empty set of
            // bindings.
            ControlBindings.Clear();
        }
    }
}
