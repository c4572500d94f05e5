/*
 * Backs the list grid of an event schedule: wraps each item of the parent view model's Items in an
 * EventScheduleGridItem and exposes add, edit and remove commands. A synchronization manager,
 * started in the constructor, mirrors changes from the parent list into this grid's Items. Each
 * command opens a modal item dialog or removes rows, changes the parent's Items, then calls Update
 * on this view model and on the parent.
 */
using System.Linq;
using CentralServer;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Views;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
    public class EventScheduleItemGridViewModel : BaseGridViewModel<EventScheduleGridItem>
    {
        private readonly EventScheduleDetailViewModel _parent;

        public EventScheduleItemGridViewModel(EventScheduleDetailViewModel parent) : base()
        {
            _parent = parent;

            // The parent list is the source: the grid's Items follow it, so commands change
            // _parent.Items, never the grid's Items.
            Csc.Infrastructure.Bindings.Helpers.CreateSynchronizationManager(parent.Items, Items,
                item => new EventScheduleGridItem(item)).Start();
            
            AddItemCommand = new HardCommand(ExecuteAddNewItemCommand);
            EditItemCommand = new HardCommand(ExecuteEditSelectedItemCommand, CanExecuteEditSelectedItemCommand);
            // Edit is enabled only for exactly one selected row; remove is enabled for one or
            // more.
            RemoveItemCommand = new HardCommand(ExecuteRemoveSelectedItemsCommand, CanExecuteRemoveSelectedItemsCommand);
        }

        public ICommand AddItemCommand { get; private set; }
        public ICommand EditItemCommand { get; private set; }
        public ICommand RemoveItemCommand { get; private set; }

        private bool CanExecuteEditSelectedItemCommand()
        {
            return GetSelectedItems().Count() == 1;
        }

        private bool CanExecuteRemoveSelectedItemsCommand()
        {
            return GetSelectedItems().Any();
        }

        private void ExecuteAddNewItemCommand()
        {
            var item = new EventScheduleItem()
            {
                ResourceId = ((ICSObjectViewModel)_parent.ParentViewModel).CsObjectClone.Id,
            };

            var viewModel = new EventScheduleItemViewModel(item);
            
            if (DialogUtils.ShowDialogView(new ViewWrapper()
            {
                View = new EventScheduleItemView()
                {
                    ViewModel = viewModel
                },
                ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.OnlyCaption2Center,
                Caption = Shell.Properties.Resources.EventScheduleDetailViewModel_View_Caption
            }))
            {
                // The item is added only when the dialog returns true; a cancelled new item is
                // discarded.
                _parent.Items.Add(item);
            }

            Update();
            _parent.Update();
        }

        private void ExecuteEditSelectedItemCommand()
        {
            var item = GetSelectedItems().Select(x => x.EventScheduleItem).FirstOrDefault();

            // FirstOrDefault yields null with nothing selected, so the command returns without
            // opening a dialog.
            if (item == null) return;

            var viewModel = new EventScheduleItemViewModel(item);

            if (DialogUtils.ShowDialogView(new ViewWrapper()
            {
                View = new EventScheduleItemView()
                {
                    ViewModel = viewModel
                },
                ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.OnlyCaption2Center,
                Caption = Shell.Properties.Resources.EventScheduleDetailViewModel_View_Caption
            }) == true)
            {
                // Editing an item's fields adds and removes nothing, so ResetBindings tells list
                // listeners, including the detail view's schedule editor, to reload.
                _parent.Items.ResetBindings();
            }

            Update();
            _parent.Update();
        }

        private void ExecuteRemoveSelectedItemsCommand()
        {
            // ToList takes the selection before the loop changes the list.
            var selectedItems = GetSelectedItems().Select(x => x.EventScheduleItem).ToList();

            // The using block disposes the suspension scope even if a Remove call throws.
            using (_parent.Items.SuspendListChangedEvents())
            {
                foreach (var selectedItem in selectedItems)
                {
                    _parent.Items.Remove(selectedItem);
                }
            }

            Update();
            // Both view models are refreshed after every command, including a cancelled dialog or
            // an empty removal.
            _parent.Update();
        }
    }
}
