/*
 * Holds the editable list of mapping rows behind the grid, and tracks selection, the current row
 * and whether anything changed. Adding, changing or deleting a row sets the change flag and calls
 * UpdateState. State changes re-validate every row and gather all row errors into
 * LastValidationResult, which IsValid and Validate then reflect. Delete works on the current row
 * and is enabled only for rules of type UserText. CreateCommand has no value until it is assigned
 * from outside.
 */
namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using CentralServer;
    using Csc.Infrastructure.Annotations;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Csc.Infrastructure.Validation;

    public class MappingsTableViewModel : ChangeableViewModel, ISearchable, ISelectItems<MappingsTableItem>, ICurrent
    {
        private readonly UiBindingList<MappingsTableItem> _items = new UiBindingList<MappingsTableItem>();

        private MappingsTableItem _current;

        [TrackChanges]
        [UsedImplicitly]
        private bool _isChanged;

        /// <summary>
        /// Starts empty rather than null, so GetSelectedItems never returns null.
        /// </summary>
        private IList<MappingsTableItem> _selectedItems = Array.Empty<MappingsTableItem>();

        public MappingsTableViewModel(MappingsViewModel parent)
        {
            Parent = parent;

            // The second argument enables delete only while a UserText row is current.
            DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);

            // Resetting changes sets the flag back to false.
            RegisterResetChangesDelegate(() => _isChanged = false);
            Items.ListChanged += Items_ListChanged;
            StateChanged += MappingsTableViewModel_Updating;
        }

        private void MappingsTableViewModel_Updating(object sender, EventArgs e)
        {
            UpdateErrors();
        }

        private void UpdateErrors()
        {
            List<ValidationError> errors = new List<ValidationError>();

            // Walks a copy of the list, so a change to Items during validation does not disturb
            // the loop.
            foreach (MappingsTableItem item in Items.ToArray())
            {
                item.Validate();
                ValidationResult tableItemResults = item.ValidationResult;
                // A row with no validation result adds no errors.
                if (tableItemResults != null)
                {
                    errors.AddRange(tableItemResults.ValidationErrors);
                }
            }

            LastValidationResult = new ValidationResult(errors);
        }

        public override bool Validate()
        {
            // Validation runs on state changes in UpdateErrors, so this only reports the last
            // result.
            return IsValid;
        }

        public ICommand CreateCommand { get; [UsedImplicitly] set; }

        public MappingsTableItem Current
        {
            get => _current;
            set
            {
                // When SetField2 reports no change, CurrentChanged is not raised.
                if (!SetField2(ref _current, value))
                {
                    return;
                }

                OnCurrentChanged();
            }
        }

        public ICommand DeleteCommand { get; private set; }

        public BindingList<MappingsTableItem> Items => _items;

        public MappingsViewModel Parent { get; private set; }

        object ICurrent.Current
        {
            get => Current;
            // The cast throws if the value is not a MappingsTableItem.
            set => Current = (MappingsTableItem)value;
        }

        public event EventHandler CurrentChanged;

        public void Search(string criteria)
        {
        }

        void ISelectItems.SetSelectedItems(IList items)
        {
            // Reuses a typed list as it is. Otherwise it copies a cast array, and null passes
            // through to become the empty array.
            SetSelectedItems(items as IList<MappingsTableItem> ?? items?.Cast<MappingsTableItem>().ToArray());
        }

        IList ISelectItems.GetSelectedItems()
        {
            return (IList)GetSelectedItems();
        }

        public IList<MappingsTableItem> GetSelectedItems()
        {
            return _selectedItems;
        }

        public void SetSelectedItems(IList<MappingsTableItem> items)
        {
            _selectedItems = items ?? Array.Empty<MappingsTableItem>();
            OnSelectedItemsChanged();
            // Refreshes state after the selection changes.
            Update();
        }

        public event EventHandler SelectedItemsChanged;

        public void Change()
        {
            _isChanged = true;
        }

        protected virtual void OnCurrentChanged()
        {
            CurrentChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnSelectedItemsChanged()
        {
            SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        private bool CanExecuteDeleteCommand()
        {
            return _current != null && _current.RuleEditor.Type == PosConfigRuleFlags.UserText;
        }

        private void ExecuteDeleteCommand()
        {
            // Removing the row fires ListChanged as ItemDeleted, which sets the change flag and
            // calls UpdateState before the explicit call here.
            Items.Remove(_current);
            UpdateState();
        }

        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only adds, item changes and deletes mark the table as changed. Resets and moves
            // still refresh state but leave the flag as it is.
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemChanged || e.ListChangedType == ListChangedType.ItemDeleted)
            {
                _isChanged = true;
            }

            UpdateState();
        }
    }
}
