using System;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders
{
    /// <summary>
    /// Edits the access of the selected resource-folder links (or of a new one): the access mode
    /// and what the subfolders inherit. Apply writes the values to every item and raises Saved;
    /// Cancel raises Cancelled. Values the items do not share start empty and are left as they
    /// are unless edited.
    /// </summary>
    public class ResourceFolderRelationEditorViewModel : ChangeableViewModel
    {
        private IList<ResourceFolderRelationTableItem> _items = new List<ResourceFolderRelationTableItem>();
        private FolderAccessMode? _accessMode;
        private bool? _isVisibleToSubfolders;
        private bool? _isEditableToSubfolders;

        public ResourceFolderRelationEditorViewModel(ResourceFolderRelationViewModel parent)
        {
            Parent = parent;
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
        }

        public event EventHandler<EditItemEventArgs> Saved;

        public event EventHandler<EditItemEventArgs> Cancelled;

        /// <summary>
        /// Raised by <see cref="Activate"/>, so the view can bring the editor to the user.
        /// </summary>
        public event EventHandler Activated;

        public ResourceFolderRelationViewModel Parent { get; }

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        public bool HasItems => _items.Count > 0;

        /// <summary>
        /// True while the items are a new link that is not in the grid yet.
        /// </summary>
        public bool IsNew => _items.Any(x => x.IsNew);

        [TrackChanges]
        public FolderAccessMode? AccessMode
        {
            get => _accessMode;
            set => SetField2(ref _accessMode, value);
        }

        [TrackChanges]
        public bool? IsVisibleToSubfolders
        {
            get => _isVisibleToSubfolders;
            set => SetField2(ref _isVisibleToSubfolders, value);
        }

        [TrackChanges]
        public bool? IsEditableToSubfolders
        {
            get => _isEditableToSubfolders;
            set => SetField2(ref _isEditableToSubfolders, value);
        }

        /// <summary>
        /// The links being edited; setting them reads their common values.
        /// </summary>
        public IList<ResourceFolderRelationTableItem> Items
        {
            get => _items;
            set
            {
                _items = value ?? new List<ResourceFolderRelationTableItem>();
                Read();
            }
        }

        public void Activate()
        {
            Activated?.Invoke(this, EventArgs.Empty);
        }

        private static T? Common<T>(IEnumerable<ResourceFolderRelationTableItem> items, Func<ResourceFolderRelationTableItem, T> value)
            where T : struct
        {
            var values = items.Select(value).Distinct().ToList();
            return values.Count == 1 ? values[0] : (T?)null;
        }

        private void Read()
        {
            _accessMode = Common(_items, x => x.AccessMode);
            _isVisibleToSubfolders = Common(_items, x => x.IsVisibleToSubfolders);
            _isEditableToSubfolders = Common(_items, x => x.IsEditableToSubfolders);
            OnPropertyChanged(string.Empty);
            ResetChanges();
            UpdateState();
        }

        private bool CanExecuteApplyCommand()
        {
            return HasItems && (IsChanged || IsNew);
        }

        private void ExecuteApplyCommand()
        {
            foreach (var item in _items)
            {
                if (AccessMode.HasValue)
                    item.AccessMode = AccessMode.Value;
                if (IsVisibleToSubfolders.HasValue)
                    item.IsVisibleToSubfolders = IsVisibleToSubfolders.Value;
                if (IsEditableToSubfolders.HasValue)
                    item.IsEditableToSubfolders = IsEditableToSubfolders.Value;
            }

            var items = _items;
            ResetChanges();
            Saved?.Invoke(this, new EditItemEventArgs(items));
            UpdateState();
        }

        private bool CanExecuteCancelCommand()
        {
            return HasItems && (IsChanged || IsNew);
        }

        private void ExecuteCancelCommand()
        {
            Cancelled?.Invoke(this, new EditItemEventArgs(_items));
        }

        public class EditItemEventArgs : EventArgs
        {
            public EditItemEventArgs(IList<ResourceFolderRelationTableItem> items)
            {
                Items = items;
            }

            public IList<ResourceFolderRelationTableItem> Items { get; }
        }
    }
}
