// Stand-in for DevExpress XtraEditors.Repository RepositoryItemComboBox: settings of a combo box editor (its items, sorting, rows).
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public event EventHandler SelectedIndexChanged;

        public event EventHandler SelectedValueChanged;

        public override string EditorTypeName => "ComboBoxEdit";

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public bool Sorted { get; set; }

        public int DropDownRows { get; set; } = 7;

        public bool CycleOnDblClick { get; set; } = true;

        public DefaultBoolean AllowGlyphSkinning { get; set; }

        public bool UseCtrlScroll { get; set; }

        /// <summary>
        /// Unlike the DevExpress Assign, which copies all settings of the source item, this one
        /// leaves CycleOnDblClick, AllowGlyphSkinning and UseCtrlScroll at their own values.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemComboBox source)
            {
                Items.BeginUpdate();
                Items.Clear();
                Items.AddRange(source.Items);
                Items.EndUpdate();
                Sorted = source.Sorted;
                DropDownRows = source.DropDownRows;
            }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new ComboBoxEdit();
            edit.Properties.Assign(this);
            return edit;
        }

        protected internal void RaiseSelectedIndexChanged(object sender)
        {
            SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
            SelectedValueChanged?.Invoke(sender, EventArgs.Empty);
        }
    }
}
