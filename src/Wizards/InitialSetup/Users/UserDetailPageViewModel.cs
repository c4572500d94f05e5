/*
 * Coordinates the table and the editor on the wizard's user page. Table selection drives the
 * editor: when the selection changes, is restored after a cancel or is set after a save, the
 * editor gets the first selected item or null. New users are created as unsaved table items with
 * generated Ids and resource placeholder names. They enter the wizard's data set only when the
 * editor reports a save.
 */
using System;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Csc.Views;
using CentralServer;
using Csc.Data.Local;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    [View(typeof(UserDetailPageView))]
    public class UserDetailPageViewModel : PageViewModel
    {
        public UserDetailPageViewModel(UserWizardViewModel parent)
        {
            Parent = parent;
            EditorViewModel = new UserEditorViewModel();
            TableViewModel = new UserTableViewModel(Parent.Users);
            TableViewModel.SelectedItemsChanged += TableViewModelSelectedItemsChanged;
            EditorViewModel.Cancelled += EditorViewModel_Cancelled;
            EditorViewModel.Saved += EditorViewModel_Saved;
            EditorViewModel.NewItem += EditorViewModel_NewItem;
            CreateCommand = new HardCommand(ExecuteCreateCommand, CanExecuteCreateCommand);
            // The editor starts on a new unsaved item, so the page opens ready to add a user.
            EditorViewModel.TableItem = CreateNewItem();
        }

        public UserWizardViewModel Parent { get; private set; }

        public UserEditorViewModel EditorViewModel { get; private set; }

        public UserTableViewModel TableViewModel { get; private set; }

        public ICommand CreateCommand { get; private set; }

        private void EditorViewModel_NewItem(object sender, UserEditorViewModel.EditItemEventArgs e)
        {
            e.Item = CreateNewItem();
        }

        /// <summary>
        /// For a new item, IsNew is cleared, the item is added to Parent.DataSet.Users, and the
        /// table makes it current and selected. For an existing item, only its table row is
        /// refreshed through ResetItem. In both cases the editor is then pointed at the first
        /// selected item.
        /// </summary>
        private void EditorViewModel_Saved(object sender, UserEditorViewModel.EditItemEventArgs e)
        {
            if (e.Item.IsNew)
            {
                e.Item.IsNew = false;

                Parent.DataSet.Users.Add(e.Item);

                TableViewModel.Current = e.Item;
                TableViewModel.SetSelectedItems(TableViewModel.Current == null
                    ? null
                    : new[] { TableViewModel.Current });
            }
            else
            {
                var index = TableViewModel.ItemsSource.IndexOf(e.Item);
                TableViewModel.ItemsSource.ResetItem(index);
            }
            EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault();
        }

        private void EditorViewModel_Cancelled(object sender, UserEditorViewModel.EditItemEventArgs e)
        {
            // Restores the selection to the table's current item, or clears it when there is none,
            // so the editor drops its unsaved changes and returns to that item.
            TableViewModel.SetSelectedItems(TableViewModel.Current == null ? null : new[] { TableViewModel.Current });
            EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault();
        }

        private void TableViewModelSelectedItemsChanged(object sender, EventArgs e)
        {
            EditorViewModel.TableItem = TableViewModel.GetSelectedItems().FirstOrDefault();
        }

        private bool CanExecuteCreateCommand()
        {
            return true;
        }

        /// <summary>
        /// Only clears the table selection; no item is created here.
        /// </summary>
        private void ExecuteCreateCommand()
        {
            TableViewModel.SetSelectedItems(null);
        }

        /// <summary>
        /// Each call takes a new Id from the session generator, even for an item that is never
        /// saved.
        /// </summary>
        private UserTableItem CreateNewItem()
        {
            var user = new User
            {
                Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                Title = Resources.UserDetailPageViewModel_CreateNewItem_Name,
                FullName = Resources.UserDetailPageViewModel_CreateNewItem_Title
            };

            return new UserTableItem(user) { IsNew = true };
        }

    }
}
