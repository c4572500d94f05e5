/*
 * Drives the user-group detail page: a table of groups beside an editor for one group. Selecting a
 * row loads it into the editor, and when nothing is selected the editor raises NewItem and this
 * class answers with a fresh unsaved draft. On save, a draft is added to the parent's data set and
 * selected, while an existing row is only redrawn. Cancel returns to the current row. The create
 * command just clears the selection and lets that same path produce a draft.
 */
using System;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Views;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    [View(typeof(UserGroupDetailPageView))]
    public class UserGroupDetailPageViewModel : PageViewModel
    {
        public UserGroupDetailPageViewModel(UserGroupWizardViewModel parent)
        {
            Parent = parent;
            EditorViewModel = new UserGroupEditorViewModel();
            TableViewModel = new UserGroupTableViewModel(Parent.UserGroups);
            TableViewModel.SelectedItemsChanged += TableViewModelSelectedItemsChanged;
            EditorViewModel.Cancelled += EditorViewModel_Cancelled;
            EditorViewModel.Saved += EditorViewModel_Saved;
            EditorViewModel.NewItem += EditorViewModel_NewItem;
            CreateCommand = new HardCommand(ExecuteCreateCommand, CanExecuteCreateCommand);
            // Gives the editor an item before any row has been selected.
            EditorViewModel.TableItem = CreateNewItem();
        }

        public UserGroupWizardViewModel Parent { get; private set; }
        public UserGroupEditorViewModel EditorViewModel { get; private set; }
        public UserGroupTableViewModel TableViewModel { get; private set; }
        public ICommand CreateCommand { get; private set; }

        /// <summary>
        /// Answers the editor when it is handed null by writing a new draft into the event args,
        /// which the editor then uses.
        /// </summary>
        void EditorViewModel_NewItem(object sender, UserGroupEditorViewModel.EditItemEventArgs e) { e.Item = CreateNewItem(); }

        void EditorViewModel_Saved(object sender, UserGroupEditorViewModel.EditItemEventArgs e)
        {
            // A draft is flagged IsNew before it is added to the data set. Clearing the flag here
            // means a second save of the same item takes the redraw branch instead of adding it
            // again.
            if (e.Item.IsNew)
            {
                e.Item.IsNew = false;
                Parent.DataSet.UserGroups.Add(e.Item);
                TableViewModel.Current = e.Item;
                TableViewModel.SetSelectedItems(TableViewModel.Current == null ? null : new System.Collections.Generic.List<UserGroupTableItem> { TableViewModel.Current });
            }
            else TableViewModel.ItemsSource.ResetItem(TableViewModel.ItemsSource.IndexOf(e.Item));

            // Reloads the editor from the selection. With nothing selected this passes null, so
            // the editor raises NewItem and receives a new draft.
            EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault();
        }

        void EditorViewModel_Cancelled(object sender, UserGroupEditorViewModel.EditItemEventArgs e)
        {
            // Restores the selection to the current row, or clears it when there is none. The
            // editor then reloads that row, which overwrites any unsaved title.
            TableViewModel.SetSelectedItems(TableViewModel.Current == null ? null : new System.Collections.Generic.List<UserGroupTableItem> { TableViewModel.Current });
            EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault();
        }

        void TableViewModelSelectedItemsChanged(object sender, EventArgs e) { EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault(); }
        bool CanExecuteCreateCommand() { return true; }
        /// <summary>
        /// Starting a new group only clears the selection. The editor gets its draft if this raises
        /// SelectedItemsChanged.
        /// </summary>
        void ExecuteCreateCommand() { TableViewModel.SetSelectedItems(null); }

        UserGroupTableItem CreateNewItem()
        {
            // Each call takes the next id from the session's generator, so every draft uses up an
            // id, even one that is never saved.
            var item = new CentralServer.UserGroup
                {
                    Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                    Title = Properties.Resources.UserGroupDetailPageViewModel_CreateNewItem_Title
                };

            return new UserGroupTableItem(item) { IsNew = true };
        }
    }
}
