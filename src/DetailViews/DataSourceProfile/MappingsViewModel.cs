/*
 * Pairs a table of mapping rules with a single editor. The table's current item is shown in the
 * editor, the create command puts a fresh unsaved item there, and the editor's Saved and Cancelled
 * events decide whether that draft joins the table. The table is registered as a sub model so its
 * changes count toward this view model's tracked state. UpdateState runs after every editor event
 * and every selection change.
 */
using System;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    public class MappingsViewModel : ChangeableViewModel
    {
        private readonly DataSourceProfileEditDataContext _context;

        public MappingsViewModel(DataProfileEditor parent, DataSourceProfileEditDataContext context)
        {
            Parent = parent;
            _context = context;
            EditorViewModel = new MappingEditorViewModel(this, context);
            TableViewModel = new MappingsTableViewModel(this);
            RegisterSubModel(() => TableViewModel);

            EditorViewModel.Saved += DirectoryEditorViewModel_Saved;
            EditorViewModel.Cancelled += DirectoryEditorViewModel_Cancelled;
            TableViewModel.CurrentChanged += TableViewModel_CurrentChanged;

            CreateCommand = new HardCommand(ExecuteCreateCommand, CanExecuteCreateCommand);
            // The table receives the same command instance, so its create action and this view
            // model's both run ExecuteCreateCommand.
            TableViewModel.CreateCommand = CreateCommand;
        }

        public ICommand CreateCommand { get; private set; }
        public MappingEditorViewModel EditorViewModel { get; private set; }

        public DataProfileEditor Parent { get; private set; }

        [TrackChanges(TrackChangesDetectionOptions.RegisteredSubModels)]
        public MappingsTableViewModel TableViewModel { get; private set; }

        #region Command execution

        private bool CanExecuteCreateCommand()
        {
            return true;
        }

        private void ExecuteCreateCommand()
        {
            // New items start as variable rules with the regular expression flag on and not
            // changeable; IsNew marks them as drafts that exist only in the editor until saved.
            EditorViewModel.TableItem = new MappingsTableItem(new RuleViewModel(PosConfigRuleFlags.Variable, true, false), _context)
            {
                IsNew = true
            };
        }

        #endregion

        #region Event handling

        private void DirectoryEditorViewModel_Cancelled(object sender, MappingEditorViewModel.EditItemEventArgs e)
        {
            // Cancelling drops any unsaved draft by pointing the editor back at the table's
            // current item.
            EditorViewModel.TableItem = TableViewModel.Current;
            UpdateState();
        }

        private void DirectoryEditorViewModel_Saved(object sender, MappingEditorViewModel.EditItemEventArgs e)
        {
            // A new item is added to the list before IsNew is cleared and it becomes Current; an
            // existing item is already in the table, so only a change notification is raised for
            // it.
            if (e.Item.IsNew)
            {
                TableViewModel.Items.Add(e.Item);
                e.Item.IsNew = false;

                TableViewModel.Current = e.Item;
                TableViewModel.Items.ResetBindings();
            }
            else
            {
                TableViewModel.Current.RaiseChanged();
            }
            UpdateState();
        }

        private void TableViewModel_CurrentChanged(object sender, EventArgs e)
        {
            EditorViewModel.TableItem = TableViewModel.Current;
            UpdateState();
        }

        #endregion
    }
}
