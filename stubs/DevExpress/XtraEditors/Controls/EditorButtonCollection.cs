// Stand-in for DevExpress XtraEditors.Controls EditorButtonCollection: the buttons of a button editor; raises CollectionChanged when it changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton>
    {
        public event EventHandler CollectionChanged;

        public void AddRange(EditorButton[] buttons)
        {
            foreach (var button in buttons)
            {
                Add(button);
            }
        }

        public EditorButton this[object tag] => this.FirstOrDefault(x => Equals(x.Tag, tag));

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            Renumber();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Renumber();
        }

        protected override void SetItem(int index, EditorButton item)
        {
            base.SetItem(index, item);
            Renumber();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Renumber();
        }

        private void Renumber()
        {
            for (var i = 0; i < Count; i++)
            {
                this[i].Index = i;
            }
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
