// Stand-in for DevExpress XtraEditors.Repository RepositoryItemMRUEdit: settings of a most-recently-used combo; raises AddingMRUItem and RemovedMRUItem.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMRUEdit : RepositoryItemComboBox
    {
        public event AddingMRUItemEventHandler AddingMRUItem;

        public event RemovedMRUItemEventHandler RemovedMRUItem;

        public override string EditorTypeName => "MRUEdit";

        public int MaxItemCount { get; set; } = 10;

        public bool AllowRemoveMRUItems { get; set; } = true;

        /// <summary>
        /// Assign is inherited from RepositoryItemComboBox in this stub and does not itself copy
        /// MaxItemCount or AllowRemoveMRUItems; the DevExpress Assign copies them.
        /// </summary>
        public override BaseEdit CreateEditor()
        {
            var edit = new MRUEdit();
            edit.Properties.Assign(this);
            return edit;
        }

        /// <summary>Puts the item at the top of the list unless a handler cancels; drops the oldest past MaxItemCount.</summary>
        public bool AddMRUItem(object item, MRUItemAddReason reason)
        {
            var e = new AddingMRUItemEventArgs(item, reason);
            AddingMRUItem?.Invoke(OwnerEdit ?? (object)this, e);
            if (e.Cancel)
            {
                return false;
            }
            Items.Remove(item);
            Items.Insert(0, item);
            while (MaxItemCount > 0 && Items.Count > MaxItemCount)
            {
                var last = Items[Items.Count - 1];
                Items.RemoveAt(Items.Count - 1);
                RemovedMRUItem?.Invoke(OwnerEdit ?? (object)this, new RemovedMRUItemEventArgs(last));
            }
            return true;
        }

        public void RemoveMRUItem(object item)
        {
            if (Items.Remove(item))
            {
                RemovedMRUItem?.Invoke(OwnerEdit ?? (object)this, new RemovedMRUItemEventArgs(item));
            }
        }
    }
}
