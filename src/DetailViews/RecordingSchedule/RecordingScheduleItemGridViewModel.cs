/*
 * Grid view model for a schedule's items, with Items kept in step with the parent's Items list by
 * a synchronization manager that wraps each RecordingScheduleItem in a RecordingScheduleGridItem.
 * The add, edit and remove commands change the parent list and then read the result back through
 * Items. Add creates an item tied to the parent's object id, and edit needs exactly one selected
 * row. Both go through EditItem's modal dialog. After any command, this model and the parent are
 * updated.
 */
using System.Linq;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    public class RecordingScheduleItemGridViewModel : BaseGridViewModel<RecordingScheduleGridItem>
    {
        private readonly RecordingScheduleDetailViewModel _parent;

        public RecordingScheduleItemGridViewModel(RecordingScheduleDetailViewModel parent)
            : base(null)
        {
            _parent = parent;
            // From here on, changes to parent.Items flow into Items, so the methods below edit the
            // parent list and then look rows up in Items.
            Csc.Infrastructure.Bindings.Helpers.CreateSynchronizationManager<RecordingScheduleItem, RecordingScheduleGridItem>(parent.Items, Items, item => new RecordingScheduleGridItem(item)).Start();

            AddItemCommand = new HardCommand(ExecuteAddNewItemCommand);
            EditItemCommand = new HardCommand(ExecuteEditSelectedItemCommand, CanExecuteEditSelectedItemCommand);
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
            // The new item takes the id of the cloned object held by the parent's own parent view
            // model. The cast requires that view model to implement ICSObjectViewModel.
            var item = new RecordingScheduleItem { ResourceId = ((ICSObjectViewModel)_parent.ParentViewModel).CsObjectClone.Id };
            EditItem(item);
        }

        private void ExecuteEditSelectedItemCommand()
        {
            var item = GetSelectedItems().Select(x => x.Source).FirstOrDefault();
            if (item == null)
            {
                return;
            }
            EditItem(item);
        }

        private bool EditItem(RecordingScheduleItem item)
        {
            var itemViewModel = new RecordingScheduleItemViewModel(item);
            var result = DialogUtils.ShowDialogView(new ViewWrapper
                                                    {
                                                        View = new RecordingScheduleItemView(itemViewModel),
                                                        ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.IconTextAndButtons.AlsoForDialogs(),
                                                        Caption = Resources.RecordingScheduleDetailViewModel_Schedule_item_DefaultCaption
                                                    });
            if (result)
            {
                _parent.UpdateRecordingProfiles();
                // An Id of 0 marks a new item. The Items lookup keeps such an item from being
                // added a second time if it is already listed. Existing items are not re-added,
                // and ResetBindings refreshes the rows that show them.
                if (item.Id == 0 && Items.SingleOrDefault(x => x.Source == item) == null)
                {
                    _parent.Items.Add(item);
                }
                _parent.Items.ResetBindings();
                // This reselects the row that wraps the edited item. SingleOrDefault throws if two
                // rows wrap the same item.
                Current = Items.SingleOrDefault(x => x.Source == item);
            }
            // These updates run whether or not the dialog was confirmed.
            Update();
            _parent.Update();
            return result;
        }

        private void ExecuteRemoveSelectedItemsCommand()
        {
            // The sources are copied into a list first, because removing them from the parent list
            // also changes Items, which the selection is read from.
            var items = GetSelectedItems().Select(x => x.Source).ToList();
            // List-changed events of the parent list are suspended while the items are removed one
            // by one.
            using (Csc.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(_parent.Items, true))
            {
                foreach (var item in items)
                {
                    _parent.Items.Remove(item);
                }
            }

            Update();
            _parent.Update();
        }
    }
}
