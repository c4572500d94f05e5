using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Two-list selector over one list of resources: the left list holds the selected ones, the
    /// right list the available ones that are not selected. Add moves the rows chosen on the right
    /// to the left, Remove moves the rows chosen on the left back. The ids selected when loaded (or
    /// at the last ResetChanges) are the baseline of IsChanged and GetChanges.
    /// </summary>
    public class ResourceSelectorViewModel : GarvanexPageViewModel, IResourceSelectorViewModel
    {
        private readonly HashSet<int> _selectedIds = new HashSet<int>();
        private HashSet<int> _originalIds = new HashSet<int>();
        private IList<int> _leftSelection = new int[0];
        private IList<int> _rightSelection = new int[0];
        private readonly HardCommand<object> _addCommand;
        private readonly HardCommand<object> _removeCommand;

        public ResourceSelectorViewModel()
        {
            Resources = new BindingList<IResource>();
            SelectedResources = new BindingList<IResource>();
            _addCommand = new HardCommand<object>(ExecuteAddCommand, CanExecuteAddCommand);
            _removeCommand = new HardCommand<object>(ExecuteRemoveCommand, CanExecuteRemoveCommand);
            RegisterGetIsChangedDelegate(() => !_selectedIds.SetEquals(_originalIds));
            RegisterResetChangesDelegate(() => _originalIds = new HashSet<int>(_selectedIds));
        }

        public BindingList<IResource> Resources { get; }

        public ICommand AddCommand => _addCommand;

        public ICommand RemoveCommand => _removeCommand;

        /// <summary>
        /// The selected resources, kept in step with the selection: Add adds to it, Remove
        /// removes from it, Load resets it.
        /// </summary>
        public BindingList<IResource> SelectedResources { get; }

        /// <summary>
        /// The ids of the selected resources.
        /// </summary>
        public IEnumerable<int> SelectedIds => _selectedIds.ToList();

        /// <summary>
        /// Fills the list with the resources and selects those whose id is in selectedIds; this
        /// selection becomes the unchanged state.
        /// </summary>
        public void Load(IEnumerable<IResource> resources, IEnumerable<int> selectedIds)
        {
            _selectedIds.Clear();
            _selectedIds.UnionWith(selectedIds ?? Enumerable.Empty<int>());
            _leftSelection = new int[0];
            _rightSelection = new int[0];

            Resources.RaiseListChangedEvents = false;
            Resources.Clear();
            foreach (IResource resource in resources ?? Enumerable.Empty<IResource>())
            {
                Resources.Add(resource);
            }
            Resources.RaiseListChangedEvents = true;
            Resources.ResetBindings();

            SelectedResources.RaiseListChangedEvents = false;
            SelectedResources.Clear();
            foreach (IResource resource in Resources.Where(x => _selectedIds.Contains(x.Id)))
            {
                SelectedResources.Add(resource);
            }
            SelectedResources.RaiseListChangedEvents = true;
            SelectedResources.ResetBindings();

            ResetChanges();
            RaiseCommandsCanExecuteChanged();
        }

        /// <summary>
        /// The ids selected since the baseline (added) and the baseline ids no longer selected
        /// (removed).
        /// </summary>
        public void GetChanges(out IList<int> added, out IList<int> removed)
        {
            added = _selectedIds.Where(x => !_originalIds.Contains(x)).ToList();
            removed = _originalIds.Where(x => !_selectedIds.Contains(x)).ToList();
        }

        public virtual bool GetIsAvailable(int index)
        {
            return true;
        }

        public bool GetIsSelected(int index)
        {
            return _selectedIds.Contains(Resources[index].Id);
        }

        public void SelectLeft(IList<int> indexes)
        {
            _leftSelection = indexes ?? new int[0];
            _removeCommand.RaiseCanExecuteChanged();
        }

        public void SelectRight(IList<int> indexes)
        {
            _rightSelection = indexes ?? new int[0];
            _addCommand.RaiseCanExecuteChanged();
        }

        public virtual bool CanExecuteAddCommand(object item)
        {
            return _rightSelection.Count > 0;
        }

        public virtual bool CanExecuteRemoveCommand(object item)
        {
            return _leftSelection.Count > 0;
        }

        private void ExecuteAddCommand(object item)
        {
            IList<int> indexes = _rightSelection;
            _rightSelection = new int[0];
            Move(indexes.Where(GetIsAvailable), true);
        }

        private void ExecuteRemoveCommand(object item)
        {
            IList<int> indexes = _leftSelection;
            _leftSelection = new int[0];
            Move(indexes, false);
        }

        private void Move(IEnumerable<int> indexes, bool select)
        {
            foreach (int index in indexes.Where(x => x >= 0 && x < Resources.Count).ToList())
            {
                IResource resource = Resources[index];
                if (select ? _selectedIds.Add(resource.Id) : _selectedIds.Remove(resource.Id))
                {
                    if (select)
                    {
                        SelectedResources.Add(resource);
                    }
                    else
                    {
                        SelectedResources.Remove(SelectedResources.First(x => x.Id == resource.Id));
                    }

                    // Lets both grids filter the row again.
                    Resources.ResetItem(index);
                }
            }

            RaiseCommandsCanExecuteChanged();
            UpdateState();
        }

        private void RaiseCommandsCanExecuteChanged()
        {
            _addCommand.RaiseCanExecuteChanged();
            _removeCommand.RaiseCanExecuteChanged();
        }
    }
}
