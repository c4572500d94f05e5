/*
 * Lays out the run-program action form as a single column of captioned editors and binds them to a
 * RunProgramActionDetailViewModel. The constructor builds and places every control and fills the
 * window-mode lookup, so that list exists before any binding. OnViewModelBinding links each editor
 * to a view-model property and the buttons to commands, and OnViewModelUnbinding clears them
 * again. The action type and its select command come from the parent ActionViewModel.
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
    /// Page of the action that runs a program: action type, title, target, the program's file
    /// path, its arguments and the window mode it starts in.
    /// </summary>
    public class RunProgramActionDetailView : Csc.Views.DetailView
    {
        private readonly TableLayoutPanel _table;
        private readonly CscIconEditBox _actionType;
        private readonly CscTextBox _title;
        private readonly CscIconEditBox _target;
        private readonly CscTextBox _filePath;
        private readonly CscTextBox _arguments;
        private readonly CscLookupEditBox _windowMode;

        public RunProgramActionDetailView()
        {
            _actionType = new CscIconEditBox { Name = "_actionType", Caption = "Action type", IsButtonVisible = true, Dock = DockStyle.Fill };
            _actionType.IconTextEditProperties.ReadOnly = true;
            _title = new CscTextBox { Name = "_title", Caption = "Title", Dock = DockStyle.Fill };
            _target = new CscIconEditBox { Name = "_target", Caption = "Target", IsButtonVisible = true, Dock = DockStyle.Fill };
            _target.IconTextEditProperties.ReadOnly = true;
            _filePath = new CscTextBox { Name = "_filePath", Caption = "File path", Dock = DockStyle.Fill };
            _arguments = new CscTextBox { Name = "_arguments", Caption = "Arguments", Dock = DockStyle.Fill };
            _windowMode = new CscLookupEditBox { Name = "_windowMode", Caption = "Window mode", Dock = DockStyle.Fill };
            // Every box carries its own caption, so one column is enough. RowCount must cover
            // indexes 0 to 5 used below; a new editor needs a higher count and the next index.
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 6, AutoScroll = true };
            _table.Controls.Add(_actionType, 0, 0);
            _table.Controls.Add(_title, 0, 1);
            _table.Controls.Add(_target, 0, 2);
            _table.Controls.Add(_filePath, 0, 3);
            _table.Controls.Add(_arguments, 0, 4);
            _table.Controls.Add(_windowMode, 0, 5);

            SuspendLayout();
            Controls.Add(_table);
            Name = "RunProgramActionDetailView";
            ResumeLayout(false);

            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.ActionDetailView_BindViewModel_NullValuePrompt;

            // The window-mode list is configured once here rather than on each bind, so every view
            // model bound later picks from the same Globals.Lookups entries.
            LookupHelpers.DefaultUi(_windowMode.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_windowMode.LookUpEdit.Properties);
            _windowMode.LookUpEdit.Properties.DataSource = Globals.Lookups.RunProgramWindowModes;

            ViewModelType = typeof(RunProgramActionDetailViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (RunProgramActionDetailViewModel)ViewModel;

            // The action type belongs to the parent ActionViewModel.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, (ActionViewModel)viewModel.ParentViewModel, x => x.ActionType,
                                       x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);

            // The target box is read-only: the target changes only through its button.
            ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);
            // One-way: the box's visibility follows IsTargetAssignable, and hiding it never writes
            // back to the view model.
            ControlBindings.AddOneWayBinding(_target, x => x.Visible, viewModel, x => x.IsTargetAssignable);

            ControlBindings.AddBinding(_filePath.TextEdit, x => x.Text, viewModel, x => x.FilePath);
            ControlBindings.AddBinding(_arguments.TextEdit, x => x.Text, viewModel, x => x.Arguments);
            // EditValue carries the selected lookup value into WindowMode, not the displayed text.
            ControlBindings.AddBinding(_windowMode.Edit, x => x.EditValue, viewModel, x => x.WindowMode);

            // nameof keeps the key in step with the FilePath property if it is renamed; the value
            // is the caption the box shows.
            viewModel.FieldNames[nameof(viewModel.FilePath)] = _filePath.Caption;

            // The error manager takes the same view model the editors are bound to as its data
            // source.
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
