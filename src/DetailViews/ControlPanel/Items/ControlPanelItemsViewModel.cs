/*
 * Manages a control panel's list of items and the editor shown for the current one. The add
 * command loads the panel's available items and shows them in a modal selector. It then appends a
 * new server record to ItemsTable for each chosen entry and renumbers the list. When the table's
 * current item changes, EditorViewModel gets a new editor, and its setter moves the Saved and
 * Cancelled subscriptions from the old editor to the new one. Every list change recomputes the
 * tracked _isListChanged flag from the items' IsChanged.
 */
using Csc.Infrastructure.Annotations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews;
using Csc.Views;
using DevExpress.XtraGrid.Columns;
using Globals = Garvanex.Shell.Globals;
using Helpers = Csc.Infrastructure.Bindings.Helpers;
using ControlPanelItem = ControlPanels.Managed.ControlPanelItem;
using Resources = Csc.Data.Properties.Resources;


using Garvanex.Shell.Views.DetailViews.ControlPanel.Items.Editors;

namespace Garvanex.Shell.Views.DetailViews.ControlPanel.Items
{
    public class ControlPanelItemsViewModel : ChangeableViewModel
    {
        private object _editorViewModel;
        /// <summary>
        /// True only while ExecuteAddItemCommand runs; it disables the add command and blocks a
        /// second run during the awaited load.
        /// </summary>
        private bool _isBusy;

        /// <summary>
        /// True when at least one item reports IsChanged, tracked as change state with false as its
        /// default.
        /// </summary>
        [TrackChanges(DefaultValue=false)]
        [UsedImplicitly]
        private bool _isListChanged;

        public ItemsTable ItemsTable { get; } = new ItemsTable();

        public ControlPanelItemsViewModel([NotNull] ControlPanelViewModel controlPanelViewModel)
        {
            this.ControlPanelViewModel = controlPanelViewModel;

            this.ItemsTable.CurrentChanged += ItemsTable_CurrentChanged;
            this.ItemsTable.Items.ListChanged += Items_ListChanged;

            AddItemCommand = new HardCommand(ExecuteAddItemCommand, CanExecuteAddItemCommand);
        }

        [NotNull]
        public ControlPanelViewModel ControlPanelViewModel { get; }

        [NotNull]
        public ICommand AddItemCommand { get; }

        [CanBeNull]
        [NotifyPropertyChanged(false)]
        public object EditorViewModel
        {
            get { return this._editorViewModel; }
            // Unhooks the outgoing editor's events before storing the new one, so a replaced
            // editor can no longer push items into the table; assigning the same instance returns
            // early and so never subscribes twice.
            private set
            {
                if (this._editorViewModel == value) return;

                if (this._editorViewModel is IItemEditorViewModel)
                {
                    var editorViewModel = (IItemEditorViewModel) this._editorViewModel;
                    editorViewModel.Saved -= ItemEditorViewModel_Saved;
                    editorViewModel.Cancelled -= ItemEditorViewModel_Cancelled;
                }

                this._editorViewModel = value;

                if (this._editorViewModel is IItemEditorViewModel)
                {
                    var editorViewModel = (IItemEditorViewModel) this._editorViewModel;
                    editorViewModel.Saved += ItemEditorViewModel_Saved;
                    editorViewModel.Cancelled += ItemEditorViewModel_Cancelled;
                }
            }
        }

        [NotifyPropertyChanged(false)]
        [CanBeNull]
        public string Warning { get; }

        private bool CanExecuteAddItemCommand()
        {
            return !this._isBusy;
        }

        /// <summary>
        /// Async void, so the busy flag is the only guard against re-entry while the items are
        /// fetched; every early return still passes through finally, which clears the flag and
        /// calls Update.
        /// </summary>
        private async void ExecuteAddItemCommand()
        {
            if (this._isBusy) return;
            this._isBusy = true;

            try
            {
                Update();

                var controlPanelItems = await ControlPanelViewModel.GetControlPanelItemsAsync();
                // FirstOrDefault gives null when the panel offers no items, so the selector then
                // opens with nothing current.
                var firstItem = controlPanelItems.Values.FirstOrDefault();
                
                var controlPanelItemsViewModel = new ControlPanelItemsSelectorViewModel(controlPanelItems.Values)
                {
                    Current = firstItem,
                    Caption = Resources.Select_1_ControlPanel_item,
                };
                
                var controlPanelItemSelectorViewWrapper = new ViewWrapper
                {
                    View = new ControlPanelItemSelectorView { ViewModel = controlPanelItemsViewModel, TableCaption = Resources.Plurals_ControlPanel_items },
                    ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.OkCancel,
                };

                // Continues only when the dialog returns true and at least one row is selected; a
                // null dialog result would throw at the bool cast.
                if (!(bool) DialogUtils.ShowDialogView(controlPanelItemSelectorViewWrapper) || controlPanelItemsViewModel.GetSelectedItems() == null || controlPanelItemsViewModel.GetSelectedItems().Count == 0) return;

                var selectedControlPanelItems = controlPanelItemsViewModel.GetSelectedItems();
                var list = new List<Item>();
                // Notifications are suspended while the batch is added and renumbered, so
                // Items_ListChanged does not run for each insertion.
                using (this.ItemsTable.Items.SuspendListChangedEvents(true))
                {
                    foreach (var controlPanelItem in selectedControlPanelItems)
                    {
                        // Each choice becomes a fresh server record with a new id from the session
                        // generator and the owning panel's id, copying type, item id, title and
                        // resource id; it is wrapped with no original copy.
                        var item = new CentralServer.ControlPanelItem
                        {
                            Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                            ControlPanelId = ControlPanelViewModel.CsObject.Id,
                            Type = controlPanelItem.Type,
                            ItemId = controlPanelItem.Id,
                            Title = controlPanelItem.Title,
                            ResourceId = controlPanelItem.ResourceId,
                        };

                        var newItem = new Item.GenericItem(item,null, this);
                        this.ItemsTable.Items.Add (newItem);
                        list.Add(newItem);
                    }
                
                    // Renumbers by position, so with three existing items two new ones get indices
                    // 3 and 4.
                    this.ItemsTable.UpdateIndex();
                }

                // Making the first added item current fires CurrentChanged, which opens its
                // editor; then every added item is selected.
                this.ItemsTable.Current = list.First();
                this.ItemsTable.SetSelectedItems(list);
            }
            finally
            {
                this._isBusy = false;
                Update();
            }
        }

        /// <summary>
        /// Only a GenericItem gets an editor; any other item, or a null current item, yields null.
        /// </summary>
        private object GetEditorModel(Item item)
        {
            if (item is Item.GenericItem)
                return new GenericEditorViewModel {Item = item};
            else
                return null;
        }

        /// <summary>
        /// Rebuilds the editor from the current item, dropping whatever the old editor held.
        /// </summary>
        private void ItemEditorViewModel_Cancelled(object sender, EventArgs e)
        {
            var model = GetEditorModel(this.ItemsTable.Current);
            EditorViewModel = model;
            UpdateState();
        }

        /// <summary>
        /// Adds the saved item if the table lacks it, calls its Update, then makes it current.
        /// </summary>
        private void ItemEditorViewModel_Saved(object sender, EventArgs e)
        {
            var item = ((IItemEditorViewModel) sender).Item;

            if (!this.ItemsTable.Items.Contains(item))
                this.ItemsTable.Items.Add(item);

            item.Update();
            this.ItemsTable.Current = item;
            UpdateState();
        }

        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            this._isListChanged = this.ItemsTable.Items.Any(x => x.IsChanged);
            Update();
        }

        private void ItemsTable_CurrentChanged(object sender, EventArgs e)
        {
            var model = GetEditorModel(this.ItemsTable.Current);
            EditorViewModel = model;
            UpdateState();
        }

        private class ControlPanelItemsSelectorViewModel : MultipleGridSelectorViewModel<ControlPanelItem>
        {
            public ControlPanelItemsSelectorViewModel(ICollection<ControlPanelItem> list)
                : base(() => list)
            {
            }
        }

        /// <summary>
        /// The id column is added but hidden, leaving name and type visible; the grid is set to
        /// single selection.
        /// </summary>
        private class ControlPanelItemSelectorView : GridSelectorViewBase
        {
            public ControlPanelItemSelectorView()
            {
                GridViewBinder
                    .AddColumn(c => c
                        .NewTextColumn<ControlPanelItem, string>(Properties.Resources.IdColumn_Caption, 200, x => x.Id)
                        .FormatAsText()
                        .Do(x => ((GridColumn) x.GridColumn).Visible = false))
                    .AddColumn(c => c
                        .NewTextColumn<ControlPanelItem, string>(Properties.Resources.TableColumn_Name, 200, x => x.Title)
                        .FormatAsText())
                    .AddColumn(c => c
                        .NewTextColumn<ControlPanelItem, ControlPanels.Managed.ItemType>(Properties.Resources.Column_Type, 200, x => x.Type)
                        .FormatAsText());

                _gridView
                    .CapitalizeColumnCaptions()
                    .SingleSelect();
            }
        }
    }
}
