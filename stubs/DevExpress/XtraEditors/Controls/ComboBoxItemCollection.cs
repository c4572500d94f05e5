// Stand-in for DevExpress XtraEditors.Controls ComboBoxItemCollection: the items of a combo box editor; raises CollectionChanged.
using System;
using System.Collections;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : System.Collections.ObjectModel.Collection<object>
    {
        private int _updateCount;

        public event EventHandler CollectionChanged;

        public void AddRange(IEnumerable items)
        {
            BeginUpdate();
            foreach (var item in items)
            {
                Add(item);
            }
            EndUpdate();
        }

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (--_updateCount <= 0)
            {
                _updateCount = 0;
                OnChanged();
            }
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void SetItem(int index, object item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            if (_updateCount == 0)
            {
                CollectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
