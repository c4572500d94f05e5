using System;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync.Editors.AccessControlItemEditor
{
    /// <summary>
    /// Details of the access control items selected in the import grid. The title can be edited
    /// when one item is selected; Apply writes it to the item, Cancel reloads the selection.
    /// </summary>
    public class AccessControlItemEditorViewModel : ChangeableViewModel
    {
        private readonly MultipleAccessControlItemsViewModel _parent;
        private readonly List<AccessControlItem> _items = new List<AccessControlItem>();
        private string _title;
        private string _systemId;

        public AccessControlItemEditorViewModel(MultipleAccessControlItemsViewModel parent)
        {
            _parent = parent;

            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            // Every change of grid selection reloads the panel, so unapplied edits are dropped.
            _parent.AccessControlItemsTable.SelectedItemsChanged += (s, e) => Refresh();
            _parent.AccessControlItemsTable.CurrentChanged += (s, e) => Refresh();

            Refresh();
        }

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>
        /// The number of items the panel shows.
        /// </summary>
        public int Count => _items.Count;

        /// <summary>
        /// Only one item's title can be typed; with several items the field is read only.
        /// </summary>
        public bool IsTitleEditable => _items.Count == 1;

        [TrackChanges]
        public string Title
        {
            get => _title;
            set => SetField2(ref _title, value);
        }

        /// <summary>
        /// The item's id in the access control system, with its title there; empty for several
        /// items.
        /// </summary>
        public string SystemId
        {
            get => _systemId;
            private set => SetField2(ref _systemId, value);
        }

        /// <summary>
        /// Loads the grid's selection (or its current row when nothing is selected) and makes it
        /// the unchanged state.
        /// </summary>
        public void Refresh()
        {
            var table = _parent.AccessControlItemsTable;
            _items.Clear();
            _items.AddRange(table.GetSelectedItems());
            if (_items.Count == 0 && table.Current != null)
                _items.Add(table.Current);

            Title = _items.Count == 1 ? _items[0].Title : null;
            SystemId = _items.Count == 1 ? _items[0].DisplaySystemId : string.Empty;

            OnPropertyChanged(nameof(Count));
            OnPropertyChanged(nameof(IsTitleEditable));
            ResetChanges();
            UpdateState();
        }

        private bool CanExecuteApplyCommand()
        {
            return IsChanged && IsTitleEditable && !string.IsNullOrWhiteSpace(Title);
        }

        private void ExecuteApplyCommand()
        {
            _items[0].Title = Title.Trim();
            _parent.AccessControlItemsTable.Refresh();
            Refresh();
        }

        private bool CanExecuteCancelCommand()
        {
            return IsChanged;
        }

        private void ExecuteCancelCommand()
        {
            Refresh();
        }
    }
}
