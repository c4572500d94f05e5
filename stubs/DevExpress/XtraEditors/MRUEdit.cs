// Stand-in for DevExpress XtraEditors MRUEdit: a combo that remembers entered values (AddingMRUItem may refuse one) when it is validated.
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MRUEdit : ComboBoxEdit
    {
        public event AddingMRUItemEventHandler AddingMRUItem
        {
            add => Properties.AddingMRUItem += value;
            remove => Properties.AddingMRUItem -= value;
        }

        public event RemovedMRUItemEventHandler RemovedMRUItem
        {
            add => Properties.RemovedMRUItem += value;
            remove => Properties.RemovedMRUItem -= value;
        }

        public new RepositoryItemMRUEdit Properties => (RepositoryItemMRUEdit)base.Properties;

        public override string EditorTypeName => "MRUEdit";

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMRUEdit();

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            var text = Text;
            if (!string.IsNullOrEmpty(text))
            {
                Properties.AddMRUItem(text, MRUItemAddReason.AddNew);
            }
        }
    }
}
