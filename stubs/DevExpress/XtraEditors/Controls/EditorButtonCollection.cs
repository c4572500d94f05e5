// Stand-in for DevExpress XtraEditors.Controls EditorButtonCollection: the buttons of a button editor; raises CollectionChanged when it changes.
using System;
using System.Linq;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton>
    {
        public event EventHandler CollectionChanged;

        /// <summary>Adds the buttons, replacing the buttons an editor created by default (designer code lists all buttons).</summary>
        public void AddRange(EditorButton[] buttons)
        {
            foreach (var standard in this.Where(x => x.IsStandard).ToList())
            {
                Remove(standard);
            }
            foreach (var button in buttons)
            {
                Add(button);
            }
        }

        /// <summary>Adds a button the editor creates by default.</summary>
        public void AddStandard(EditorButton button)
        {
            button.IsStandard = true;
            Add(button);
        }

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
