// Stand-in for DevExpress XtraEditors ComboBoxEdit: a popup editor choosing one of its Items (list popup, Up/Down keys); SelectedIndex/SelectedItem follow EditValue.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            KeyDown += OnComboKeyDown;
        }

        public event EventHandler SelectedIndexChanged;

        public event EventHandler SelectedValueChanged;

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public override string EditorTypeName => "ComboBoxEdit";

        public int SelectedIndex
        {
            get => Properties.Items.IndexOf(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        public object SelectedItem
        {
            get => SelectedIndex >= 0 ? EditValue : null;
            set => EditValue = value;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseSelectedIndexChanged(this);
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override object ParseText(string text)
        {
            var match = Properties.Items.Cast<object>().FirstOrDefault(x => string.Equals(GetDisplayText(x), text, StringComparison.CurrentCultureIgnoreCase));
            return match ?? text;
        }

        protected override Control CreatePopupControl()
        {
            var items = Properties.Sorted ? Properties.Items.Cast<object>().OrderBy(x => GetDisplayText(x)).ToList() : Properties.Items.Cast<object>().ToList();
            // The drop-down is a plain WinForms ListBox in this stub, not a list drawn with the
            // DevExpress skin.
            var list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None, Font = Font };
            foreach (var item in items)
            {
                list.Items.Add(new PopupListItem(item, GetDisplayText(item)));
            }
            list.Width = Math.Max(Width, 60);
            var shown = Math.Max(1, Math.Min(items.Count, Properties.DropDownRows));
            list.Height = shown * list.ItemHeight + 4;
            list.HandleCreated += (s, e) => list.Height = shown * list.ItemHeight + 4;
            list.SelectedIndex = items.IndexOf(EditValue);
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

        private void OnComboKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt || IsPopupOpen || Properties.ReadOnly || Properties.Items.Count == 0)
            {
                return;
            }
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                var index = SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1);
                index = Math.Max(0, Math.Min(Properties.Items.Count - 1, index));
                SetEditValue(Properties.Items[index], true);
                e.Handled = true;
            }
        }
    }
}
