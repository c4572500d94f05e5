/*
 * Keeps a control panel's items as two lists: the ones loaded from the server and a working list
 * shown in the items table. Load fills both lists and the table. Each list change in the table
 * rebuilds the working list and recomputes IsListChanged. Save turns the differences between the
 * two lists into delete and update request objects. Load has to run before changes are detected,
 * because IsListChanged stays false while the original list is null.
 */
using System;
using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using Csc.Data;
using static Csc.Infrastructure.Bindings.Helpers;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.DetailViews.ControlPanel.Items;
using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.ControlPanel
{
    public class ControlPanelItemsPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private readonly EqualityComparer _itemIdComparer;
        private readonly EqualityComparer _itemUpdateComparer;
        private List<ControlPanelItem> _items;
        private List<ControlPanelItem> _originalItems;
        private CentralServer.ControlPanel _resource;

        public ControlPanelItemsPageViewModel(ControlPanelViewModel controlPanelViewModel)
        {
            // Items are matched by Id; a matched item whose values differ counts as modified.
            _itemIdComparer = new EqualityComparer();
            _itemIdComparer.Clear<ControlPanelItem>();
            _itemIdComparer.AddProperty<ControlPanelItem, int>(x => x.Id);
            _itemUpdateComparer = new EqualityComparer();

            ControlPanelItemsViewModel = new ControlPanelItemsViewModel(controlPanelViewModel);
            // Subscribing here lets edits, additions and removals in the table flow back into
            // _items through Items_ListChanged.
            ControlPanelItemsViewModel.ItemsTable.Items.ListChanged += Items_ListChanged;
        }

        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The working list is rebuilt from the table on each change event, so afterwards
            // _items holds the table's ControlPanelItem objects in table order.
            _items = ControlPanelItemsViewModel.ItemsTable.Items.Select(x => x.ControlPanelItem).ToList();
            IList<ControlPanelItem> added, deleted, modified, unchanged;
            // True only when Load has set the originals and Compare returns false; the four out
            // lists are discarded here and computed again in Save.
            IsListChanged = _originalItems != null && !CollectionHelpers.Compare(_originalItems, _items,
                _itemIdComparer.GetComparer<ControlPanelItem>(), _itemUpdateComparer.GetComparer<ControlPanelItem>(),
                out added, out deleted, out modified, out unchanged);
            Update();
        }

        [NotifyPropertyChanged(false), TrackChanges(DefaultValue = false)]
        public bool IsListChanged { get; private set; }

        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.RequestObjectType(CSObjectTypes.ControlPanelItem);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public new bool IsNew { get; private set; }
        public ControlPanelItemsViewModel ControlPanelItemsViewModel { get; }
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (CentralServer.ControlPanel) resource.Clone();
            IsListChanged = false;
            _originalItems = new List<ControlPanelItem>();
            _items = new List<ControlPanelItem>();
            if (response != null)
            {
                // Originals are sorted by Index before CloneEx builds the working list, so the
                // table starts in Index order; with a null response both lists stay empty and Save
                // compares against an empty original list.
                _originalItems = response.GetCsObjects<ControlPanelItem>().OrderBy(x=>x.Index).ToList();
                _items = _originalItems.Select(x => x.CloneEx()).ToList();
            }
            // State is reset both before and after the table refill; the refill runs with list
            // change events suspended, and the second ResetChanges and UpdateState leave the page
            // reporting no changes once it holds the loaded items.
            ResetChanges();
            UpdateState();
            IsNew = _resource.IsNew();

            var items = _items.Select(CreateItem);
            using (ControlPanelItemsViewModel.ItemsTable.Items.SuspendListChangedEvents())
            { 
                ControlPanelItemsViewModel.ItemsTable.Items.Reset(items); 
                ControlPanelItemsViewModel.ItemsTable.UpdateIndex();
            }
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            foreach (var panelItem in _items)
            {
                // Items created in the table carry Id 0 and get a generated Id here, before the
                // comparison, because items are matched by Id.
                if(panelItem.Id == 0)
                    panelItem.Id = Globals.CurrentSession.IdGenerator.GetNextId();
            }
            IList<ControlPanelItem> added, deleted, modified, unchanged;
            CollectionHelpers.Compare(_originalItems, _items,
                _itemIdComparer.GetComparer<ControlPanelItem>(), _itemUpdateComparer.GetComparer<ControlPanelItem>(),
                out added, out deleted, out modified, out unchanged);

            // Deleted items are queued first, then added items, then modified ones; both added and
            // modified items are sent as update request objects.
            foreach (var item in deleted)
                request.UpdateRequestObjects.Add(item.ToDeleteRequestObject());
            foreach (var item in added)
                request.UpdateRequestObjects.Add(item.ToUpdateRequestObject());
            foreach (var item in modified)
                request.UpdateRequestObjects.Add(item.ToUpdateRequestObject());
        }

        private Item.GenericItem CreateItem(ControlPanelItem x)
        {
            // Each grid item is built from an item of _items and the items view model;
            // Items_ListChanged later reads these objects back through ControlPanelItem.
            return new Item.GenericItem(x, x, this.ControlPanelItemsViewModel);
        }
    }
}
