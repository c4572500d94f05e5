// Stand-in for DevExpress XtraEditors LookUpEditBase: a popup editor whose value is a ValueMember of a DataSource row and whose text is that row's DisplayMember.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEditBase : PopupBaseEdit
    {
        public LookUpEditBase()
        {
            KeyDown += OnLookUpKeyDown;
        }

        public event ProcessNewValueEventHandler ProcessNewValue
        {
            add => Properties.ProcessNewValue += value;
            remove => Properties.ProcessNewValue -= value;
        }

        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;

        public int ItemIndex
        {
            get
            {
                var rows = Properties.GetRows();
                for (var i = 0; i < rows.Count; i++)
                {
                    if (Equals(Properties.GetKeyValue(rows[i]), EditValue))
                    {
                        return i;
                    }
                }
                return -1;
            }
            set
            {
                var rows = Properties.GetRows();
                EditValue = value >= 0 && value < rows.Count ? Properties.GetKeyValue(rows[value]) : null;
            }
        }

        public object GetSelectedDataRow() => Properties.GetDataSourceRowByKeyValue(EditValue);

        public object GetColumnValue(string fieldName) => Properties.GetRowValue(GetSelectedDataRow(), fieldName);

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEditBase();

        protected override void ApplyTextBoxSettings()
        {
            base.ApplyTextBoxSettings();
            MaskBox.ReadOnly = true;
        }

        protected override Control CreatePopupControl()
        {
            var rows = Properties.GetRows().Cast<object>().ToList();
            // The popup here is a plain ListBox of display texts, one per row, with no column
            // headers; DevExpress lookup editors show their rows in a popup with columns.
            var list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None, Font = Font };
            foreach (var row in rows)
            {
                list.Items.Add(new PopupListItem(Properties.GetKeyValue(row), Properties.GetRowDisplayText(row)));
            }
            list.Width = Math.Max(Width, 60);
            var shown = Math.Max(1, Math.Min(rows.Count, Properties.DropDownRows));
            list.Height = shown * list.ItemHeight + 4;
            list.HandleCreated += (s, e) => list.Height = shown * list.ItemHeight + 4;
            list.SelectedIndex = ItemIndex;
            list.Click += (s, e) => Choose(list);
            list.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Choose(list);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    CancelPopup();
                }
            };
            return list;
        }

        private void Choose(ListBox list)
        {
            if (list.SelectedItem is PopupListItem item)
            {
                SetEditValue(item.Value, true);
            }
            ClosePopup(PopupCloseMode.Normal);
        }

        private void OnLookUpKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt || IsPopupOpen || Properties.ReadOnly)
            {
                return;
            }
            var rows = Properties.GetRows();
            if (rows.Count == 0)
            {
                return;
            }
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                var index = ItemIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                index = Math.Max(0, Math.Min(rows.Count - 1, index));
                SetEditValue(Properties.GetKeyValue(rows[index]), true);
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && Properties.AllowNullInput != DevExpress.Utils.DefaultBoolean.False)
            {
                SetEditValue(null, true);
                e.Handled = true;
            }
        }
    }
}
